    /*
     * Builds the data for a notice-of-debt report as a DataSet holding a header table and a detail
     * table, each filled by SQL assembled at run time and run through VtIslem.ExecuteReader.
     * TebligatBorcListesi chooses one of two query pairs from the criteria's TebligatDurumu: 1
     * reads outstanding debt lines from V_BVKBORC, and 2 reads notices already recorded in
     * BVKTEBIHBARNAMEBASLIK and BVKTEBIHBARNAMEDETAY. Each optional criterion adds an AND clause
     * only when it is set. The header and detail queries of a pair repeat the same filters so
     * their rows stay in step. Free text passes through SqlMetin and comma lists through SqlListe
     * before being spliced into the SQL.
     */
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Transactions;
    using Kent.Common;
    using Tebligat.Lib.CInterface;
    using BelmeRo.WS.Vt;
    using SabitTanitimlar.WS.CRapor;
    using BelmeRo.Lib.Vt;

    namespace Tebligat.WS.CRapor
    {
        public partial class BvkTebligatRaporlarCI
        {
            /// <summary>
            /// For a TebligatDurumu other than 1 or 2 neither branch runs, and the DataSet comes
            /// back with no tables. The Length of Adi, Soyadi, Yetkilisi, AnaAdi and BabaAdi is
            /// read directly, so these must be non-null; an empty string leaves that filter out.
            /// Numeric criteria use 0 and date criteria use null to mean no filter.
            /// </summary>
            public static DataSet TebligatBorcListesi(TebligatBorcListesiSorguKriteri gelenDegiskenler)
            {
                DataSet ds = new DataSet();
                // Branch 1 header query: one row per registrant, or per registrant and unit under
                // AdresTuru 2, with the debt amounts summed.
                if (gelenDegiskenler.TebligatDurumu == 1)
                {
                    // Every row gets SEC as the constant '0'. BORCGECIKME for each debt line comes
                    // from FN_GECIKMEHESAP, called with the line's BVKTAHAKKUKDETAYID and
                    // OdemeTarihi, and the header sums those per group. Changing OdemeTarihi
                    // therefore changes the totals without changing which rows match.
                    string sql = "SELECT  '0' AS SEC,V.BVKSICILID,V.SICILKODU,S.TCKIMLIKNO,S.ADI||' '||S.SOYADI AS ADISOYAD,S.ID AS SICILID,"

                        + @"SUM(V.BORCTUTAR) AS BORCTUTAR , SUM(V.BORCKDV) AS BORCKDV, SUM(V.BORCTOPLAM) AS BORCTOPLAM,
                SUM(FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(gelenDegiskenler.OdemeTarihi)) + " )) AS BORCGECIKME,";

                    // The select list so far ends with a comma. The AdresTuru branches append the
                    // ADRES expression that closes it before FROM.
                    if (gelenDegiskenler.AdresTuru == 1)
                    {
                        // DECODE picks by the registrant's YAZISMAADRESI: 1 to 4 format one of the
                        // four unit ids with FN_NUMADRES, 5 uses ILDISIADRESI and 6 uses DUZADRES.
                        // Any other value gives NULL, which is DECODE's default. This expression
                        // is not aggregated, so it is repeated word for word in the GROUP BY, and
                        // the two copies must change together.
                        sql += @"  DECODE(S.YAZISMAADRESI,1,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID),2,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID2),3,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID3),4,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID4),5,S.ILDISIADRESI,6,S.DUZADRES) AS ADRES ";
                    }
                    if (gelenDegiskenler.AdresTuru == 2)
                    {
                        // The address here comes from each debt line's own unit. A registrant with
                        // debts on two units therefore yields two header rows, told apart by the
                        // extra NUMBAGIMSIZBOLUMID column.
                        sql += @"  FN_NUMADRES(V.NUMBAGIMSIZBOLUMID) AS ADRES,V.NUMBAGIMSIZBOLUMID ";
                    }
                    // S.ID>0 drops rows where the LEFT JOIN found no registrant, so that join
                    // behaves as an inner join. Registrants with TEBLIGATGONDERILMEZ set are left
                    // out. V_NUMBAGIMSIZ is joined on the debt line's unit to serve the
                    // neighbourhood and street filters.
                    sql += @"FROM V_BVKBORC V 
                LEFT JOIN BVKSICIL S ON V.BVKSICILID = S.ID
                LEFT JOIN V_NUMBAGIMSIZ N ON V.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID 
                
                WHERE  S.ID>0 AND S.TEBLIGATGONDERILMEZ=0 ";



                    // With TebligatTekrari 0, a debt line is dropped if it already appears on a
                    // non-cancelled notice detail whose header has TEBLIGDURUMU 0 or 1. A line
                    // whose header has another status stays eligible. So does a line with no
                    // matching header, because X.TEBLIGDURUMU is then NULL.
                    if (gelenDegiskenler.TebligatTekrari == 0)
                        sql +=  "  AND NOT  EXISTS (SELECT * FROM BVKTEBIHBARNAMEDETAY T LEFT JOIN BVKTEBIHBARNAMEBASLIK X ON T.BVKTEBIHBARNAMEBASLIKID=X.ID WHERE  V.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID AND T.IPTALDURUMU=0  AND X.TEBLIGDURUMU IN (0,1)) ";


                    // A line without a unit would give a NULL address under AdresTuru 2, so such
                    // lines are excluded.
                    if (gelenDegiskenler.AdresTuru == 2)
                        sql +=  "  AND V.NUMBAGIMSIZBOLUMID IS NOT NULL ";


                    // The neighbourhood and street filters test N, the debt line's unit, even when
                    // AdresTuru 1 takes the address from the registrant. A line with no unit has
                    // NULL there and fails either filter.
                    if (gelenDegiskenler.MahalleID != 0)
                        sql +=  "  AND N.MAHALLEID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MahalleID);

                    if (gelenDegiskenler.SokakID != 0)
                        sql +=  "  AND N.CSBMID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SokakID);

                    // The region filter reads SBTBOLGEID from the debt view.
                    if (gelenDegiskenler.BolgeId != 0)
                        sql +=  "  AND V.SBTBOLGEID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BolgeId);

                    // Each bound is independent, and 0 leaves that side open. VadeYili 2020 with
                    // VadeYili2 0 gives only VADEYILI>=2020, while both set to 2020 pins the year.
                    // The TaksitNo pair works the same way.
                    if (gelenDegiskenler.VadeYili != 0)
                        sql +=  "  AND V.VADEYILI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili);
                    if (gelenDegiskenler.VadeYili2 != 0)
                        sql +=  "  AND V.VADEYILI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2);
                    if (gelenDegiskenler.TaksitNo != 0)
                        sql +=  "  AND V.TAKSITNO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TaksitNo);
                    if (gelenDegiskenler.TaksitNo2 != 0)
                        sql +=  "  AND V.TAKSITNO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TaksitNo2);

                    // Date bounds apply whenever they are not null, each side on its own.
                    if (gelenDegiskenler.BslVadeTarihi != null)
                        sql +=  "  AND V.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi);

                    if (gelenDegiskenler.BtsVadeTarihi != null)
                        sql +=  "  AND V.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi);

                    if (gelenDegiskenler.BslTahakkukTarihi != null)
                        sql +=  "  AND V.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi);

                    if (gelenDegiskenler.BtsTahakkukTarihi != null)
                        sql +=  "  AND V.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi);

                    // The registrant code range on S.KODU follows the same rule: 0 leaves a side
                    // open.
                    if (gelenDegiskenler.SicilKodu1 != 0)
                        sql +=  "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                    if (gelenDegiskenler.SicilKodu2 != 0)
                        sql +=  "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                    if (gelenDegiskenler.VergiNo != 0)
                        sql +=  "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                    // Name filters match substrings. SqlMetin doubles quotes, but any % or _ in
                    // the input still acts as a LIKE wildcard.
                    if (gelenDegiskenler.Adi.Length != 0)
                        sql +=  "  AND S.ADI LIKE '%" + SqlMetin(gelenDegiskenler.Adi) + "%'";

                    if (gelenDegiskenler.Soyadi.Length != 0)
                        sql +=  "  AND S.SOYADI LIKE '%" + SqlMetin(gelenDegiskenler.Soyadi) + "%'";

                    if (gelenDegiskenler.Yetkilisi.Length != 0)
                        sql +=  "  AND S.YETKILISI LIKE '%" + SqlMetin(gelenDegiskenler.Yetkilisi) + "%'";

                    if (gelenDegiskenler.AnaAdi.Length != 0)
                        sql +=  "  AND S.ANAADI LIKE '%" + SqlMetin(gelenDegiskenler.AnaAdi) + "%'";

                    if (gelenDegiskenler.BabaAdi.Length != 0)
                        sql +=  "  AND S.BABAADI LIKE '%" + SqlMetin(gelenDegiskenler.BabaAdi) + "%'";

                    // The two file-number bounds are separate subqueries. A registrant passes if
                    // it owns some file number >= DosyaNo1 and some, possibly different, file
                    // number <= DosyaNo2. With files 5 and 50 and a range of 10 to 20, file 50
                    // meets the first bound and file 5 the second.
                    if (gelenDegiskenler.DosyaNo1 != 0)
                        sql +=  "  AND V.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";

                    if (gelenDegiskenler.DosyaNo2 != 0)
                        sql +=  "  AND V.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                    // SqlListe turns BeyanTipleri into an IN list, e.g. "1, 3" becomes IN(1,3).
                    if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                    {
                        sql +=  " AND V.BEYANTIPI IN(" + SqlListe(gelenDegiskenler.BeyanTipleri) + ")";
                    }
                    // The GROUP BY must list every non-aggregated select column in the same form,
                    // including the address expression that depends on AdresTuru and is appended
                    // next.
                    sql +=  " GROUP BY V.BVKSICILID,V.SICILKODU,S.TCKIMLIKNO,S.ADI||' '||S.SOYADI,S.ID,";

                    if (gelenDegiskenler.AdresTuru == 1)
                        sql +=  " DECODE(S.YAZISMAADRESI,1,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID),2,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID2),3,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID3),4,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID4),5,S.ILDISIADRESI,6,S.DUZADRES)";

                    if (gelenDegiskenler.AdresTuru == 2)
                        sql +=  "  FN_NUMADRES(V.NUMBAGIMSIZBOLUMID),V.NUMBAGIMSIZBOLUMID ";

                    // Header rows are ordered by full name.
                    sql +=  " ORDER BY S.ADI||' '||S.SOYADI ";

                    // Both branches name their header table BVKTEBLIGATBASLIK and their detail
                    // table BVKTEBLIGATDETAY, so either result can be read by the same names.
                    DataTable dtBorc = VtIslem.ExecuteReader(sql);
                    dtBorc.TableName = "BVKTEBLIGATBASLIK";



                    // Detail query: one unaggregated row per debt line. BVKSICILID equals the
                    // header's SICILID, and NUMBAGIMSIZBOLUMID matches the header's unit under
                    // AdresTuru 2. TAKSITNO is rebuilt as year/instalment, e.g. VADEYILI 2021 and
                    // TAKSITNO 3 give "2021/3".
                    string sql2 = "SELECT S.ID AS BVKSICILID,V.NUMBAGIMSIZBOLUMID,V.VERGIADI, TO_CHAR(V.VADEYILI)||'/'||TO_CHAR(V.TAKSITNO) AS TAKSITNO,V.TAHAKKUKTARIHI,V.VADETARIHI,"
                        + " V.BORCTUTAR, FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(gelenDegiskenler.OdemeTarihi )) + " ) AS BORCGECIKME,";

                    // DOSYANO comes from FN_BOLUMTIPIDOSYANO, given the line's section type,
                    // declaration type, region and registrant.
                    sql2 += @" V.BORCTOPLAM,V.BVKTAHAKKUKDETAYID,V.TAHAKKUKNO, S.KODU AS SICILNO,V.BOLUMTIPI,V.BORCKDV, FN_BOLUMTIPIDOSYANO(V.BOLUMTIPI,V.BEYANTIPI,V.SBTBOLGEID,V.BVKSICILID) AS DOSYANO
                FROM V_BVKBORC V 
                LEFT JOIN BVKSICIL S ON V.BVKSICILID = S.ID
                LEFT JOIN V_NUMBAGIMSIZ N ON V.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID 
                
                
                WHERE S.ID>0 AND S.TEBLIGATGONDERILMEZ=0 ";



                    // The filters below mirror the header query clause for clause. A filter added
                    // to or removed from one query must be matched in the other. Otherwise detail
                    // rows can appear with no header, or header totals can include lines missing
                    // from the detail.
                    if (gelenDegiskenler.TebligatTekrari == 0)
                        sql2 +=  "  AND NOT  EXISTS (SELECT * FROM BVKTEBIHBARNAMEDETAY T LEFT JOIN BVKTEBIHBARNAMEBASLIK X ON T.BVKTEBIHBARNAMEBASLIKID=X.ID WHERE  V.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID AND T.IPTALDURUMU=0 AND X.TEBLIGDURUMU IN (0,1)) ";

                    if (gelenDegiskenler.AdresTuru == 2)
                        sql2 +=  "  AND V.NUMBAGIMSIZBOLUMID IS NOT NULL ";

                    if (gelenDegiskenler.MahalleID != 0)
                        sql2 +=  "  AND N.MAHALLEID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MahalleID);

                    if (gelenDegiskenler.SokakID != 0)
                        sql2 +=  "  AND N.CSBMID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SokakID);

                    if (gelenDegiskenler.BolgeId != 0)
                        sql2 +=  "  AND V.SBTBOLGEID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BolgeId);


                    if (gelenDegiskenler.VadeYili != 0)
                        sql2 +=  "  AND V.VADEYILI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili);
                    if (gelenDegiskenler.VadeYili2 != 0)
                        sql2 +=  "  AND V.VADEYILI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2);
                    if (gelenDegiskenler.TaksitNo != 0)
                        sql2 +=  "  AND V.TAKSITNO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TaksitNo);
                    if (gelenDegiskenler.TaksitNo2 != 0)
                        sql2 +=  "  AND V.TAKSITNO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TaksitNo2);

                    if (gelenDegiskenler.BslVadeTarihi != null)
                        sql2 +=  "  AND V.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi);

                    if (gelenDegiskenler.BtsVadeTarihi != null)
                        sql2 +=  "  AND V.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi);

                    if (gelenDegiskenler.BslTahakkukTarihi != null)
                        sql2 +=  "  AND V.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi);

                    if (gelenDegiskenler.BtsTahakkukTarihi != null)
                        sql2 +=  "  AND V.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi);
                    
                    if (gelenDegiskenler.SicilKodu1 != 0)
                        sql2 +=  "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                    if (gelenDegiskenler.SicilKodu2 != 0)
                        sql2 +=  "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                    if (gelenDegiskenler.VergiNo != 0)
                        sql2 +=  "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                    if (gelenDegiskenler.Adi.Length != 0)
                        sql2 +=  "  AND S.ADI LIKE '%" + SqlMetin(gelenDegiskenler.Adi) + "%'";

                    if (gelenDegiskenler.Soyadi.Length != 0)
                        sql2 +=  "  AND S.SOYADI LIKE '%" + SqlMetin(gelenDegiskenler.Soyadi) + "%'";

                    if (gelenDegiskenler.Yetkilisi.Length != 0)
                        sql2 +=  "  AND S.YETKILISI LIKE '%" + SqlMetin(gelenDegiskenler.Yetkilisi) + "%'";

                    if (gelenDegiskenler.AnaAdi.Length != 0)
                        sql2 +=  "  AND S.ANAADI LIKE '%" + SqlMetin(gelenDegiskenler.AnaAdi) + "%'";

                    if (gelenDegiskenler.BabaAdi.Length != 0)
                        sql2 +=  "  AND S.BABAADI LIKE '%" + SqlMetin(gelenDegiskenler.BabaAdi) + "%'";

                    // BeyanTipleri comes before the file-number filters here, unlike in the header
                    // query. AND clauses do not depend on order, so the result is the same.
                    if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                    {
                        sql2 +=  " AND V.BEYANTIPI IN(" + SqlListe(gelenDegiskenler.BeyanTipleri) + ")";
                    }
                    if (gelenDegiskenler.DosyaNo1 != 0)
                        sql2 +=  "  AND V.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";

                    if (gelenDegiskenler.DosyaNo2 != 0)
                        sql2 +=  "  AND V.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                    // Detail rows are ordered by declaration, due date and instalment, not by
                    // registrant. Detail rows are tied to headers by BVKSICILID, not by row order.
                    sql2 +=  " ORDER BY V.BEYANTIPI, V.BVKBEYANID, V.VADETARIHI, V.TAKSITNO ";

                    // The detail table is read by its own query and is not derived from the header
                    // table.
                    DataTable dtDetay = VtIslem.ExecuteReader(sql2);
                    dtDetay.TableName = "BVKTEBLIGATDETAY";

                    // The header is added first and the detail second, so Tables[0] is the header
                    // and Tables[1] the detail.
                    ds.Tables.Add(dtBorc);
                    ds.Tables.Add(dtDetay);
                }
                // Branch 2 lists notices already issued: only non-cancelled headers and details,
                // and only headers whose TEBLIGDURUMU is not 2. The location, due-year, instalment
                // and accrual-date criteria play no part here. Document date, drafting date,
                // notice number and year are used instead.
                if (gelenDegiskenler.TebligatDurumu == 2)
                {
                    // Comma joins chain each notice detail through BVKTAHAKKUKDETAY and
                    // BVKTAHAKKUKBASLIK to BVKBEYAN, so that BEYAN.BEYANTIPI can be filtered.
                    // Amounts are summed from values stored on the notice details. Unlike branch
                    // 1, nothing is recomputed, and OdemeTarihi is not used.
                    string sql1 = @"SELECT B.ID,B.TEBLIGATNO,S.KODU AS SICILKODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI AS ADISOYAD,
                    B.YILI,GONDERILDIGIADRES AS ADRES,TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN,SUM( D.BORCTUTAR) AS BORCTUTAR, 
                    SUM(D.BORCKDV) AS BORCKDV , SUM(D.BORCTOPLAM) AS BORCTOPLAM,SUM(D.BORCGECIKME) AS GECIKME
            FROM BVKTEBIHBARNAMEBASLIK B,BVKTEBIHBARNAMEDETAY D,BVKSICIL S,BVKBEYAN BEYAN,BVKTAHAKKUKBASLIK TB,  BVKTAHAKKUKDETAY TD
            WHERE B.ID=D.BVKTEBIHBARNAMEBASLIKID AND B.BVKSICILID=S.ID AND BEYAN.BVKSICILID = S.ID AND TB.BVKBEYANID = BEYAN.ID   
            AND TD.BVKTAHAKKUKBASLIKID = TB.ID   AND D.BVKTAHAKKUKDETAYID=TD.ID  AND B.IPTALDURUMU = 0 AND D.IPTALDURUMU=0
            AND B.TEBLIGDURUMU!=2";

                    if (gelenDegiskenler.SicilKodu1 != 0)
                        sql1 +=  "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                    if (gelenDegiskenler.SicilKodu2 != 0)
                        sql1 +=  "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                    if (gelenDegiskenler.VergiNo != 0)
                        sql1 +=  "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                    // The region is read from the notice header's SBTBOLGEID rather than from the
                    // debt view as in branch 1.
                    if (gelenDegiskenler.BolgeId != 0)
                        sql1 +=  "  AND B.SBTBOLGEID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BolgeId);

                    if (gelenDegiskenler.Adi.Length != 0)
                        sql1 +=  "  AND S.ADI LIKE '%" + SqlMetin(gelenDegiskenler.Adi) + "%'";

                    if (gelenDegiskenler.Soyadi.Length != 0)
                        sql1 +=  "  AND S.SOYADI LIKE '%" + SqlMetin(gelenDegiskenler.Soyadi) + "%'";

                    if (gelenDegiskenler.Yetkilisi.Length != 0)
                        sql1 +=  "  AND S.YETKILISI LIKE '%" + SqlMetin(gelenDegiskenler.Yetkilisi) + "%'";

                    if (gelenDegiskenler.AnaAdi.Length != 0)
                        sql1 +=  "  AND S.ANAADI LIKE '%" + SqlMetin(gelenDegiskenler.AnaAdi) + "%'";

                    if (gelenDegiskenler.BabaAdi.Length != 0)
                        sql1 +=  "  AND S.BABAADI LIKE '%" + SqlMetin(gelenDegiskenler.BabaAdi) + "%'";

                    // Document-date and drafting-date ranges apply when not null, each side on its
                    // own.
                    if (gelenDegiskenler.BslBelgeTarihi != null)
                        sql1 +=  "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);

                    if (gelenDegiskenler.BtsBelgeTarihi != null)
                        sql1 +=  "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);

                    if (gelenDegiskenler.BslTebligatDuzenlemeTarihi != null)
                        sql1 +=  "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);

                    if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi != null)
                        sql1 +=  "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);

                    // BelgeNo matches the notice number exactly, and BelgeYili matches its year
                    // exactly.
                    if (gelenDegiskenler.BelgeNo != 0)
                        sql1 +=  "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);

                    if (gelenDegiskenler.BelgeYili != 0)
                        sql1 +=  "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                    if (gelenDegiskenler.DosyaNo1 != 0)
                        sql1 +=  "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";

                    if (gelenDegiskenler.DosyaNo2 != 0)
                        sql1 +=  "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                    if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                    {
                        sql1 +=  " AND BEYAN.BEYANTIPI IN(" + SqlListe(gelenDegiskenler.BeyanTipleri) + ")";
                    }
                    // One header row per notice header B.ID; the other grouped columns are carried
                    // along with it.
                    sql1 +=  " GROUP BY B.ID,B.TEBLIGATNO,S.KODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI, B.YILI,GONDERILDIGIADRES,TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN";
                    // Sorted by registrant code, then identity number, tax number, name, year and
                    // sent-to address.
                    sql1 +=  "  ORDER BY S.KODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI, B.YILI,GONDERILDIGIADRES";

                    DataTable dtBaslik = VtIslem.ExecuteReader(sql1);
                    dtBaslik.TableName = "BVKTEBLIGATBASLIK";

                    // Detail rows carry both B.ID and D.BVKTEBIHBARNAMEBASLIKID, and either links
                    // them to the header's ID. GECIKME is the stored BORCGECIKME. DOSYANO comes
                    // from FN_THKDETAYIDDOSYANO for the accrual detail.
                    string sql2 = @" SELECT B.ID,D.BVKTEBIHBARNAMEBASLIKID,D.ACIKLAMA AS VERGIADI,D.TAHAKKUKTARIHI,D.VADETARIHI,D.YILTAKSIT AS TAKSITNO,D.TAHAKKUKNO,
                    D.BORCTUTAR, D.BORCKDV, D.BORCTOPLAM,D.BORCGECIKME AS GECIKME,FN_THKDETAYIDDOSYANO(D.BVKTAHAKKUKDETAYID) AS DOSYANO 
                FROM BVKTEBIHBARNAMEBASLIK B,BVKTEBIHBARNAMEDETAY D,BVKSICIL S,BVKBEYAN BEYAN,BVKTAHAKKUKBASLIK TB,  BVKTAHAKKUKDETAY TD
                WHERE B.ID=D.BVKTEBIHBARNAMEBASLIKID AND B.BVKSICILID=S.ID AND TB.BVKBEYANID = BEYAN.ID   AND TD.BVKTAHAKKUKBASLIKID = TB.ID   
                AND D.BVKTAHAKKUKDETAYID=TD.ID  AND B.IPTALDURUMU = 0 AND D.IPTALDURUMU=0
                AND B.TEBLIGDURUMU!=2";

                    // Repeats this branch's header filters so that only details of the listed
                    // notices are returned.
                    if (gelenDegiskenler.SicilKodu1 != 0)
                        sql2 +=  "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                    if (gelenDegiskenler.SicilKodu2 != 0)
                        sql2 +=  "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                    if (gelenDegiskenler.VergiNo != 0)
                        sql2 +=  "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                    if (gelenDegiskenler.BolgeId != 0)
                        sql2 +=  "  AND B.SBTBOLGEID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BolgeId);

                    if (gelenDegiskenler.Adi.Length != 0)
                        sql2 +=  "  AND S.ADI LIKE '%" + SqlMetin(gelenDegiskenler.Adi) + "%'";

                    if (gelenDegiskenler.Soyadi.Length != 0)
                        sql2 +=  "  AND S.SOYADI LIKE '%" + SqlMetin(gelenDegiskenler.Soyadi) + "%'";

                    if (gelenDegiskenler.Yetkilisi.Length != 0)
                        sql2 +=  "  AND S.YETKILISI LIKE '%" + SqlMetin(gelenDegiskenler.Yetkilisi) + "%'";

                    if (gelenDegiskenler.AnaAdi.Length != 0)
                        sql2 +=  "  AND S.ANAADI LIKE '%" + SqlMetin(gelenDegiskenler.AnaAdi) + "%'";

                    if (gelenDegiskenler.BabaAdi.Length != 0)
                        sql2 +=  "  AND S.BABAADI LIKE '%" + SqlMetin(gelenDegiskenler.BabaAdi) + "%'";

                    if (gelenDegiskenler.BslBelgeTarihi != null)
                        sql2 +=  "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);

                    if (gelenDegiskenler.BtsBelgeTarihi != null)
                        sql2 +=  "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);

                    if (gelenDegiskenler.BslTebligatDuzenlemeTarihi != null)
                        sql2 +=  "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);

                    if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi != null)
                        sql2 +=  "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);

                    if (gelenDegiskenler.BelgeNo != 0)
                        sql2 +=  "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);

                    if (gelenDegiskenler.BelgeYili != 0)
                        sql2 +=  "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                    if (gelenDegiskenler.DosyaNo1 != 0)
                        sql2 +=  "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";

                    if (gelenDegiskenler.DosyaNo2 != 0)
                        sql2 +=  "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                    if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                    {
                        sql2 +=  " AND BEYAN.BEYANTIPI IN(" + SqlListe(gelenDegiskenler.BeyanTipleri) + ")";
                    }
                    // This query has no ORDER BY, so detail rows come in whatever order the
                    // database returns them.
                    DataTable dtDetay = VtIslem.ExecuteReader(sql2);
                    dtDetay.TableName = "BVKTEBLIGATDETAY";

                    ds.Tables.Add(dtBaslik);
                    ds.Tables.Add(dtDetay);

                }
                return ds;
            }

            /// <summary>
            /// Prepares free text for use inside a quoted SQL literal. ObjeDonustur.KentString
            /// converts the value to a string, and a null result becomes empty. Each single quote
            /// is then doubled, so O'Neil becomes O''Neil and stays inside the literal.
            /// </summary>
            private static string SqlMetin(object deger)
            {
                return (ObjeDonustur.KentString(deger) ?? "").Replace("'", "''");
            }

            /// <summary>
            /// Produces the body of an SQL IN list from comma-separated text. Split is called on
            /// liste directly, so callers check IsNullOrEmpty before calling.
            /// </summary>
            private static string SqlListe(string liste)
            {
                List<string> parcalar = new List<string>();
                foreach (string parca in liste.Split(','))
                {
                    // Each piece is trimmed, so spaces around the commas do not matter.
                    string deger = parca.Trim();
                    decimal sayi;
                    // A piece that parses as a decimal under the invariant culture is written back
                    // as a canonical number. A leading sign and a decimal point are allowed, but
                    // exponents and thousands separators are not. For example, "-2.50" stays -2.50
                    // and "007" becomes 7.
                    if (decimal.TryParse(deger, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out sayi))
                    {
                        parcalar.Add(sayi.ToString(CultureInfo.InvariantCulture));
                        continue;
                    }
                    // Any other piece is treated as text. One pair of surrounding quotes is
                    // removed and doubled quotes inside are undoubled, so 'A' and A give the same
                    // result.
                    if (deger.Length >= 2 && deger.StartsWith("'") && deger.EndsWith("'"))
                        deger = deger.Substring(1, deger.Length - 2).Replace("''", "'");
                    // The text is quoted again with its quotes doubled, so 'O''K' becomes O'K and
                    // then 'O''K' once more. An empty piece, as in "1,,2", becomes ''.
                    parcalar.Add("'" + deger.Replace("'", "''") + "'");
                }
                // For example, "1, 2,'K'" yields 1,2,'K'.
                return string.Join(",", parcalar);
            }
        }
    }
