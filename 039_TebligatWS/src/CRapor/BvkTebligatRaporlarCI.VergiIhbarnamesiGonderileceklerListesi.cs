/*
 * Builds the data set for a tax-notice mailing list from the given search criteria and returns it
 * as a DataSet for the caller to consume. TebligatDurumu picks one of two sources: 1 lists
 * existing notice headers and their open detail lines, and 2 lists debtors from the
 * outstanding-debt view and their debt rows. Each branch runs a grouped header query and an
 * ungrouped detail query with the same filters, so the two tables describe the same records. The
 * TebligatTekrari setting, read once at the start, controls whether debt items already on another
 * notice are excluded. The two private helpers escape text so it can be pasted into the SQL
 * strings.
 */
using System;
using System.Data;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Tebligat.Lib.CInterface;
using Tebligat.WS.CIslem;
namespace Tebligat.WS.CRapor
{
    public partial class BvkTebligatRaporlarCI
    {

        /// <summary>
        /// The string criteria Adi, Soyadi, Yetkilisi, AnaAdi and BabaAdi are read through .Length,
        /// so they must be non-null, and an empty string skips that filter. Numeric criteria equal
        /// to zero and null dates are skipped in the same way. Any TebligatDurumu value other than
        /// 1 or 2 returns a DataSet with no tables.
        /// </summary>
        public static DataSet VergiIhbarnemsiGonderileceklerListesi(TebligatBorcListesiSorguKriteri gelenDegiskenler)
        {
            Tebligat.Lib.CLib.BvkTebligatVergiIhbarnamesiParametreCL bvkTebligatVergiIhbarnamesiParametreCL = new Tebligat.Lib.CLib.BvkTebligatVergiIhbarnamesiParametreCL();
            // The parameters read here drive the TebligatTekrari checks in all four queries.
            bvkTebligatVergiIhbarnamesiParametreCL = new BvkTebligatVergiIhbarnamesiParametreCI().Oku();
            // Both branches name their tables BVKTEBLIGATBASLIK and BVKTEBLIGATDETAY, so the
            // caller sees the same table names whichever branch ran.
            DataSet ds = new DataSet();

            // Notice-based listing: headers that are not cancelled, with TEBLIGDURUMU = 1, whose
            // registry is not marked TEBLIGATGONDERILMEZ, and that still have at least one open
            // detail line.
            if (gelenDegiskenler.TebligatDurumu == 1)
            {
                // The WHERE clause compares columns of D and S, so rows with no matching detail or
                // registry give NULL and drop out. The LEFT JOINs therefore act as inner joins
                // here. The V_BVKTAHAKKUKDETAY subquery keeps a detail only when TOPLAM minus
                // IPTALTOPLAM is above zero, with NULL read as 0. For example, 200-200 drops the
                // row and 200-NULL keeps it. If the view has no row, the comparison is NULL and
                // the detail is dropped. The subquery must yield at most one row.
                string SQL = "SELECT 0 AS SEC,B.ID,B.TEBLIGATNO,S.KODU AS SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,\r\n                        S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,\r\n                        sUM(D.BORCTUTAR) AS BORCTUTAR,SUM(D.BORCGECIKME) AS GECIKMETOPLAM,SUM(D.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI,B.NUMBAGIMSIZBOLUMID\r\n                        FROM BVKTEBIHBARNAMEBASLIK B\r\n                        LEFT JOIN BVKTEBIHBARNAMEDETAY D ON B.ID=D.BVKTEBIHBARNAMEBASLIKID \r\n                        LEFT JOIN BVKSICIL S ON B.BVKSICILID=S.ID \r\n                        WHERE B.IPTALDURUMU=0 \r\n                        AND NOT EXISTS(SELECT * FROM BVKTAHSILATMAKBUZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID)\r\n                        AND NOT EXISTS(SELECT * FROM BVKTAHSILATMAKBUZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID AND FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)=BORCTUTAR)\r\n                        AND NOT EXISTS(SELECT * FROM BVKTEBHACIZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID)\r\n                        AND EXISTS(SELECT * FROM BVKTAHAKKUKDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.ID AND T.TOPLAM>0 )\r\n                        AND (SELECT NVL(TOPLAM,0)-NVL(IPTALTOPLAM,0) FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID)>0\r\n                        AND TEBLIGDURUMU = 1 \r\n                        AND B.IPTALDURUMU=0\r\n                        AND S.TEBLIGATGONDERILMEZ=0\r\n                        ";

                SQL += ($@"  AND NOT EXISTS(SELECT * FROM BVKTEBODEMEYECAGRIDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID) ");
                // With TebligatTekrari 0, a detail is excluded when the same accrual item appears
                // under a different notice header. An item listed only under its own header is
                // still kept.
                if (bvkTebligatVergiIhbarnamesiParametreCL.TebligatTekrari == 0)
                    SQL += ($@" AND NOT EXISTS(SELECT * FROM BVKTEBIHBARNAMEDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID AND T.BVKTEBIHBARNAMEBASLIKID<>D.BVKTEBIHBARNAMEBASLIKID)");



                // Each criterion appends one AND condition. Numeric values go through
                // SqlVtIslem.SqlKolonEkle, and text goes into LIKE '%…%' after its quotes are
                // doubled by SqlMetinKacir.
                if (gelenDegiskenler.SicilKodu1 != 0) SQL += ($@" AND S.KODU>={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1)}");
                if (gelenDegiskenler.SicilKodu2 != 0) SQL += ($@" AND S.KODU<={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2)}");
                if (gelenDegiskenler.VergiNo != 0) SQL += ($@" AND S.VERGINO ={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo)}");
                // Only single quotes are escaped here, so any % or _ in the input keeps its LIKE
                // wildcard meaning.
                if (gelenDegiskenler.Adi.Length != 0) SQL += ($@"  AND S.ADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.Adi))}%'");
                if (gelenDegiskenler.Soyadi.Length != 0) SQL += ($@"  AND S.SOYADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.Soyadi))}%'");
                if (gelenDegiskenler.Yetkilisi.Length != 0) SQL += ($@"  AND S.YETKILISI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi))}%'");
                if (gelenDegiskenler.AnaAdi.Length != 0) SQL += ($@"  AND S.ANAADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.AnaAdi))}%'");
                if (gelenDegiskenler.BabaAdi.Length != 0) SQL += ($@"  AND S.BABAADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.BabaAdi))}%'");
                // Both date bounds are inclusive. Setting only one of them leaves the range open
                // on the other side.
                if (gelenDegiskenler.BslBelgeTarihi != null) SQL += ($@"  AND B.BELGETARIHI>={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi)}");
                if (gelenDegiskenler.BtsBelgeTarihi != null) SQL += ($@"  AND B.BELGETARIHI<={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi)}");
                if (gelenDegiskenler.BelgeNo != 0) SQL += ($@"  AND B.TEBLIGATNO ={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo)}");
                if (gelenDegiskenler.BelgeYili != 0) SQL += ($@"  AND B.YILI ={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili)}");
                // Each file-number bound is a separate IN subquery, so one file number of a
                // registry can satisfy the lower bound and a different one the upper bound.
                if (gelenDegiskenler.DosyaNo1 != 0) SQL += ($@"  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1)})");
                if (gelenDegiskenler.DosyaNo2 != 0) SQL += ($@"  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2)})");
                // The grouping gives one row per header. The sums cover only the detail lines that
                // passed every condition: a header with open lines of 100 and 50, where the 50
                // line already has a receipt, shows BORCTUTAR 100.
                SQL += ($@" GROUP BY B.ID,B.TEBLIGATNO,S.KODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,
                            B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,B.NUMBAGIMSIZBOLUMID");
                SQL += ($@"  ORDER BY S.KODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES,B.TEBLIGATNO,B.BELGETARIHI,B.DUZENLEMETARIHI");

                // The header table is complete before the detail SQL is built, and the SQL
                // variable is reused for that next query.
                DataTable dt1 = VtIslem.ExecuteReader(SQL);
                dt1.TableName = "BVKTEBLIGATBASLIK";
                ds.Tables.Add(dt1);
                SQL = "";

                // The detail query repeats the header query's conditions without grouping, giving
                // one row per surviving detail line with all header, detail and registry columns.
                // If the two condition lists drift apart, headers and details no longer match.
                SQL = ($@"SELECT * 
                        FROM BVKTEBIHBARNAMEBASLIK B
                        LEFT JOIN BVKTEBIHBARNAMEDETAY D ON B.ID=D.BVKTEBIHBARNAMEBASLIKID 
                        LEFT JOIN BVKSICIL S ON B.BVKSICILID=S.ID 
                        WHERE B.IPTALDURUMU=0 ");
                SQL += ($@"  AND NOT EXISTS(SELECT * FROM BVKTAHSILATMAKBUZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID) ");
                SQL += ($@"  AND NOT EXISTS(SELECT * FROM BVKTAHSILATMAKBUZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID AND FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)=BORCTUTAR)");
                // This condition also drops details that appear in BVKTEBODEMEYECAGRIDETAY. The
                // header query has the same condition.
                SQL += ($@"  AND NOT EXISTS(SELECT * FROM BVKTEBODEMEYECAGRIDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID) ");
                SQL += ($@"  AND NOT EXISTS(SELECT * FROM BVKTEBHACIZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID)");
                SQL += ($@"  AND EXISTS(SELECT * FROM BVKTAHAKKUKDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.ID AND T.TOPLAM>0) ");
                SQL += ($@"  AND (SELECT NVL(TOPLAM,0)-NVL(IPTALTOPLAM,0) FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID)>0 ");
                SQL += ($@"  AND TEBLIGDURUMU = 1 
                        AND B.IPTALDURUMU=0
                             AND S.TEBLIGATGONDERILMEZ=0
                            ");
                // Must stay identical to the TebligatTekrari condition of the header query.
                if (bvkTebligatVergiIhbarnamesiParametreCL.TebligatTekrari == 0)
                    SQL += ($@" AND NOT EXISTS(SELECT * FROM BVKTEBIHBARNAMEDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID AND T.BVKTEBIHBARNAMEBASLIKID<>D.BVKTEBIHBARNAMEBASLIKID)");

                // The same criteria as the header query, applied in the same way.
                if (gelenDegiskenler.SicilKodu1 != 0) SQL += ($@"  AND S.KODU>={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1)}");
                if (gelenDegiskenler.SicilKodu2 != 0) SQL += ($@"  AND S.KODU<={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2)}");
                if (gelenDegiskenler.VergiNo != 0) SQL += ($@"  AND S.VERGINO ={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo)}");
                if (gelenDegiskenler.Adi.Length != 0) SQL += ($@"  AND S.ADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.Adi))}%'");
                if (gelenDegiskenler.Soyadi.Length != 0) SQL += ($@"  AND S.SOYADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.Soyadi))}%'");
                if (gelenDegiskenler.Yetkilisi.Length != 0) SQL += ($@"  AND S.YETKILISI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi))}%'");
                if (gelenDegiskenler.AnaAdi.Length != 0) SQL += ($@"  AND S.ANAADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.AnaAdi))}%'");
                if (gelenDegiskenler.BabaAdi.Length != 0) SQL += ($@"  AND S.BABAADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.BabaAdi))}%'");
                if (gelenDegiskenler.BslBelgeTarihi != null) SQL += ($@"  AND B.BELGETARIHI>={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi)}");
                if (gelenDegiskenler.BtsBelgeTarihi != null) SQL += ($@"  AND B.BELGETARIHI<={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi)}");
                if (gelenDegiskenler.BelgeNo != 0) SQL += ($@"  AND B.TEBLIGATNO ={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo)}");
                if (gelenDegiskenler.BelgeYili != 0) SQL += ($@"  AND B.YILI ={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili)}");
                if (gelenDegiskenler.DosyaNo1 != 0) SQL += ($@"  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1)})");
                if (gelenDegiskenler.DosyaNo2 != 0) SQL += ($@"  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2)})");
                DataTable dt2 = VtIslem.ExecuteReader(SQL);
                dt2.TableName = "BVKTEBLIGATDETAY";
                ds.Tables.Add(dt2);
            }

            // Debtor-based listing from V_BVKBORCEX. Unlike branch 1, it has no date, notice
            // number or year filters. Instead it has the BeyanTipleri filter, and file numbers are
            // matched on S.ID.
            if (gelenDegiskenler.TebligatDurumu == 2)        // borçlular  tebligat formu  
            {
                // The query sums per registry code, identity numbers and name, giving one header
                // row per debtor. The S.TEBLIGATGONDERILMEZ=0 condition also drops view rows with
                // no registry match.
                string SQL = ($@"SELECT S.KODU SICILKODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, 
                                SUM(VB.BORCTUTAR) AS BORCTUTAR,  SUM(VB.GECIKME ) AS GECIKMETOPLAM,
                                SUM(VB.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI 
                                FROM V_BVKBORCEX VB
                                LEFT JOIN BVKSICIL S ON VB.BVKSICILID=S.ID
                                WHERE S.TEBLIGATGONDERILMEZ=0");
                // With TebligatTekrari 0, a debt row is excluded if its accrual item is on any
                // notice header that is not cancelled and has TEBLIGDURUMU 0 or 1. Notices in
                // other states do not block the item.
                if (bvkTebligatVergiIhbarnamesiParametreCL.TebligatTekrari == 0)
                    SQL += ($@" AND NOT EXISTS(SELECT * 
                                                                                    FROM BVKTEBIHBARNAMEDETAY T 
                                                                                    LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON T.BVKTEBIHBARNAMEBASLIKID=B.ID 
                                                                                    WHERE T.BVKTAHAKKUKDETAYID=VB.BVKTAHAKKUKDETAYID 
                                                                                    AND B.IPTALDURUMU=0 
                                                                                    AND B.TEBLIGDURUMU IN (0,1))");


                if (gelenDegiskenler.SicilKodu1 != 0) SQL += ($@"  AND S.KODU>={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1)}");
                if (gelenDegiskenler.SicilKodu2 != 0) SQL += ($@"  AND S.KODU<={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2)}");
                if (gelenDegiskenler.VergiNo != 0) SQL += ($@"  AND S.VERGINO ={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo)}");
                // The name filters here match those of branch 1 exactly.
                if (gelenDegiskenler.Adi.Length != 0) SQL += ($@"  AND S.ADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.Adi))}%'");
                if (gelenDegiskenler.Soyadi.Length != 0) SQL += ($@"  AND S.SOYADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.Soyadi))}%'");
                if (gelenDegiskenler.Yetkilisi.Length != 0) SQL += ($@"  AND S.YETKILISI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi))}%'");
                if (gelenDegiskenler.AnaAdi.Length != 0) SQL += ($@"  AND S.ANAADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.AnaAdi))}%'");
                if (gelenDegiskenler.BabaAdi.Length != 0) SQL += ($@"  AND S.BABAADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.BabaAdi))}%'");
                // An empty string means all declaration types. The list text goes through
                // BeyanTipiInListesi to make the IN list.
                if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                {
                    SQL += ($@" AND VB.BEYANTIPI IN({BeyanTipiInListesi(gelenDegiskenler.BeyanTipleri)})");

                }
                // S.ID is used here because this branch has no notice header B.
                if (gelenDegiskenler.DosyaNo1 != 0) SQL += ($@"  AND S.ID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1)})");
                if (gelenDegiskenler.DosyaNo2 != 0) SQL += ($@"  AND S.ID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2)})");
                // The GROUP BY and ORDER BY lists must repeat the same name expression, S.ADI||'
                // '||S.SOYADI, used in the SELECT.
                SQL += ($@" GROUP BY S.KODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI ");

                SQL += ($@" ORDER BY S.KODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI");

                DataTable dt3 = VtIslem.ExecuteReader(SQL); ;
                dt3.TableName = "BVKTEBLIGATBASLIK";
                ds.Tables.Add(dt3);
                SQL = "";



                // One row per debt item. ACIKLAMA joins the declaration type name, tax name,
                // declaration sequence, due year and installment with ' - ', and YILTAKSIT gives
                // due year and installment as year/installment, for example installment 3 ends in
                // /3. S.KODU is returned both as SICILNO and as SICILKODU, and SICILKODU is the
                // column these rows share with the header table.
                SQL = ($@"SELECT FN_BVKBEYANTIPIADI(BEYANTIPI) || ' - ' || VERGIADI || ' - ' || SICILBEYANSIRA || ' - ' || VADEYILI || ' - ' || TAKSITNO AS ACIKLAMA, 
                                    VB.VADEYILI||'/'||VB.TAKSITNO AS YILTAKSIT,TAHAKKUKTARIHI,VADETARIHI,BORCTOPLAM,VB.GECIKME AS BORCGECIKME,BVKTAHAKKUKDETAYID,
                                    S.KODU AS SICILNO,S.KODU AS SICILKODU
                                    FROM V_BVKBORCEX VB
                                    LEFT JOIN BVKSICIL S ON VB.BVKSICILID=S.ID
                                    WHERE S.TEBLIGATGONDERILMEZ=0");

                // Must stay identical to the header query's TebligatTekrari condition, or debtor
                // totals will not match their listed rows.
                if (bvkTebligatVergiIhbarnamesiParametreCL.TebligatTekrari == 0)
                    SQL += ($@" AND NOT EXISTS(SELECT * 
                                                                                    FROM BVKTEBIHBARNAMEDETAY T 
                                                                                    LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON T.BVKTEBIHBARNAMEBASLIKID=B.ID 
                                                                                    WHERE T.BVKTAHAKKUKDETAYID=VB.BVKTAHAKKUKDETAYID 
                                                                                    AND B.IPTALDURUMU=0 
                                                                                    AND B.TEBLIGDURUMU IN (0,1))");



                // The filters repeat the header query's criteria so each detail row belongs to a
                // listed debtor.
                if (gelenDegiskenler.SicilKodu1 != 0) SQL += ($@"  AND S.KODU>={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1)}");
                if (gelenDegiskenler.SicilKodu2 != 0) SQL += ($@"  AND S.KODU<={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2)}");
                if (gelenDegiskenler.VergiNo != 0) SQL += ($@"  AND S.VERGINO ={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo)}");
                if (gelenDegiskenler.Adi.Length != 0) SQL += ($@"  AND S.ADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.Adi))}%'");
                if (gelenDegiskenler.Soyadi.Length != 0) SQL += ($@"  AND S.SOYADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.Soyadi))}%'");
                if (gelenDegiskenler.Yetkilisi.Length != 0) SQL += ($@"  AND S.YETKILISI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi))}%'");
                if (gelenDegiskenler.AnaAdi.Length != 0) SQL += ($@"  AND S.ANAADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.AnaAdi))}%'");
                if (gelenDegiskenler.BabaAdi.Length != 0) SQL += ($@"  AND S.BABAADI LIKE '%{SqlMetinKacir(ObjeDonustur.KentString(gelenDegiskenler.BabaAdi))}%'");
                if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                {
                    SQL += ($@" AND VB.BEYANTIPI IN({BeyanTipiInListesi(gelenDegiskenler.BeyanTipleri)})");

                }
                if (gelenDegiskenler.DosyaNo1 != 0) SQL += ($@"  AND S.ID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1)})");
                if (gelenDegiskenler.DosyaNo2 != 0) SQL += ($@"  AND S.ID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<={SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2)})");
                // There is no GROUP BY or ORDER BY here, so detail rows come back in whatever
                // order the database returns them.
                DataTable dt4 = VtIslem.ExecuteReader(SQL);
                dt4.TableName = "BVKTEBLIGATDETAY";
                ds.Tables.Add(dt4);

            }

            return ds;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal, and returns
        /// null unchanged. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlMetinKacir(string deger)
        {
            return deger == null ? deger : deger.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated list into the body of a SQL IN list. Tracing "1, 2,abc,'x'"
        /// gives "1,2,'abc','x'". Null is returned as null.
        /// </summary>
        private static string BeyanTipiInListesi(string liste)
        {
            if (liste == null) return liste;
            // Split keeps empty entries, so "1,,2" yields an empty middle piece that becomes '' in
            // the result.
            string[] parcalar = liste.Split(',');
            for (int i = 0; i < parcalar.Length; i++)
            {
                string parca = parcalar[i].Trim();
                long sayi;
                // long.TryParse accepts an optional sign, so a piece like "-3" stays bare. Any
                // other piece loses all leading and trailing quotes, gets any inner quotes
                // doubled, and is then wrapped in one pair of quotes.
                if (!long.TryParse(parca, out sayi))
                    parca = "'" + parca.Trim('\'').Replace("'", "''") + "'";
                parcalar[i] = parca;
            }
            // Joining with a bare comma drops the spaces that surrounded the original pieces.
            return string.Join(",", parcalar);
        }
    }
}
