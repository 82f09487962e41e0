/*
 * Builds a two-table DataSet of tax-notice candidates or existing records from one criteria
 * object, as Oracle SQL text run through VtIslem.ExecuteReader. TebligatDurumu picks the mode: 1
 * reads BVKTEBIHBARNAME records, 2 reads existing BVKTEBODEME records, and 3 reads overdue debt
 * from V_BVKBORCEX grouped per register. Any other value returns an empty DataSet. Each mode runs
 * a header query and then a detail query with the same criteria filters, so both tables describe
 * the same set of rows, and names them BVKTEBLIGATBASLIK and BVKTEBLIGATDETAY. A parameter record
 * read first decides, through TebligatTekrari, whether modes 1 and 3 exclude items already covered
 * by a delivered, non-cancelled BVKTEBODEME record. BeyanTipiTamSayiListesi supplies the IN list
 * for the BeyanTipleri filter in modes 2 and 3.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Tebligat.Lib.CInterface;

namespace Tebligat.WS.CRapor
{
    public partial class BvkTebligatRaporlarCI
    {
        #region ÖDEME EMRİ LİSTESİ
        /// <summary>
        /// Turns a comma-separated list of declaration types into the body of an SQL IN list.
        /// Integer items are written in invariant form, so " 007" becomes 7 and "+5" becomes 5. Any
        /// other item is wrapped in single quotes with inner quotes doubled. Example: "1, 'A''B',
        /// x" becomes 1,'A''B','x'. Callers only use it when the input is not null or "". An input of only
        /// spaces still yields one item, which becomes ''.
        /// </summary>
        private static string BeyanTipiTamSayiListesi(string beyanTipleri)
        {
            // Items keep their input order, and duplicates are kept, so "3,3" yields 3,3.
            List<string> ogeler = new List<string>();
            // Split keeps empty pieces, so "1,,2" gives 1,'',2 and a trailing comma in "1," adds a
            // final ''.
            foreach (string parca in beyanTipleri.Split(','))
            {
                string oge = parca.Trim();
                long sayi;
                // NumberStyles.Integer accepts surrounding spaces and a leading sign but no
                // decimal point, so "1.5" is quoted as '1.5'. A digit string beyond the range of
                // long fails the parse and is also quoted as text rather than written as a number.
                if (long.TryParse(oge, NumberStyles.Integer, CultureInfo.InvariantCulture, out sayi))
                {
                    // Rewriting the parsed value instead of the raw text drops leading zeros and
                    // signs, so "-0" and "000" both become 0.
                    ogeler.Add(sayi.ToString(CultureInfo.InvariantCulture));
                    continue;
                }
                // An item already wrapped in quotes is unwrapped and its doubled quotes are
                // collapsed first, so the quoting below does not double them a second time: "'x'"
                // gives x and then 'x'. A lone "'" is too short to unwrap and ends as ''''.
                if (oge.Length >= 2 && oge[0] == '\'' && oge[oge.Length - 1] == '\'')
                    oge = oge.Substring(1, oge.Length - 2).Replace("''", "'");
                // Doubling every inner quote keeps the item a single SQL string literal, whatever
                // quotes it contains.
                ogeler.Add("'" + oge.Replace("'", "''") + "'");
            }
            // Callers place this result inside "IN(" and ")", so an item count of zero cannot
            // occur: Split always returns at least one piece.
            return string.Join(",", ogeler);
        }

        /// <summary>
        /// Returns the DataSet for the mode chosen by TebligatDurumu. gelenDegiskenler must not be
        /// null, and its Adi, Soyadi, Yetkilisi, AnaAdi and BabaAdi strings must not be null,
        /// because each is read through .Length before any query runs. Numeric criteria equal to 0
        /// and date criteria equal to null add no filter. A register code or file number of 0
        /// therefore cannot be used as a bound.
        /// </summary>
        public static DataSet TebligatOdemeEmriListesi(TebligatBorcListesiSorguKriteri gelenDegiskenler)
        {
            Tebligat.Lib.CLib.BvkTebligatOdemeEmriParametreCL BvkParametreCL = new Tebligat.Lib.CLib.BvkTebligatOdemeEmriParametreCL();
            // Of the parameters read here, only TebligatTekrari is used below. When it is 0, modes
            // 1 and 3 add a NOT EXISTS clause, while mode 2 ignores it.
            BvkParametreCL = new Tebligat.WS.CIslem.BvkTebligatOdemeEmriParametreCI().Oku();
            // The DataSet stays empty unless one of the three mode blocks runs. The blocks test
            // distinct values of TebligatDurumu, so at most one of them adds tables.
            DataSet OdemeEmriDataSet = new DataSet();

            // Mode 1 selects BVKTEBIHBARNAME headers whose detail items are still unpaid and
            // unseized, due, and delivered at least 30 days ago.
            if (gelenDegiskenler.TebligatDurumu == 1)
            {
                // The header query returns one row per BVKTEBIHBARNAMEBASLIK with summed debt,
                // overdue and total amounts, plus constant columns SEC = 0 and DEGISTI = '0'. D is
                // left-joined, but the EXISTS test on BVKTAHAKKUKDETAY needs a matching
                // D.BVKTAHAKKUKDETAYID. A header with no detail rows therefore drops out, as does
                // any detail item whose accrual total net of IPTALTOPLAM is not above 0.
                // SYSDATE-30 subtracts 30 days, so a notice delivered on day X qualifies from day
                // X+30.
                string BaslikSQL = @"SELECT 0 AS SEC,B.ID,B.TEBLIGATNO,S.KODU AS SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,
                        S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,
                        sUM(D.BORCTUTAR) AS BORCTUTAR,SUM(D.BORCGECIKME) AS GECIKMETOPLAM,SUM(D.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI,B.NUMBAGIMSIZBOLUMID
                        FROM BVKTEBIHBARNAMEBASLIK B
                        LEFT JOIN BVKTEBIHBARNAMEDETAY D ON B.ID=D.BVKTEBIHBARNAMEBASLIKID 
                        LEFT JOIN BVKSICIL S ON B.BVKSICILID=S.ID 
                        WHERE B.IPTALDURUMU=0 
                        AND NOT EXISTS(SELECT * FROM BVKTAHSILATMAKBUZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID)
                        AND NOT EXISTS(SELECT * FROM BVKTAHSILATMAKBUZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID AND FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)=BORCTUTAR)
                        AND NOT EXISTS(SELECT * FROM BVKTEBHACIZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID)
                        AND EXISTS(SELECT * FROM BVKTAHAKKUKDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.ID AND T.TOPLAM>0 )
                        AND (SELECT NVL(TOPLAM,0)-NVL(IPTALTOPLAM,0) FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID)>0
                        AND TEBLIGDURUMU = 1 
                        AND B.IPTALDURUMU=0
                        AND D.VADETARIHI <= SYSDATE
                        AND TEBLIGTARIHI <= (SYSDATE-30) 
                        AND S.TEBLIGATGONDERILMEZ=0
                        ";

                // Inside this subquery the alias B is rebound to BVKTEBODEMEBASLIK, so
                // B.IPTALDURUMU and B.TEBLIGDURUMU there test that table, not the outer
                // BVKTEBIHBARNAMEBASLIK. An item listed in any non-cancelled, delivered
                // BVKTEBODEME record is excluded.
                if (BvkParametreCL.TebligatTekrari == 0)
                    BaslikSQL = BaslikSQL + @"AND NOT EXISTS (SELECT * 
                                                FROM BVKTEBODEMEDETAY O 
                                                LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=O.BVKTEBODEMEBASLIKID 
                                                WHERE O.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID  
                                                AND B.IPTALDURUMU=0 
                                                AND B.TEBLIGDURUMU=1)";

                // Lower and upper bounds are independent. SicilKodu1 = 100 with SicilKodu2 = 0
                // gives only S.KODU >= 100.
                if (gelenDegiskenler.SicilKodu1 != 0)
                    BaslikSQL = BaslikSQL +
                        "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                if (gelenDegiskenler.SicilKodu2 != 0)
                    BaslikSQL = BaslikSQL +
                        "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                if (gelenDegiskenler.VergiNo != 0)
                    BaslikSQL = BaslikSQL +
                        "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                // Name filters are substring matches, wrapped in '%' on both sides. The value
                // passes through ObjeDonustur.KentString before it is placed between the quotes.
                if (gelenDegiskenler.Adi.Length != 0)
                    BaslikSQL = BaslikSQL +
                        "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi) + "%'";

                if (gelenDegiskenler.Soyadi.Length != 0)
                    BaslikSQL = BaslikSQL +
                        "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi) + "%'";

                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    BaslikSQL = BaslikSQL +
                        "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi) + "%'";

                if (gelenDegiskenler.AnaAdi.Length != 0)
                    BaslikSQL = BaslikSQL +
                        "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi) + "%'";

                if (gelenDegiskenler.BabaAdi.Length != 0)
                    BaslikSQL = BaslikSQL +
                        "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi) + "%'";

                // Date bounds on BELGETARIHI are added only when set. The two can be given
                // separately, like the register code bounds.
                if (gelenDegiskenler.BslBelgeTarihi != null)
                    BaslikSQL = BaslikSQL +
                        "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);

                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    BaslikSQL = BaslikSQL +
                        "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);

                if (gelenDegiskenler.BelgeNo != 0)
                    BaslikSQL = BaslikSQL +
                        "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);

                if (gelenDegiskenler.BelgeYili != 0)
                    BaslikSQL = BaslikSQL +
                        "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                // Each file-number bound is its own IN subquery over all file numbers of the
                // register. A register with file numbers 5 and 50 therefore passes the range
                // 10..20, because 50 >= 10 and 5 <= 20 are each met by some row.
                if (gelenDegiskenler.DosyaNo1 != 0)
                    BaslikSQL = BaslikSQL +
                        "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";

                if (gelenDegiskenler.DosyaNo2 != 0)
                    BaslikSQL = BaslikSQL +
                        "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                // Oracle needs every non-aggregated select expression here. SEC and DEGISTI are
                // constants and need no entry. Any column added to the select list must also be
                // added to this list.
                BaslikSQL = BaslikSQL +
                    @" GROUP BY B.ID,B.TEBLIGATNO,S.KODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,
                            B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,B.NUMBAGIMSIZBOLUMID";

                // Rows come out ordered by register code first, then by identity fields, year and
                // address, and lastly by notice number and dates.
                BaslikSQL = BaslikSQL + @"  ORDER BY S.KODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES,B.TEBLIGATNO,B.BELGETARIHI,B.DUZENLEMETARIHI";

                // The header table gets the same name in all three modes, so the returned DataSet
                // has the same table names whichever mode ran.
                DataTable DtBvkTebligatBaslik = VtIslem.ExecuteReader(BaslikSQL);
                DtBvkTebligatBaslik.TableName = "BVKTEBLIGATBASLIK";
                OdemeEmriDataSet.Tables.Add(DtBvkTebligatBaslik);


                // The detail query returns one ungrouped, unordered row per qualifying
                // BVKTEBIHBARNAMEDETAY, with every column of B, D and S. Its conditions below
                // repeat the header query's, so the detail rows are the items summed into the
                // header rows.
                string DetaySQL = @"SELECT * 
                        FROM BVKTEBIHBARNAMEBASLIK B
                        LEFT JOIN BVKTEBIHBARNAMEDETAY D ON B.ID=D.BVKTEBIHBARNAMEBASLIKID 
                        LEFT JOIN BVKSICIL S ON B.BVKSICILID=S.ID 
                        WHERE B.IPTALDURUMU=0 ";

                // These subquery conditions must stay the same as in the header query. A change in
                // one query only would make the header sums disagree with the detail rows.
                DetaySQL = DetaySQL + "  AND NOT EXISTS(SELECT * FROM BVKTAHSILATMAKBUZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID) ";
                DetaySQL = DetaySQL + "  AND NOT EXISTS(SELECT * FROM BVKTAHSILATMAKBUZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID AND FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)=BORCTUTAR)";
                DetaySQL = DetaySQL + "  AND NOT EXISTS(SELECT * FROM BVKTEBHACIZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID)";
                DetaySQL = DetaySQL + "  AND EXISTS(SELECT * FROM BVKTAHAKKUKDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.ID AND T.TOPLAM>0) ";
                DetaySQL = DetaySQL + "  AND (SELECT NVL(TOPLAM,0)-NVL(IPTALTOPLAM,0) FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID)>0 ";
                // The due-date, 30-day delivery and TEBLIGATGONDERILMEZ checks match the header
                // query. The unqualified TEBLIGDURUMU and TEBLIGTARIHI resolve against the joined
                // tables just as they do there.
                DetaySQL = DetaySQL + @" AND TEBLIGDURUMU = 1 
                        AND D.VADETARIHI <= SYSDATE
                            AND TEBLIGTARIHI <= (SYSDATE-30) 
                            AND S.TEBLIGATGONDERILMEZ=0
                            ";
                // This is the same TebligatTekrari exclusion as in the header query, with B
                // rebound inside the subquery.
                if (BvkParametreCL.TebligatTekrari == 0)
                    DetaySQL = DetaySQL + @"AND NOT EXISTS (SELECT * 
                                                FROM BVKTEBODEMEDETAY O 
                                                LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=O.BVKTEBODEMEBASLIKID 
                                                WHERE O.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID  
                                                AND B.IPTALDURUMU=0 
                                                AND B.TEBLIGDURUMU=1)";
                if (gelenDegiskenler.SicilKodu1 != 0)
                    DetaySQL = DetaySQL +
                        "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                if (gelenDegiskenler.SicilKodu2 != 0)
                    DetaySQL = DetaySQL +
                        "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                if (gelenDegiskenler.VergiNo != 0)
                    DetaySQL = DetaySQL +
                        "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                if (gelenDegiskenler.Adi.Length != 0)
                    DetaySQL = DetaySQL +
                        "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi) + "%'";

                if (gelenDegiskenler.Soyadi.Length != 0)
                    DetaySQL = DetaySQL +
                        "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi) + "%'";

                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    DetaySQL = DetaySQL +
                        "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi) + "%'";

                if (gelenDegiskenler.AnaAdi.Length != 0)
                    DetaySQL = DetaySQL +
                        "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi) + "%'";

                if (gelenDegiskenler.BabaAdi.Length != 0)
                    DetaySQL = DetaySQL +
                        "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi) + "%'";

                if (gelenDegiskenler.BslBelgeTarihi != null)
                    DetaySQL = DetaySQL +
                        "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);

                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    DetaySQL = DetaySQL +
                        "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);

                if (gelenDegiskenler.BelgeNo != 0)
                    DetaySQL = DetaySQL +
                        "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);

                if (gelenDegiskenler.BelgeYili != 0)
                    DetaySQL = DetaySQL +
                        "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                if (gelenDegiskenler.DosyaNo1 != 0)
                    DetaySQL = DetaySQL +
                        "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";

                if (gelenDegiskenler.DosyaNo2 != 0)
                    DetaySQL = DetaySQL +
                        "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                // The detail table is added after the header table, so Tables[0] is the header and
                // Tables[1] the detail in every mode.
                DataTable DtBvkTebligatDetay = VtIslem.ExecuteReader(DetaySQL);
                DtBvkTebligatDetay.TableName = "BVKTEBLIGATDETAY";
                OdemeEmriDataSet.Tables.Add(DtBvkTebligatDetay);
            }

            // Mode 2 lists existing BVKTEBODEME records that are not cancelled. It applies no
            // payment, seizure, delivery-age or TebligatTekrari checks, and it adds accrual-date,
            // due-date and BeyanTipleri filters.
            if (gelenDegiskenler.TebligatDurumu == 2)
            {

                // The comma-separated FROM list is an inner join along the chain detail, accrual
                // detail, accrual header, BVKBEYAN and register. A BVKTEBODEMEDETAY row without
                // that full chain is left out. The register code comes from B.SICILKODU stored on
                // the header, and there is no SEC or NUMBAGIMSIZBOLUMID column in this mode.
                string BloomeOdemeEmriBaslikSQL = @"SELECT B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,sUM(D.BORCTUTAR) AS BORCTUTAR,SUM(D.BORCGECIKME) AS GECIKMETOPLAM,SUM(D.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI
                     FROM BVKTEBODEMEBASLIK B,BVKTEBODEMEDETAY D,BVKSICIL S,BVKBEYAN BEYAN,BVKTAHAKKUKBASLIK TB,  BVKTAHAKKUKDETAY TD
                     WHERE B.ID=D.BVKTEBODEMEBASLIKID AND B.BVKSICILID=S.ID AND BEYAN.BVKSICILID = S.ID AND TB.BVKBEYANID = BEYAN.ID   
                        AND TD.BVKTAHAKKUKBASLIKID = TB.ID   AND D.BVKTAHAKKUKDETAYID=TD.ID AND B.IPTALDURUMU=0";
                if (gelenDegiskenler.SicilKodu1 != 0)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                if (gelenDegiskenler.SicilKodu2 != 0)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                if (gelenDegiskenler.VergiNo != 0)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                if (gelenDegiskenler.Adi.Length != 0)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi) + "%'";

                if (gelenDegiskenler.Soyadi.Length != 0)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi) + "%'";

                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi) + "%'";

                if (gelenDegiskenler.AnaAdi.Length != 0)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi) + "%'";

                if (gelenDegiskenler.BabaAdi.Length != 0)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi) + "%'";

                if (gelenDegiskenler.BslBelgeTarihi != null)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);

                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);

                // TahakkukTarihi bounds test the accrual header TB, while VadeTarihi bounds below
                // test the accrual detail TD.
                if (gelenDegiskenler.BslTahakkukTarihi != null)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND TB.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi);

                if (gelenDegiskenler.BtsTahakkukTarihi != null)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND TB.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi);

                if (gelenDegiskenler.BslVadeTarihi != null)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND TD.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi);

                if (gelenDegiskenler.BtsVadeTarihi != null)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND TD.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi);

                if (gelenDegiskenler.BelgeNo != 0)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);

                if (gelenDegiskenler.BelgeYili != 0)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                // Only a null or empty string skips the declaration-type filter. The list is
                // normalised by BeyanTipiTamSayiListesi before it goes into IN.
                if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                {
                    // With BeyanTipleri "1, 3" this appends " AND BEYAN.BEYANTIPI IN(1,3)".
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL + " AND BEYAN.BEYANTIPI IN(" + BeyanTipiTamSayiListesi(gelenDegiskenler.BeyanTipleri) + ")";
                }

                if (gelenDegiskenler.DosyaNo1 != 0)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";

                if (gelenDegiskenler.DosyaNo2 != 0)
                    BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                        "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                // The GROUP BY lists every non-aggregated column of the mode-2 select, so both
                // lists must change together.
                BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL +
                    " GROUP BY B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN";
                // Unlike mode 1, rows are ordered by notice number first.
                BloomeOdemeEmriBaslikSQL = BloomeOdemeEmriBaslikSQL + "  ORDER BY B.TEBLIGATNO,B.BELGETARIHI,B.DUZENLEMETARIHI,B.SICILKODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES";

                DataTable DtBvkTebligatBaslik = VtIslem.ExecuteReader(BloomeOdemeEmriBaslikSQL);
                DtBvkTebligatBaslik.TableName = "BVKTEBLIGATBASLIK";
                OdemeEmriDataSet.Tables.Add(DtBvkTebligatBaslik);

                // The detail query uses the same joins and filters as the mode-2 header query,
                // without grouping. Each row is one BVKTEBODEMEDETAY item with all columns of the
                // six tables.
                string BloomeOdemeEmriDetaySQL = @"SELECT *
                 FROM BVKTEBODEMEBASLIK B,BVKTEBODEMEDETAY D,BVKSICIL S,BVKBEYAN BEYAN,BVKTAHAKKUKBASLIK TB,  BVKTAHAKKUKDETAY TD
            WHERE B.ID=D.BVKTEBODEMEBASLIKID AND B.BVKSICILID=S.ID AND BEYAN.BVKSICILID = S.ID AND TB.BVKBEYANID = BEYAN.ID  
                AND TD.BVKTAHAKKUKBASLIKID = TB.ID   AND D.BVKTAHAKKUKDETAYID=TD.ID AND B.IPTALDURUMU=0";
                if (gelenDegiskenler.SicilKodu1 != 0)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                if (gelenDegiskenler.SicilKodu2 != 0)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                if (gelenDegiskenler.VergiNo != 0)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                if (gelenDegiskenler.Adi.Length != 0)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi) + "%'";

                if (gelenDegiskenler.Soyadi.Length != 0)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi) + "%'";

                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi) + "%'";

                if (gelenDegiskenler.AnaAdi.Length != 0)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi) + "%'";

                if (gelenDegiskenler.BabaAdi.Length != 0)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi) + "%'";

                if (gelenDegiskenler.BslBelgeTarihi != null)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);

                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);

                if (gelenDegiskenler.BslTahakkukTarihi != null)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND TB.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi);

                if (gelenDegiskenler.BtsTahakkukTarihi != null)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND TB.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi);

                if (gelenDegiskenler.BslVadeTarihi != null)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND TD.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi);

                if (gelenDegiskenler.BtsVadeTarihi != null)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND TD.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi);

                if (gelenDegiskenler.BelgeNo != 0)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);

                if (gelenDegiskenler.BelgeYili != 0)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                // The IN list is built from the same BeyanTipleri text as the header query, so
                // both queries filter on the same declaration types.
                if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                {
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL + " AND BEYAN.BEYANTIPI IN(" + BeyanTipiTamSayiListesi(gelenDegiskenler.BeyanTipleri) + ")";
                }

                if (gelenDegiskenler.DosyaNo1 != 0)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";

                if (gelenDegiskenler.DosyaNo2 != 0)
                    BloomeOdemeEmriDetaySQL = BloomeOdemeEmriDetaySQL +
                        "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                // The detail table gets the same name as in the other modes.
                DataTable DtBvkTebligatDetay = VtIslem.ExecuteReader(BloomeOdemeEmriDetaySQL);
                DtBvkTebligatDetay.TableName = "BVKTEBLIGATDETAY";
                OdemeEmriDataSet.Tables.Add(DtBvkTebligatDetay);

            }

            // Mode 3 builds candidate lists straight from debt rows in V_BVKBORCEX whose due date
            // is strictly before SYSDATE, whereas mode 1 uses <=. Headers are grouped per register
            // and address, with no notice ID or number.
            if (gelenDegiskenler.TebligatDurumu == 3)
            {
                // The select list ends with a comma that only the AdresTuru fragments below
                // complete. AdresTuru must therefore be 1 or 2, and the GROUP BY below depends on
                // the same choice.
                string TakipBaslikSQL = @"SELECT S.KODU SICILKODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, 
                                SUM(VB.BORCTUTAR) AS BORCTUTAR,  SUM(VB.GECIKME) AS GECIKMETOPLAM,
                                SUM(VB.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI,";

                // With AdresTuru 1 the address follows the register's S.YAZISMAADRESI: 1 and 2 use
                // NUMBAGIMSIZBOLUMID, 3 uses NUMBAGIMSIZBOLUMID2, 4 uses NUMBAGIMSIZBOLUMID3, and
                // 6 uses DUZADRES. Any other value gives NULL through DECODE's default. The result
                // is one header row per register.
                if (gelenDegiskenler.AdresTuru == 1)
                    TakipBaslikSQL = TakipBaslikSQL + @"  DECODE(S.YAZISMAADRESI,1,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID),2,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID),3,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID2),4,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID3),6,DUZADRES) AS GONDERILDIGIADRES,S.NUMBAGIMSIZBOLUMID ";

                // With AdresTuru 2 the address comes from each debt row's own unit. A register
                // with debt on two units yields two header rows with the same SICILKODU.
                if (gelenDegiskenler.AdresTuru == 2)
                    TakipBaslikSQL = TakipBaslikSQL + @"  FN_NUMADRES(VB.NUMBAGIMSIZBOLUMID) AS GONDERILDIGIADRES,VB.NUMBAGIMSIZBOLUMID ";


                TakipBaslikSQL = TakipBaslikSQL +
                    @"  
                                FROM V_BVKBORCEX VB
                                LEFT JOIN BVKSICIL S ON VB.BVKSICILID=S.ID
                                WHERE VB.VADETARIHI < SYSDATE AND S.TEBLIGATGONDERILMEZ=0";

                // This exclusion tests VB.BVKTAHAKKUKDETAYID instead of D.BVKTAHAKKUKDETAYID. As
                // in mode 1, B exists only inside the subquery.
                if (BvkParametreCL.TebligatTekrari == 0)
                    TakipBaslikSQL = TakipBaslikSQL +
                        @" AND NOT EXISTS (SELECT * FROM BVKTEBODEMEDETAY O LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=O.BVKTEBODEMEBASLIKID WHERE O.BVKTAHAKKUKDETAYID=VB.BVKTAHAKKUKDETAYID AND B.TEBLIGDURUMU=1 AND B.IPTALDURUMU=0) ";


                if (gelenDegiskenler.SicilKodu1 != 0)
                    TakipBaslikSQL = TakipBaslikSQL +
                        "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                if (gelenDegiskenler.SicilKodu2 != 0)
                    TakipBaslikSQL = TakipBaslikSQL +
                        "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                if (gelenDegiskenler.VergiNo != 0)
                    TakipBaslikSQL = TakipBaslikSQL +
                        "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                if (gelenDegiskenler.Adi.Length != 0)
                    TakipBaslikSQL = TakipBaslikSQL +
                        "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi) + "%'";

                if (gelenDegiskenler.Soyadi.Length != 0)
                    TakipBaslikSQL = TakipBaslikSQL +
                        "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi) + "%'";

                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    TakipBaslikSQL = TakipBaslikSQL +
                        "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi) + "%'";

                if (gelenDegiskenler.AnaAdi.Length != 0)
                    TakipBaslikSQL = TakipBaslikSQL +
                        "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi) + "%'";

                if (gelenDegiskenler.BabaAdi.Length != 0)
                    TakipBaslikSQL = TakipBaslikSQL +
                        "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi) + "%'";

                // Accrual and due dates are read from the view row, since this mode has no accrual
                // tables in its FROM.
                if (gelenDegiskenler.BslTahakkukTarihi != null)
                    TakipBaslikSQL = TakipBaslikSQL +
                        "  AND VB.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi);

                if (gelenDegiskenler.BtsTahakkukTarihi != null)
                    TakipBaslikSQL = TakipBaslikSQL +
                        "  AND VB.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi);

                if (gelenDegiskenler.BslVadeTarihi != null)
                    TakipBaslikSQL = TakipBaslikSQL +
                        "  AND VB.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi);

                if (gelenDegiskenler.BtsVadeTarihi != null)
                    TakipBaslikSQL = TakipBaslikSQL +
                        "  AND VB.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi);

                if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                {
                    // BEYANTIPI is read from the view, with no BVKBEYAN join.
                    TakipBaslikSQL = TakipBaslikSQL + " AND VB.BEYANTIPI IN(" + BeyanTipiTamSayiListesi(gelenDegiskenler.BeyanTipleri) + ")";
                }

                // There is no B alias in this query, so the file-number filter tests S.ID, with
                // the same separate-subquery behaviour as in the other modes.
                if (gelenDegiskenler.DosyaNo1 != 0)
                    TakipBaslikSQL = TakipBaslikSQL +
                        "  AND S.ID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";

                if (gelenDegiskenler.DosyaNo2 != 0)
                    TakipBaslikSQL = TakipBaslikSQL +
                        "  AND S.ID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                TakipBaslikSQL = TakipBaslikSQL +
                    @" GROUP BY S.KODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI, ";

                // This grouping expression must be the same text as the select fragment for the
                // same AdresTuru, or Oracle rejects the query as not a GROUP BY expression.
                if (gelenDegiskenler.AdresTuru == 1)
                    TakipBaslikSQL = TakipBaslikSQL + @"  
                        DECODE(S.YAZISMAADRESI,1,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID),2,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID),3,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID2),4,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID3),6,DUZADRES), S.NUMBAGIMSIZBOLUMID ";

                if (gelenDegiskenler.AdresTuru == 2)
                    TakipBaslikSQL = TakipBaslikSQL + @"  FN_NUMADRES(VB.NUMBAGIMSIZBOLUMID),VB.NUMBAGIMSIZBOLUMID  ";

                // Only the register fields order the rows. Rows of one register that differ only
                // in address come in no set order.
                TakipBaslikSQL = TakipBaslikSQL +
                    " ORDER BY S.KODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI";


                DataTable DtBvkTebligatBaslik = VtIslem.ExecuteReader(TakipBaslikSQL);
                DtBvkTebligatBaslik.TableName = "BVKTEBLIGATBASLIK";
                OdemeEmriDataSet.Tables.Add(DtBvkTebligatBaslik);


                // Each detail row is one debt item. ACIKLAMA joins the declaration-type name, tax
                // name, SICILBEYANSIRA, VADEYILI and TAKSITNO with " - ", and YILTAKSIT is
                // VADEYILI||'/'||TAKSITNO. The detail rows carry no address column, so the column
                // shared with the header rows is SICILKODU, which the query also returns as
                // SICILNO.
                string TakipDetaySQL = @"SELECT FN_BVKBEYANTIPIADI(VB.BEYANTIPI) || ' - ' || VB.VERGIADI || ' - ' || VB.SICILBEYANSIRA || ' - ' || VB.VADEYILI || ' - ' || VB.TAKSITNO AS ACIKLAMA, 
                                    VB.VADEYILI||'/'||VB.TAKSITNO AS YILTAKSIT,VB.TAHAKKUKTARIHI,VB.VADETARIHI,VB.BORCTOPLAM,VB.GECIKME AS BORCGECIKME,VB.BVKTAHAKKUKDETAYID,S.KODU AS SICILNO,S.KODU AS SICILKODU
                                    FROM V_BVKBORCEX VB
                                    LEFT JOIN BVKSICIL S ON VB.BVKSICILID=S.ID
                                    WHERE VB.VADETARIHI < SYSDATE AND S.TEBLIGATGONDERILMEZ=0";

                // This is the same exclusion as in the header query, so an excluded item adds
                // neither to the header sums nor to the detail rows.
                if (BvkParametreCL.TebligatTekrari == 0)
                    TakipDetaySQL = TakipDetaySQL +
                        @" AND NOT EXISTS (SELECT * FROM BVKTEBODEMEDETAY O LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=O.BVKTEBODEMEBASLIKID WHERE O.BVKTAHAKKUKDETAYID=VB.BVKTAHAKKUKDETAYID AND B.TEBLIGDURUMU=1 AND B.IPTALDURUMU=0) ";

                if (gelenDegiskenler.SicilKodu1 != 0)
                    TakipDetaySQL = TakipDetaySQL +
                        "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                if (gelenDegiskenler.SicilKodu2 != 0)
                    TakipDetaySQL = TakipDetaySQL +
                        "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                if (gelenDegiskenler.VergiNo != 0)
                    TakipDetaySQL = TakipDetaySQL +
                        "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                if (gelenDegiskenler.Adi.Length != 0)
                    TakipDetaySQL = TakipDetaySQL +
                        "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi) + "%'";

                if (gelenDegiskenler.Soyadi.Length != 0)
                    TakipDetaySQL = TakipDetaySQL +
                        "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi) + "%'";

                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    TakipDetaySQL = TakipDetaySQL +
                        "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi) + "%'";

                if (gelenDegiskenler.AnaAdi.Length != 0)
                    TakipDetaySQL = TakipDetaySQL +
                        "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi) + "%'";

                if (gelenDegiskenler.BabaAdi.Length != 0)
                    TakipDetaySQL = TakipDetaySQL +
                        "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi) + "%'";

                if (gelenDegiskenler.BslTahakkukTarihi != null)
                    TakipDetaySQL = TakipDetaySQL +
                        "  AND VB.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi);

                if (gelenDegiskenler.BtsTahakkukTarihi != null)
                    TakipDetaySQL = TakipDetaySQL +
                        "  AND VB.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi);

                if (gelenDegiskenler.BslVadeTarihi != null)
                    TakipDetaySQL = TakipDetaySQL +
                        "  AND VB.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi);

                if (gelenDegiskenler.BtsVadeTarihi != null)
                    TakipDetaySQL = TakipDetaySQL +
                        "  AND VB.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi);

                // The same declaration-type filter as in the header query keeps the detail rows
                // equal to the items behind the header totals.
                if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                {
                    TakipDetaySQL = TakipDetaySQL + " AND VB.BEYANTIPI IN(" + BeyanTipiTamSayiListesi(gelenDegiskenler.BeyanTipleri) + ")";
                }

                if (gelenDegiskenler.DosyaNo1 != 0)
                    TakipDetaySQL = TakipDetaySQL +
                        "  AND S.ID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";

                if (gelenDegiskenler.DosyaNo2 != 0)
                    TakipDetaySQL = TakipDetaySQL +
                        "  AND S.ID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                // The mode-3 detail rows are not ordered. Any order the caller needs must be
                // applied after the query.
                DataTable DtBvkTebligatDetay = VtIslem.ExecuteReader(TakipDetaySQL);
                DtBvkTebligatDetay.TableName = "BVKTEBLIGATDETAY";
                OdemeEmriDataSet.Tables.Add(DtBvkTebligatDetay);
            }
            // An unknown TebligatDurumu returns the DataSet with no tables, rather than null.
            return OdemeEmriDataSet;
        }
        #endregion
    }
}
