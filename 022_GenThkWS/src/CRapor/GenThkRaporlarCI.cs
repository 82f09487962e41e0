/*
 * Builds SQL report statements over the V_BVKBEYAN, V_BVKTAHAKKUKDETAY, BVKTAHAKKUKIPTAL*,
 * V_BVKTAHSILATMAKBUZDETAY and V_BVKBORCEX sources, runs each with VtIslem.ExecuteReader and hands
 * back the result as a named DataTable. Every public method reads one
 * GenThkTahakkukListesiSorguKriteri, turns each set field into an AND condition, and for most
 * reports splices those conditions into one of several grouped Oracle-style statements chosen by
 * RaporTipi. Numeric bounds count as set only when greater than zero, date bounds only when
 * ObjeDonustur.KentIsDate accepts them, and comma-separated list fields are rebuilt by the private
 * InListesi into IN lists. No state is shared between calls; each method builds its own text from
 * the criteria it receives.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace GenThk.WS.CRapor
{
    /// <summary>
    /// Static report builders with no fields; each call is self-contained, so the methods can be
    /// called in any order.
    /// </summary>
    public class GenThkRaporlarCI
    {
        /// <summary>
        /// Returns V_BVKBEYAN rows with a BEYANTIPIADI label and an ADRES column, filtered by
        /// kabahat, sicil, vergi kalemi, kabul date, closed flag and list criteria, and sorted by
        /// kabul date, beyan type and sicil code. RaporTipi is not read and nothing is grouped, so
        /// each view row that passes the filters is one result row unless the kabahat join is
        /// active.
        /// </summary>
        public static DataTable BeyanListesi(GenThk.Lib.CInterface.GenThkTahakkukListesiSorguKriteri kriter)
        {

            // ADRES falls back to FN_BVKSICILADRES of the sicil when the beyan has no address of
            // its own, prefixed with 'S=>' so a reader of the column can tell the two sources
            // apart; a non-null BEYANADRES is returned as it is.
            string sqlCumle = @"SELECT V.*, FN_BVKBEYANTIPIADI(V.BEYANTIPI) AS BEYANTIPIADI,
                            CASE 
                            WHEN V.BEYANADRES IS NULL THEN 'S=>'||FN_BVKSICILADRES(V.BVKSICILID)
                            WHEN V.BEYANADRES IS NOT NULL THEN V.BEYANADRES 
                            END ADRES 
                            FROM V_BVKBEYAN V ";

            //Kabahatlerle LeftJoin'lense sorgular cok yavasliyordu
            if ((kriter.BslKabahatMaddesiId > 0) || (kriter.BtsKabahatMaddesiId > 0))
            {
                // The join is added under exactly the same conditions as the two K filters below,
                // so alias K is never referenced unless it is joined; keep these conditions in
                // step when changing either side.
                sqlCumle += @" LEFT JOIN BVKBEYANDETAYKABAHATLER K ON K.BVKBEYANID=V.BVKBEYANID ";
            }

            // BVKBEYANID > 0 gives the WHERE clause a first term, so every later filter can attach
            // with a leading AND whether or not any earlier filter was set.
            sqlCumle += @" WHERE V.BVKBEYANID > 0  ";

            // Although the join is LEFT, testing K in WHERE removes beyans with no matching
            // kabahat row once either bound is set, because a null K column fails the comparison.
            // A beyan with several kabahat rows in range is returned once per such row.
            if ((kriter.BslKabahatMaddesiId > 0))
            {
                // Scalar values go through SqlVtIslem.SqlKolonEkle and its text is concatenated
                // into the statement; every scalar bound in this class is formatted this way
                // except the tahsilat date range literals.
                sqlCumle += @" AND K.SBTKABAHATLERMADDESIID >= " + SqlVtIslem.SqlKolonEkle(kriter.BslKabahatMaddesiId);
            }

            if ((kriter.BtsKabahatMaddesiId > 0))
            {
                sqlCumle += @" AND K.SBTKABAHATLERMADDESIID <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsKabahatMaddesiId);
            }

            // A value of 0 or below means no bound on that side, and either side may be given
            // alone; for example BslSicilKodu 100 with BtsSicilKodu 0 keeps all codes from 100
            // upward.
            if ((kriter.BslSicilKodu > 0))
            {
                sqlCumle += @" AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }

            if ((kriter.BtsSicilKodu > 0))
            {
                sqlCumle += @" AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }

            // EXISTS keeps each beyan at most once however many of its accrual detail rows carry
            // that VERGIKODU, which a join would not.
            if (kriter.VergiKalemi > 0)
                sqlCumle += @" AND EXISTS (Select VT.BVKBEYANID AS ADET FROM V_BVKTAHAKKUKDETAY VT
                                       WHERE V.BVKBEYANID = VT.BVKBEYANID                                              
                                             AND VT.VERGIKODU = " + SqlVtIslem.SqlKolonEkle(kriter.VergiKalemi) + ")";

            // Each date side is applied independently and only when ObjeDonustur.KentIsDate
            // accepts that value.
            if (ObjeDonustur.KentIsDate(kriter.BslKabulTarihi))
            {
                sqlCumle += @" AND V.KABULTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslKabulTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BtsKabulTarihi))
            {
                sqlCumle += @" AND V.KABULTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsKabulTarihi);
            }

            // BeyanDurumu 1 keeps rows with BEYANKAPANMISMI = 0 and 2 keeps those with 1; any
            // other value adds no condition, so both kinds are returned.
            if (kriter.BeyanDurumu == 1)
            {
                sqlCumle += @" AND V.BEYANKAPANMISMI = 0 ";
            }

            if (kriter.BeyanDurumu == 2)
            {
                sqlCumle += @" AND V.BEYANKAPANMISMI = 1 ";
            }


            // BolumTipi and BeyanTipi are comma-separated strings; a non-empty one is rebuilt by
            // InListesi so numeric items go in bare and others quoted. Example: BeyanTipi "1, 3"
            // adds AND V.BEYANTIPI IN (1,3).
            if (kriter.BolumTipi.Length > 0)
            {
                sqlCumle += @" AND V.BOLUMTIPI IN  (" + InListesi(kriter.BolumTipi) + ")";
            }

            if (kriter.BeyanTipi.Length > 0)
            {
                sqlCumle += @" AND V.BEYANTIPI IN  (" + InListesi(kriter.BeyanTipi) + ")";
            }
            // ORDER BY must be the last fragment appended; anything added after it would not be a
            // WHERE condition.
            sqlCumle += @"  ORDER BY V.KABULTARIHI, V.BEYANTIPI, V.SICILKODU";

            DataTable dt = new DataTable("BvkBeyanDetay");
            // TableName is assigned after the call, so the returned table carries the name
            // BvkBeyanDetay regardless of the name ExecuteReader gave it.
            dt = VtIslem.ExecuteReader(sqlCumle);
            dt.TableName = "BvkBeyanDetay";
            return dt;

        }

        /// <summary>
        /// Sums TUTAR, KDV and TOPLAM of V_BVKTAHAKKUKDETAY at one of four levels chosen by
        /// RaporTipi, with the filters applied inside the CTE before grouping. The filter fragment
        /// is built once and spliced into whichever statement is chosen, so it may use only alias V
        /// of the view.
        /// </summary>
        public static DataTable TahakkukListesi(GenThk.Lib.CInterface.GenThkTahakkukListesiSorguKriteri kriter)
        {

            // sqlCumleKriter holds only AND-prefixed conditions; it is inserted right after WHERE
            // V.BVKBEYANID > 0 in the CTE, which is why every piece starts with " AND".
            string sqlCumleKriter = "";
            if ((kriter.BslSicilKodu > 0))
            {
                sqlCumleKriter += @" AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }

            if ((kriter.BtsSicilKodu > 0))
            {
                sqlCumleKriter += @" AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }

            // Vergi kalemi is a range on VERGIKODU here, not the single-code EXISTS test used by
            // BeyanListesi.
            if ((kriter.BslVergiKalemi > 0))
            {
                sqlCumleKriter += @" AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            }

            if ((kriter.BtsVergiKalemi > 0))
            {
                sqlCumleKriter += @" AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            }

            // Tahakkuk and vade date ranges are separate filters; when both are set the rows must
            // satisfy all four bounds together.
            if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi))
            {
                sqlCumleKriter += @" AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi))
            {
                sqlCumleKriter += @" AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BslVadeTarihi))
            {
                sqlCumleKriter += @" AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BtsVadeTarihi))
            {
                sqlCumleKriter += @" AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);
            }




            // VergiGrubu items are compared with SBTVERGIGRUBUID, so they are expected to be group
            // ids.
            if (kriter.VergiGrubu.Length > 0)
            {
                sqlCumleKriter += @" AND V.SBTVERGIGRUBUID IN  (" + InListesi(kriter.VergiGrubu) + ")";
            }

            if (kriter.BolumTipi.Length > 0)
            {
                sqlCumleKriter += @" AND V.BOLUMTIPI IN  (" + InListesi(kriter.BolumTipi) + ")";
            }

            if (kriter.BeyanTipi.Length > 0)
            {
                sqlCumleKriter += @" AND V.BEYANTIPI IN  (" + InListesi(kriter.BeyanTipi) + ")";
            }

            string sqlCumle = "";
            // The RaporTipi branches are independent ifs and at most one matches a given value;
            // each assigns a complete statement rather than appending to one.
            if (kriter.RaporTipi == 1)
            {
                // RaporTipi 1 groups by sicil, both dates, vergi code, vade yili and taksit no;
                // three detail rows with TUTAR 100, 50 and 25 in one group give TUTARTOPLAM 175.
                // The outer query inner-joins BVKSICIL and SBTVERGIKALEMI by code, so a group
                // whose sicil or vergi code has no row there is dropped. Inside the CTE alias V is
                // the detail view, outside it is SBTVERGIKALEMI.
                sqlCumle = @"WITH TAHAKKUK( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + sqlCumleKriter + @"
                            GROUP BY V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,
                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, 
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }

            if (kriter.RaporTipi == 2)
            {
                // RaporTipi 2 leaves both dates out of the grouping, so all tahakkuk and vade
                // dates of one vade yili and taksit no are summed together, and it adds
                // TCKIMLIKNO; rows are sorted by sicil code and vergi kalemi name.
                sqlCumle = @"WITH TAHAKKUK( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + sqlCumleKriter + @"
                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.VERGIKODU,
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, V.ADI";
            }


            if (kriter.RaporTipi == 3)
            {
                // RaporTipi 3 gives one total row per vergi code with its name, sorted by that
                // name.
                sqlCumle = @"WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + sqlCumleKriter + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM                                 
                          FROM TAHAKKUK T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                          ORDER BY V.ADI";
            }

            if (kriter.RaporTipi == 4)
            {
                // RaporTipi 4 totals per SBTVERGIGRUBUID and joins SBTVERGIGRUBU on ID; only the
                // group name and the totals are returned, not the id.
                sqlCumle = @"WITH TAHAKKUK( SBTVERGIGRUBUID, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) 
                         AS ( 

                            SELECT V.SBTVERGIGRUBUID , 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + sqlCumleKriter + @"
                            GROUP BY V.SBTVERGIGRUBUID

                            ) 
                          SELECT V.ADI AS VERGIGRUBUADI,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM                                 
                          FROM TAHAKKUK T, SBTVERGIGRUBU V
                          WHERE T.SBTVERGIGRUBUID = V.ID 
                          ORDER BY V.ADI";
            }


            // For a RaporTipi outside 1 to 4 no branch assigns, and sqlCumle reaches ExecuteReader
            // as the empty string.
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(sqlCumle);
            dt.TableName = "BvkTahakkukDetay";
            return dt;

        }


        /// <summary>
        /// Lists cancellation detail rows joined to their accrual detail, cancellation header and
        /// users, one row per BVKTAHAKKUKIPTALDETAY row that passes the filters, sorted by sicil
        /// code and cancellation date. Here RaporTipi is a filter on D.BVKTAHAKKUKTECILBASLIKID
        /// rather than a choice of statement.
        /// </summary>
        public static DataTable TahakkukIptalListesi(GenThk.Lib.CInterface.GenThkTahakkukListesiSorguKriteri kriter)
        {
            string sqlCumle = "";
            // D ties each cancelled amount to its accrual detail row, B is its header, DK the user
            // from DUZENLEYENKULLANICIID and OK the user from ONAYLAYANKULLANICIID. The Oracle (+)
            // marks OK as the optional side, so a header with no approver is still listed with
            // null ONAYLAYAN, while a header whose DUZENLEYEN user is not found drops out.
            sqlCumle += @"SELECT B.IPTALTARIHI, B.IPTALACIKLAMA, V.SICILKODU, V.SICILADI ||' '|| V.SICILSOYADI AS ADISOYADI, 
                             V.SICILTCKIMLIKNO, V.SICILVERGINO,
                             V.TAHAKKUKTARIHI, V.VADETARIHI, D.BORCTOPLAM, D.IPTALTOPLAM, 
                             V.VADEYILI||'/'||V.TAKSITNO||' '|| V.VERGIADI AS ACIKLAMA,
                             DK.KODU, DK.ADI AS ISLEMYAPAN, OK.KODU, OK.ADI AS ONAYLAYAN
                     FROM V_BVKTAHAKKUKDETAY V, SERVISKULLANICI DK, SERVISKULLANICI OK, 
                          BVKTAHAKKUKIPTALBASLIK B, BVKTAHAKKUKIPTALDETAY D
                     WHERE V.BVKTAHAKKUKDETAYID = D.BVKTAHAKKUKDETAYID
                           AND D.BVKTAHAKKUKIPTALBASLIKID = B.ID
                           AND B.DUZENLEYENKULLANICIID = DK.ID
                           AND B.ONAYLAYANKULLANICIID = OK.ID (+) ";

            // The base statement already ends inside its WHERE clause, so filters are appended
            // straight to sqlCumle instead of to a separate fragment.
            if ((kriter.BslSicilKodu > 0))
            {
                sqlCumle += @" AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }

            if ((kriter.BtsSicilKodu > 0))
            {
                sqlCumle += @" AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }


            if ((kriter.BslVergiKalemi > 0))
            {
                sqlCumle += @" AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            }

            if ((kriter.BtsVergiKalemi > 0))
            {
                sqlCumle += @" AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            }

            // The cancellation date range filters the header date B.IPTALTARIHI, not a date on the
            // detail view.
            if (ObjeDonustur.KentIsDate(kriter.BslIptalTarihi))
            {
                sqlCumle += @" AND B.IPTALTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslIptalTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BtsIptalTarihi))
            {
                sqlCumle += @" AND B.IPTALTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsIptalTarihi);
            }

            // IptalDurumu 1 keeps rows where less than the whole debt was cancelled (BORCTOPLAM
            // 500, IPTALTOPLAM 200), 2 keeps fully cancelled ones (500 and 500); other values keep
            // both.
            if (kriter.IptalDurumu == 1)
            {
                sqlCumle += @"      AND D.BORCTOPLAM > D.IPTALTOPLAM ";
            }

            if (kriter.IptalDurumu == 2)
            {
                sqlCumle += @"      AND D.BORCTOPLAM = D.IPTALTOPLAM  ";
            }

            // RaporTipi 1 keeps cancellations without a BVKTAHAKKUKTECILBASLIKID and 2 those with
            // one; any other value adds no condition and both kinds are listed.
            if (kriter.RaporTipi == 1)
            {
                sqlCumle += @"     AND D.BVKTAHAKKUKTECILBASLIKID IS NULL  ";
            }

            if (kriter.RaporTipi == 2)
            {
                sqlCumle += @"      AND D.BVKTAHAKKUKTECILBASLIKID IS NOT NULL  ";
            }

            // OnayDurumu 1 needs ONAYDURUMU exactly 1, while 2 treats NULL the same as 0, so
            // headers never given a status fall under 2; other values add no condition.
            if (kriter.OnayDurumu == 1)
            {
                sqlCumle += @"     AND B.ONAYDURUMU = 1  ";
            }

            if (kriter.OnayDurumu == 2)
            {
                sqlCumle += @"      AND ( B.ONAYDURUMU = 0 OR B.ONAYDURUMU IS NULL )  ";
            }

            if (kriter.VergiGrubu.Length > 0)
            {
                sqlCumle += @" AND V.SBTVERGIGRUBUID IN  (" + InListesi(kriter.VergiGrubu) + ")";
            }

            if (kriter.BolumTipi.Length > 0)
            {
                sqlCumle += @" AND V.BOLUMTIPI IN  (" + InListesi(kriter.BolumTipi) + ")";
            }

            if (kriter.BeyanTipi.Length > 0)
            {
                sqlCumle += @" AND V.BEYANTIPI IN  (" + InListesi(kriter.BeyanTipi) + ")";
            }

            // All filters must be appended above this line, since anything after it would follow
            // ORDER BY.
            sqlCumle += @" ORDER BY V.SICILKODU, B.IPTALTARIHI ";
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(sqlCumle);
            dt.TableName = "BvkTahakkukDetay";
            return dt;

        }

        /// <summary>
        /// Extends the TahakkukListesi totals with summed IPTALTOPLAM and a TAHSILAT value from
        /// FN_BVKTAHSILATTOPLAMIEX, and derives BAKIYE as TAHAKKUKTOPLAM - IPTALTOPLAM - TAHSILAT;
        /// 1000 accrued, 200 cancelled and 300 collected give 500. The tahsilat date range is
        /// passed to that function instead of filtering rows, so accrual groups stay in the result
        /// even when the function yields nothing for the range.
        /// </summary>
        public static DataTable TahakkukTahsilatBakiyeListesi(GenThk.Lib.CInterface.GenThkTahakkukListesiSorguKriteri kriter)
        {
            string sqlCumleTarih = "";

            // The given range is used only when both tahsilat dates pass KentIsDate; if one side
            // is missing, the other given side is ignored too and the fixed default range below is
            // used.
            if (ObjeDonustur.KentIsDate(kriter.BslTahsilatTarihi) && ObjeDonustur.KentIsDate(kriter.BtsTahsilatTarihi))
            {
                // sqlCumleTarih becomes two quoted literals separated by a comma, filling the
                // second and third arguments of FN_BVKTAHSILATTOPLAMIEX; the dates are formatted
                // by KentDateString, not SqlKolonEkle.
                sqlCumleTarih = "'" + ObjeDonustur.KentDateString(kriter.BslTahsilatTarihi) + "','" + ObjeDonustur.KentDateString(kriter.BtsTahsilatTarihi) + "'";
            }

            if (sqlCumleTarih == "")
            {
                // The fallback is written in the same two-literal shape, so the function call text
                // has the same form whichever branch produced it.
                sqlCumleTarih = "'01.01.1980','31.12.2050'";
            }

            string sqlCumleKriter = "";
            if ((kriter.BslSicilKodu > 0))
            {
                sqlCumleKriter += @" AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }

            if ((kriter.BtsSicilKodu > 0))
            {
                sqlCumleKriter += @" AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }

            if ((kriter.BslVergiKalemi > 0))
            {
                sqlCumleKriter += @" AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            }

            if ((kriter.BtsVergiKalemi > 0))
            {
                sqlCumleKriter += @" AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi))
            {
                sqlCumleKriter += @" AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi))
            {
                sqlCumleKriter += @" AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BslVadeTarihi))
            {
                sqlCumleKriter += @" AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BtsVadeTarihi))
            {
                sqlCumleKriter += @" AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);
            }


            if (kriter.VergiGrubu.Length > 0)
            {
                sqlCumleKriter += @" AND V.SBTVERGIGRUBUID IN  (" + InListesi(kriter.VergiGrubu) + ")";
            }

            if (kriter.BolumTipi.Length > 0)
            {
                sqlCumleKriter += @" AND V.BOLUMTIPI IN  (" + InListesi(kriter.BolumTipi) + ")";
            }

            if (kriter.BeyanTipi.Length > 0)
            {
                sqlCumleKriter += @" AND V.BEYANTIPI IN  (" + InListesi(kriter.BeyanTipi) + ")";
            }

            string sqlCumle = "";
            if (kriter.RaporTipi == 1)
            {
                // RaporTipi 1: the function is evaluated once per detail row inside the CTE and
                // its results are summed per group; its last argument is 0 in every statement of
                // this method.
                sqlCumle = @"WITH TAHAKKUK( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) 
                         AS ( 

                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM, SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,
                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + sqlCumleTarih + @", 0 ) ) AS TAHSILAT
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + sqlCumleKriter + @"
                            GROUP BY V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,
                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.IPTALTOPLAM, T.TAHSILAT, T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT AS BAKIYE,
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }

            if (kriter.RaporTipi == 2)
            {
                sqlCumle = @"WITH TAHAKKUK( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM, SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,
                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + sqlCumleTarih + @", 0 ) ) AS TAHSILAT  
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + sqlCumleKriter + @"
                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.IPTALTOPLAM, T.TAHSILAT, T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT AS BAKIYE,
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, V.ADI";
            }

            if (kriter.RaporTipi == 3)
            {
                sqlCumle = @"WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM,IPTALTOPLAM, TAHSILAT ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM, SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,
                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + sqlCumleTarih + @", 0 ) ) AS TAHSILAT
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + sqlCumleKriter + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.IPTALTOPLAM, T.TAHSILAT, T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT AS BAKIYE                           
                          FROM TAHAKKUK T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                          ORDER BY V.ADI";
            }
            if (kriter.RaporTipi == 4)
            {
                // RaporTipi 4 differs from the TahakkukListesi version: it also returns the group
                // KODU as GRUPKODU, sorts by code then name, and lists BAKIYE before TAHSILAT, so
                // code reading columns by position must follow this order.
                sqlCumle = @"WITH TAHAKKUK( SBTVERGIGRUBUID, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) 
                         AS ( 

                            SELECT V.SBTVERGIGRUBUID , 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,
                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,
                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + sqlCumleTarih + @", 0 ) ) AS TAHSILAT
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + sqlCumleKriter + @"
                            GROUP BY V.SBTVERGIGRUBUID
                            ) 
                          SELECT G.KODU GRUPKODU, G.ADI AS GRUPADI,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.IPTALTOPLAM,
                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,T.TAHSILAT                               
                          FROM TAHAKKUK T, SBTVERGIGRUBU G
                          WHERE T.SBTVERGIGRUBUID= G.ID
                          ORDER BY G.KODU,G.ADI";
            }

            // Any RaporTipi outside 1 to 4 leaves sqlCumle empty here as well.
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(sqlCumle);
            dt.TableName = "BvkTahakkukDetay";
            return dt;

        }



        /// <summary>
        /// Totals receipt detail rows with IPTALDURUMU = 0 from V_BVKTAHSILATMAKBUZDETAY at one of
        /// three levels chosen by RaporTipi. Tahsilat dates filter ODEMETARIHI directly, each side
        /// on its own, unlike the balance report where they only feed the collection function.
        /// </summary>
        public static DataTable TahsilatListesi(GenThk.Lib.CInterface.GenThkTahakkukListesiSorguKriteri kriter)
        {
            string sqlCumleKriter = "";
            if ((kriter.BslSicilKodu > 0))
            {
                sqlCumleKriter += @" AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }

            if ((kriter.BtsSicilKodu > 0))
            {
                sqlCumleKriter += @" AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }

            if ((kriter.BslVergiKalemi > 0))
            {
                sqlCumleKriter += @" AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            }

            if ((kriter.BtsVergiKalemi > 0))
            {
                sqlCumleKriter += @" AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BslTahsilatTarihi))
            {
                sqlCumleKriter += @" AND V.ODEMETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BtsTahsilatTarihi))
            {
                sqlCumleKriter += @" AND V.ODEMETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTarihi);
            }

            // OdemeSekli passes through ObjeDonustur.KentString before InListesi, while the other
            // list criteria are handed to InListesi as they are.
            if (kriter.OdemeSekli.Length > 0)
            {
                sqlCumleKriter += @" AND V.ODEMESEKLI IN(" + InListesi(ObjeDonustur.KentString(kriter.OdemeSekli)) + ")";
            }



            if (kriter.VergiGrubu.Length > 0)
            {
                sqlCumleKriter += @" AND V.SBTVERGIGRUBUID IN  (" + InListesi(kriter.VergiGrubu) + ")";
            }

            if (kriter.BolumTipi.Length > 0)
            {
                sqlCumleKriter += @" AND V.BOLUMTIPI IN  (" + InListesi(kriter.BolumTipi) + ")";
            }

            if (kriter.BeyanTipi.Length > 0)
            {
                sqlCumleKriter += @" AND V.BEYANTIPI IN  (" + InListesi(kriter.BeyanTipi) + ")";
            }

            string sqlCumle = "";
            if (kriter.RaporTipi == 1)
            {
                // RaporTipi 1 also groups by BVKTAHAKKUKDETAYID without selecting it, so payments
                // on different accrual detail rows that share sicil, vergi, date and ACIKLAMA stay
                // separate result rows. BVKSICIL is left-joined on SICILID = S.ID, so a receipt
                // with no matching sicil is still listed with null SICILKODU, name and TCKIMLIKNO.
                sqlCumle = @"WITH TAHSILAT( SICILID, VERGIKODU, VERGIADI, ODEMETARIHI, ACIKLAMA,
                                        TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) 
                         AS (
                            SELECT V.SICILID, V.VERGIKODU, V.VERGIADI, V.ODEMETARIHI, V.ACIKLAMA,
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM
                            FROM V_BVKTAHSILATMAKBUZDETAY V

                            WHERE V.IPTALDURUMU=0  " + sqlCumleKriter + @"

                            GROUP BY V.SICILID, V.VERGIKODU, V.VERGIADI, V.ODEMETARIHI, V.ACIKLAMA,V.BVKTAHAKKUKDETAYID

                            ) 
                          SELECT S.KODU SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.ODEMETARIHI, T.VERGIKODU, T.VERGIADI, T.ACIKLAMA,
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM
                                 
                          FROM TAHSILAT T
                          LEFT JOIN BVKSICIL S ON T.SICILID = S.ID
                          
                          ORDER BY S.KODU, T.ODEMETARIHI, T.VERGIADI";
            }

            if (kriter.RaporTipi == 2)
            {
                // RaporTipi 2 sums all payments per sicil and vergi kalemi across every payment
                // date and description.
                sqlCumle = @"WITH TAHSILAT( SICILID, VERGIKODU, VERGIADI,TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) 
                         AS (
                            SELECT V.SICILID, V.VERGIKODU, V.VERGIADI,
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM
                            FROM V_BVKTAHSILATMAKBUZDETAY V

                            WHERE V.IPTALDURUMU=0  " + sqlCumleKriter + @" 

                            GROUP BY V.SICILID, V.VERGIKODU, V.VERGIADI

                            ) 
                          SELECT S.KODU SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.VERGIKODU, T.VERGIADI,
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM
                                 
                          FROM TAHSILAT T
                          LEFT JOIN BVKSICIL S ON T.SICILID = S.ID
                          
                          ORDER BY S.KODU, T.VERGIADI";
            }

            if (kriter.RaporTipi == 3)
            {
                // RaporTipi 3 gives one row per vergi code and name, with no sicil join.
                sqlCumle = @"WITH TAHSILAT( VERGIKODU, VERGIADI,TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) 
                         AS (
                            SELECT V.VERGIKODU, V.VERGIADI,
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM
                            FROM V_BVKTAHSILATMAKBUZDETAY V

                            WHERE V.IPTALDURUMU=0  " + sqlCumleKriter + @"
 
                            GROUP BY V.VERGIKODU, V.VERGIADI

                            ) 
                          SELECT T.VERGIKODU, T.VERGIADI,
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM 
                                
                          FROM TAHSILAT T
                          
                          ORDER BY T.VERGIKODU, T.VERGIADI";
            }

            // Only RaporTipi 1 to 3 assign a statement in this method; any other value leaves
            // sqlCumle empty.
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(sqlCumle);
            dt.TableName = "BvkTahakkukDetay";
            return dt;

        }


        /// <summary>
        /// Sums BORCTOPLAM and GECIKME from V_BVKBORCEX at one of three levels picked by RaporTipi,
        /// with GENELBORCTOPLAM as their sum; debt 400 and gecikme 35 give 435. The base condition
        /// here is V.SICILKODU &gt; 0, to which the shared AND fragments attach.
        /// </summary>
        public static DataTable TahakkukBorcListesi(GenThk.Lib.CInterface.GenThkTahakkukListesiSorguKriteri kriter)
        {
            string sqlCumleKriter = "";
            if ((kriter.BslSicilKodu > 0))
            {
                sqlCumleKriter += @" AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }

            if ((kriter.BtsSicilKodu > 0))
            {
                sqlCumleKriter += @" AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }

            if ((kriter.BslVergiKalemi > 0))
            {
                sqlCumleKriter += @" AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            }

            if ((kriter.BtsVergiKalemi > 0))
            {
                sqlCumleKriter += @" AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi))
            {
                sqlCumleKriter += @" AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi))
            {
                sqlCumleKriter += @" AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BslVadeTarihi))
            {
                sqlCumleKriter += @" AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BtsVadeTarihi))
            {
                sqlCumleKriter += @" AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);
            }


            if (kriter.VergiGrubu.Length > 0)
            {
                sqlCumleKriter += @" AND V.SBTVERGIGRUBUID IN  (" + InListesi(kriter.VergiGrubu) + ")";
            }

            if (kriter.BolumTipi.Length > 0)
            {
                sqlCumleKriter += @" AND V.BOLUMTIPI IN  (" + InListesi(kriter.BolumTipi) + ")";
            }

            if (kriter.BeyanTipi.Length > 0)
            {
                sqlCumleKriter += @" AND V.BEYANTIPI IN  (" + InListesi(kriter.BeyanTipi) + ")";
            }



            string sqlCumle = "";
            if (kriter.RaporTipi == 1)
            {
                // RaporTipi 1 and 2 call FN_BVKSICILADRES with the sicil ID once per output row to
                // add SICILADRES; the inner joins drop groups whose sicil or vergi code is not
                // found.
                sqlCumle = @"WITH BORC( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, 
                                 BORCTOPLAM, GECIKMETOPLAM, GENELBORCTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM( V.BORCTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, SUM( V.BORCTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM
                            FROM V_BVKBORCEX V
                            WHERE V.SICILKODU > 0 " + sqlCumleKriter + @"
                            GROUP BY V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,
                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,
                                 T.BORCTOPLAM, T.GECIKMETOPLAM, T.GENELBORCTOPLAM, 
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA,
                                 FN_BVKSICILADRES(S.ID) AS SICILADRES
                          FROM BORC T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }

            if (kriter.RaporTipi == 2)
            {
                // RaporTipi 2 folds tahakkuk and vade dates into one row per sicil, vergi code,
                // vade yili and taksit no.
                sqlCumle = @"WITH BORC( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, 
                                    BORCTOPLAM, GECIKMETOPLAM, GENELBORCTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM( V.BORCTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, SUM( V.BORCTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM
                            FROM V_BVKBORCEX V
                            WHERE V.SICILKODU > 0 " + sqlCumleKriter + @"
                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.BORCTOPLAM, T.GECIKMETOPLAM, T.GENELBORCTOPLAM, 
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA,
                                 FN_BVKSICILADRES(S.ID) AS SICILADRES
                          FROM BORC T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, V.ADI";
            }

            if (kriter.RaporTipi == 3)
            {
                // RaporTipi 3 totals per vergi code, sorted by vergi kalemi name, without sicil
                // columns.
                sqlCumle = @"WITH BORC( VERGIKODU, BORCTOPLAM, GECIKMETOPLAM, GENELBORCTOPLAM ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM( V.BORCTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, SUM( V.BORCTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM
                            FROM V_BVKBORCEX V
                            WHERE V.SICILKODU > 0 " + sqlCumleKriter + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.BORCTOPLAM, T.GECIKMETOPLAM, T.GENELBORCTOPLAM                                 
                          FROM BORC T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                          ORDER BY V.ADI";
            }

            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(sqlCumle);
            dt.TableName = "BvkTahakkukDetay";
            return dt;

        }


        /// <summary>
        /// Returns the balance per individual accrual detail row with no grouping, plus beyan
        /// ACIKLAMA and para cezasi fields; RaporTipi is not read. Only rows with V.TOPLAM &gt; 0
        /// are kept, sorted by sicil code, vergi kalemi name, both dates, vade yili and taksit no.
        /// </summary>
        public static DataTable TahakkukTahsilatBakiyeListesi1(GenThk.Lib.CInterface.GenThkTahakkukListesiSorguKriteri kriter)
        {
            // Each missing tahsilat date is replaced on its own, so a single given bound is kept,
            // unlike TahakkukTahsilatBakiyeListesi. The defaults are written onto kriter itself,
            // so the caller's object carries them after the call.
            if (!ObjeDonustur.KentIsDate(kriter.BslTahsilatTarihi))
            {
                kriter.BslTahsilatTarihi = new DateTime(1980, 1, 1);
            }

            if (!ObjeDonustur.KentIsDate(kriter.BtsTahsilatTarihi))
            {
                kriter.BtsTahsilatTarihi = new DateTime(2050, 12, 31);
            }

            // Both bounds are set by this point, so sqlCumleTarih always holds the two
            // KentDateString values in quotes.
            string sqlCumleTarih = "'" + ObjeDonustur.KentDateString(kriter.BslTahsilatTarihi) + "','" + ObjeDonustur.KentDateString(kriter.BtsTahsilatTarihi) + "'";

            string sqlCumleKriter = "";
            if ((kriter.BslSicilKodu > 0))
            {
                sqlCumleKriter += @" AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }

            if ((kriter.BtsSicilKodu > 0))
            {
                sqlCumleKriter += @" AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }

            if ((kriter.BslVergiKalemi > 0))
            {
                sqlCumleKriter += @" AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            }

            if ((kriter.BtsVergiKalemi > 0))
            {
                sqlCumleKriter += @" AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi))
            {
                sqlCumleKriter += @" AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi))
            {
                sqlCumleKriter += @" AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BslVadeTarihi))
            {
                sqlCumleKriter += @" AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BtsVadeTarihi))
            {
                sqlCumleKriter += @" AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);
            }

            if (kriter.VergiGrubu.Length > 0)
            {
                sqlCumleKriter += @" AND V.SBTVERGIGRUBUID IN  (" + InListesi(kriter.VergiGrubu) + ")";
            }

            if (kriter.BolumTipi.Length > 0)
            {
                sqlCumleKriter += @" AND V.BOLUMTIPI IN  (" + InListesi(kriter.BolumTipi) + ")";
            }

            if (kriter.BeyanTipi.Length > 0)
            {
                sqlCumleKriter += @" AND V.BEYANTIPI IN  (" + InListesi(kriter.BeyanTipi) + ")";
            }

            string sqlCumle = "";
            // The LEFT JOINs add ENCUMENTARIHI, ENCUMENNO and the ceza maddesi code and name
            // through BVKBEYANDETAYPARACEZALARI by beyan id; a detail row appears once per para
            // cezasi row of its beyan, and once with null ceza columns when there is none. TO_CHAR
            // turns vade yili and taksit no into text before concatenation, and BAKIYE is per row:
            // TOPLAM 250, IPTALTOPLAM 0 and TAHSILAT 100 give 150.
            sqlCumle = @"WITH TAHAKKUK( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, 
                                        TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT , BEYANACIKLAMA,ENCUMENTARIHI,ENCUMENNO,CEZANEDENIKODU ,CEZANEDENI) 
AS ( 

                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   V.TUTAR AS TUTARTOPLAM, V.KDV AS KDVTOPLAM, V.TOPLAM AS TAHAKKUKTOPLAM,
                                   V.IPTALTOPLAM,                                     
                                   FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + sqlCumleTarih + @",0 )  AS TAHSILAT,
                                    V.BEYANACIKLAMA,C.ENCUMENTARIHI,C.ENCUMENNO,CM.KODU CEZANEDENIKODU ,CM.ADI CEZANEDENI
                            FROM V_BVKTAHAKKUKDETAY V
                             LEFT JOIN  BVKBEYANDETAYPARACEZALARI C ON V.BVKBEYANID = C.BVKBEYANID
                             LEFT JOIN  SBTCEZAMADDESI CM ON C.SBTCEZAMADDESIID=CM.ID
                            WHERE V.TOPLAM > 0 " + sqlCumleKriter + @"

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,
                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,                                 
                                 T.TAHAKKUKTOPLAM, T.IPTALTOPLAM, T.TAHSILAT, 
                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,
                                   TO_CHAR(T.VADEYILI) || ' ' || TO_CHAR(T.TAKSITNO) || ' ' || V.ADI  AS ACIKLAMA ,T.BEYANACIKLAMA,
                                   ENCUMENTARIHI,ENCUMENNO,CEZANEDENIKODU ,CEZANEDENI
                        FROM TAHAKKUK T 
                         INNER JOIN BVKSICIL S ON T.SICILKODU = S.KODU
                        INNER JOIN SBTVERGIKALEMI V ON T.VERGIKODU = V.KODU
                          ORDER BY T.SICILKODU, V.ADI, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            // The table is renamed to BvkTahakkukDetay, the same name used by every accrual,
            // cancellation, receipt and debt report in this class.
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(sqlCumle);
            dt.TableName = "BvkTahakkukDetay";
            return dt;

        }

        /// <summary>
        /// Turns a comma-separated string into the body of an SQL IN list. Each item is trimmed and
        /// empty items are skipped; an item wrapped in single quotes loses that pair and is always
        /// emitted quoted, an unquoted optionally negative integer or dot-decimal is emitted bare,
        /// and anything else is quoted with inner single quotes doubled. Example: " 5, '07',
        /// a'b,,-1.5" gives 5,'07','a''b',-1.5. liste must not be null, and a string of only commas
        /// and spaces yields an empty string.
        /// </summary>
        private static string InListesi(string liste)
        {
            List<string> parcalar = new List<string>();
            foreach (string parca in liste.Split(','))
            {
                string deger = parca.Trim();
                if (deger.Length == 0)
                    continue;

                // A wrapped item needs at least two characters, so a lone quote is not treated as
                // wrapped and comes out as four quote characters.
                bool tirnakli = deger.Length >= 2 && deger.StartsWith("'") && deger.EndsWith("'");
                if (tirnakli)
                    deger = deger.Substring(1, deger.Length - 2);

                // Quoted items skip the numeric test, which keeps a value like '07' as text with
                // its leading zero instead of turning it into a bare 07. A decimal comma never
                // reaches this test, since Split has already broken "1,5" into 1 and 5.
                if (!tirnakli && Regex.IsMatch(deger, @"^-?\d+(\.\d+)?$"))
                    parcalar.Add(deger);
                else
                    parcalar.Add("'" + deger.Replace("'", "''") + "'");
            }
            // Items are joined with commas and no spaces, in input order, and duplicates are kept.
            return string.Join(",", parcalar);
        }

    }
}
