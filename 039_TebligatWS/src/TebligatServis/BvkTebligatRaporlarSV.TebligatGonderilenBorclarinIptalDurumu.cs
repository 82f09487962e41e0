/*
 * Produces one report of debts on sent notices, with each debt's payment and cancellation state,
 * for a single request. After the request check, the method turns pType's filters into a shared
 * string of WHERE fragments. It then picks one of sixteen Oracle statements by notice kind and
 * report shape and pastes those fragments into it. The grouped shapes also join receipt sums built
 * by MakbuzToplami and get label filters appended after their WITH block. The finished text goes
 * once to VtIslem.ExecuteReader, and the table that comes back is the only content of the returned
 * RaporType.
 */
using System;
using Tebligat.Lib.CInterface;
using System.Text.RegularExpressions;
using Kent.Common;
using BelmeRo.Lib.Vt;
using System.Data;
using Oracle.DataAccess.Client;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;



namespace Tebligat.WS.TebligatServis


{
    public partial class BvkTebligatRaporlarSV:IBvkTebligatRaporlarSV
    {
        /// <summary>
        /// Builds one Oracle statement from the filters in pType, runs it, and returns the rows as
        /// the single table RAPOR inside a new RaporType.
        /// </summary>
        public RaporType TebligatGonderilenBorclarinIptalDurumu(RaporType pType)
        {
            // The request check runs before any SQL text is assembled from pType.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only this object's Data is filled, with one table. None of pType's filter values are
            // copied into it.
            RaporType vDonecekSonuclar = new RaporType();

            // vSqlEkle collects WHERE fragments that each begin with " AND ", so it can be pasted
            // after the last fixed condition of any of the statements below. All sixteen
            // statements share it.
            string vSqlEkle = "";
            // Holds the complete statement that is run. It stays empty when no report branch
            // matches.
            string vSqlKolon = "";

            // The taxpayer code and year bounds are inclusive, and each side is optional. A value
            // of 0 or below means there is no bound on that side.
            if (pType.BslSicilKodu > 0) vSqlEkle = vSqlEkle + " AND TD.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            // If BslSicilKodu is greater than BtsSicilKodu, no code meets both bounds and the
            // report is empty. The bounds test TD.SICILKODU from the accrual view, while the code
            // shown in the output comes from the header's B.SICILKODU.
            if (pType.BtsSicilKodu > 0) vSqlEkle = vSqlEkle + " AND TD.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            // This is a contains-match on the name. Quotes are doubled so a name with an
            // apostrophe stays inside the literal, but % and _ in the input still act as LIKE
            // wildcards. Length is read directly, so SicilAdi and SicilSoyadi must not be null. An
            // empty string adds no filter.
            if (pType.SicilAdi.Length > 0) vSqlEkle = vSqlEkle + " AND B.ADI LIKE '%" + pType.SicilAdi.Replace("'", "''") + "%'";
            // The two name filters are joined with AND, so a row must contain both texts. They
            // test the header's B.ADI and B.SOYADI, which are the same columns the report shows.
            if (pType.SicilSoyadi.Length > 0) vSqlEkle = vSqlEkle + " AND B.SOYADI LIKE '%" + pType.SicilSoyadi.Replace("'", "''") + "%'";
            // The year bounds test the header's B.YILI. That column is also the first ORDER BY key
            // and, in the department report, the grouping year.
            if (pType.BslBelgeYili > 0) vSqlEkle = vSqlEkle + " AND B.YILI>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeYili);
            if (pType.BtsBelgeYili > 0) vSqlEkle = vSqlEkle + " AND B.YILI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeYili);
            // A date bound is added only when KentIsDate accepts the value, and it is inclusive.
            // The Tebligat pair filters on the notice's BELGETARIHI, and the Teblig pair filters
            // on TEBLIGTARIHI.
            if (ObjeDonustur.KentIsDate(pType.BslTebligatTarihi)) vSqlEkle = vSqlEkle + " AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslTebligatTarihi);
            // These bounds only choose which notices appear. Each statement sets its receipt
            // window from each notice's own BELGETARIHI, so narrowing BELGETARIHI here does not
            // change which receipts are counted for a notice that stays in.
            if (ObjeDonustur.KentIsDate(pType.BtsTebligatTarihi)) vSqlEkle = vSqlEkle + " AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsTebligatTarihi);
            // Any bound on TEBLIGTARIHI drops notices where that column is null, because a
            // comparison with null is never true in Oracle. Setting either Teblig bound therefore
            // keeps only notices that have a TEBLIGTARIHI.
            if (ObjeDonustur.KentIsDate(pType.BslTebligTarihi)) vSqlEkle = vSqlEkle + " AND B.TEBLIGTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslTebligTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsTebligTarihi)) vSqlEkle = vSqlEkle + " AND B.TEBLIGTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsTebligTarihi);
            // BolumTipi and BeyanTipi go straight into IN (...), after every character except
            // digits, commas and spaces is stripped. Examples: "1, 3" stays "1, 3", "1;3" becomes
            // "13", and "-2" becomes "2". Both filters are always added, so an empty value leaves
            // "IN ()", which Oracle rejects. At least one code must arrive for each.
            vSqlEkle = vSqlEkle + " AND TD.BOLUMTIPI IN (" + Regex.Replace(Convert.ToString(pType.BolumTipi), "[^0-9, ]", "") + ")";
            // Worked example: BolumTipi "1,3" yields " AND TD.BOLUMTIPI IN (1,3)". Commas survive
            // the cleaning, so "1,,3" or "1," still leaves an empty element, and Oracle rejects
            // the statement. Both filters test TD, so only detail lines with a matching accrual
            // row can pass.
            vSqlEkle = vSqlEkle + " AND TD.BEYANTIPI IN (" + Regex.Replace(Convert.ToString(pType.BeyanTipi), "[^0-9, ]", "") + ")";





            // Value 1 keeps notices that have a TEBLIGTARIHI, and value 2 keeps those without one.
            // Any other value keeps both.
            if (pType.TebligDurumu == 1) vSqlEkle += " AND B.TEBLIGTARIHI IS NOT NULL";
            // Value 2 together with any Teblig date bound returns no rows. Those bounds need a
            // non-null TEBLIGTARIHI, and this condition needs it null.
            if (pType.TebligDurumu == 2) vSqlEkle += " AND B.TEBLIGTARIHI IS NULL";


            // Only the per-row report puts the payment and cancellation filters into vSqlEkle, as
            // plain column arithmetic inside the WHERE. The grouped reports filter on their
            // computed labels after aggregation instead. These conditions repeat the tests in the
            // BORCDURUM and IPTALDURUM CASE expressions, so a change to one needs the same change
            // in the other. Values other than 2, 3 and 4 add no filter.
            if (pType.RaporTipi == 1)
            {
                // The remaining amount is BORCTUTAR minus the joined receipt TOPLAM, with nulls as
                // 0. Band 2 is remaining <= 0. Band 3 is strictly between 0 and the debt, for
                // example a debt of 100 with 40 paid leaves 60. Band 4 is remaining >= debt,
                // meaning nothing, or a negative amount, was joined.
                if (pType.OdemeDurumu == 2) vSqlEkle += " AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <=0";
                // Band 3 needs a positive debt, because for a debt of 0 the test 0 < remaining < 0
                // cannot hold. Here V is the per-row receipt view, so each joined receipt row is
                // judged on its own.
                if (pType.OdemeDurumu == 3) vSqlEkle += " AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >0 AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <NVL(D.BORCTUTAR,0)";
                // With a positive debt, remaining >= debt holds only when the joined TOPLAM is 0
                // or less. Example: a debt of 100 with no receipt gets 0 from NVL, leaves 100, and
                // 100 >= 100 passes.
                if (pType.OdemeDurumu == 4) vSqlEkle += " AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >= NVL(D.BORCTUTAR,0)";

                // These are the same three bands on TOPLAM minus IPTALTOPLAM, with nulls as 0. For
                // example, a total of 200 with 50 cancelled leaves 150 and falls in band 3.
                // BVKTAHAKKUKTECILBASLIKID is not tested here, so restructured lines are not
                // separated from the plain ones.
                if (pType.IptalDurumu == 2) vSqlEkle += " AND NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) <=0";
                // The fixed WHERE keeps only TD.TOPLAM > 0, so the three bands cover every row,
                // and band 4 is exactly the set of rows the CASE sends to its ELSE label 'İPTAL
                // EDİLMEMİŞ'. Example: a TOPLAM of 200 with IPTALTOPLAM 200 leaves 0 and falls in
                // band 2.
                if (pType.IptalDurumu == 3) vSqlEkle += " AND NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) >0 AND NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) <NVL(TD.TOPLAM,0)";
                // Band 4 holds when IPTALTOPLAM is 0 or less. Example: a TOPLAM of 200 with
                // IPTALTOPLAM null gives 200 - 0 = 200, and 200 >= 200 passes.
                if (pType.IptalDurumu == 4) vSqlEkle += " AND NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) >= NVL(TD.TOPLAM,0)";

            }




            // TebligatTipi chooses the detail and header table pair: 1 BVKTEBIHBARNAME, 2
            // BVKTEBODEME, 3 BVKTEBHACIZ, 4 BVKTEBODEMEYECAGRI, each as ...DETAY D and ...BASLIK
            // B. The sixteen statements below differ only in those table names and in the report
            // shape, so a column, label or join change has to be copied into every branch. A
            // TebligatTipi or RaporTipi outside 1 to 4 leaves vSqlKolon as "", and that empty text
            // is what reaches ExecuteReader.
            switch (pType.TebligatTipi)
            {
                // All sixteen statements use the aliases D, B, TD and V, and vSqlEkle refers to
                // them by those names. Renaming an alias in one statement breaks every pasted
                // filter that uses it there. In the per-row shape V is the receipt view, and in
                // the grouped shapes V is the MakbuzToplami subquery. Both expose a TOPLAM column,
                // so the CASE text reads the same in both.
                case 1:
                    // RaporTipi sets the shape of the report. 1 gives one row per detail line with
                    // the tax code and name. 2 groups by notice and department. 3 groups by year
                    // and department, with no taxpayer columns. 4 groups by notice, with its
                    // departments summed together.
                    switch (pType.RaporTipi)
                    {
                        // The IPTALDURUM CASE takes the first match, and the restructured labels
                        // (BVKTAHAKKUKTECILBASLIKID > 0) are tested before the plain ones, so
                        // reordering the WHEN lines changes the results. Example: TOPLAM 200 and
                        // IPTALTOPLAM 50 leave 150, which is between 0 and 200. That gives 'KISMEN
                        // İPTAL-YAPILANDIRILMIŞ' when the id is positive and 'KISMEN İPTAL' when
                        // it is null or 0. A BORCTUTAR of 0 leaves 0, so it reads 'TAMAMI
                        // ÖDENMİŞ'. DECODE names BOLUMTIPI codes 1 to 10, and any other code comes
                        // out null.
                        case 1://TEBLİGAT BAZINDA
                            // The receipt view is joined on the accrual detail id, so there is one
                            // output row for each detail line and each matching receipt line. Each
                            // such row compares the full BORCTUTAR with that one receipt's TOPLAM.
                            // Only receipts dated on or after the notice's BELGETARIHI are joined,
                            // so money collected before the notice counts as unpaid here. Example:
                            // a debt of 100 with receipts of 30 and 70 after the notice gives two
                            // rows, with remaining 70 and 30, and both read 'KISMEN ÖDENMİŞ'.
                            vSqlKolon = @"SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI, V.VERGIKODU,V.VERGIADI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        NVL(TD.IPTALTUTAR,0) AS IPTALTUTAR,NVL(TD.IPTALKDV,0) AS IPTALKDV,NVL(TD.IPTALTOPLAM,0) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >0 AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <NVL(D.BORCTUTAR,0) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >= NVL(D.BORCTUTAR,0) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN NVL(TD.TOPLAM,0) -NVL(TD.IPTALTOPLAM,0) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) >0 AND NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) <NVL(TD.TOPLAM,0) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) >0 AND NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) <NVL(TD.TOPLAM,0) THEN 'KISMEN İPTAL'

                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBIHBARNAMEDETAY D
                                        LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON B.ID=D.BVKTEBIHBARNAMEBASLIKID
                                        LEFT JOIN V_BVKTAHSILATMAKBUZDETAY V ON D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND V.MAKBUZTARIHI>=B.BELGETARIHI
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        ORDER BY B.YILI,B.TEBLIGATNO";
                            // Nothing is appended after this statement. Its payment and
                            // cancellation filters already sit inside vSqlEkle, ahead of the ORDER
                            // BY.
                            break;

                        // The group key has no B.ID, so lines are merged by the listed header
                        // values. Two headers that share the year, notice number, taxpayer fields
                        // and both dates become one row for each department and restructuring id.
                        case 2://GENEL RAPOR
                            // Here the labels are computed from the group's sums, not per line. A
                            // notice and department whose lines owe 100 and 50 and collected 100
                            // in total reads 'KISMEN ÖDENMİŞ' (150 - 100 = 50), even if one of its
                            // lines is settled. BVKTAHAKKUKTECILBASLIKID is in the GROUP BY
                            // because the CASE reads it without an aggregate. As a result,
                            // restructured and non-restructured lines of the same notice and
                            // department come out as separate rows. WHERE T.TEBLIGATNO>0 gives the
                            // appended " AND" filters a condition to follow, and it also drops
                            // groups whose notice number is null or not positive.
                            vSqlKolon = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(TD.IPTALTUTAR,0)) AS IPTALTUTAR,SUM(NVL(TD.IPTALKDV,0)) AS IPTALKDV,SUM(NVL(TD.IPTALTOPLAM,0)) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) THEN 'KISMEN İPTAL'
                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBIHBARNAMEDETAY D
                                        LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON B.ID=D.BVKTEBIHBARNAMEBASLIKID
                                        " + MakbuzToplami("BVKTEBIHBARNAME") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO ) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T
                                        
                                        WHERE T.TEBLIGATNO>0";

                            // The grouped reports filter on the CASE labels as text. Each literal
                            // must match the CASE output exactly, including the Turkish İ and Ö,
                            // or the query returns no rows for that choice. The filter sits
                            // outside the WITH block because a select-list alias cannot be used in
                            // the WHERE of the same query. The sum-based labels cannot be tested
                            // before grouping either, which is why these filters are not in
                            // vSqlEkle.
                            if (pType.OdemeDurumu == 2) vSqlKolon += " AND BORCDURUM='TAMAMI ÖDENMİŞ'";
                            // The payment and cancellation filters combine with AND. Example:
                            // OdemeDurumu 3 with IptalDurumu 4 keeps only groups labelled both
                            // 'KISMEN ÖDENMİŞ' and 'İPTAL EDİLMEMİŞ'.
                            if (pType.OdemeDurumu == 3) vSqlKolon += " AND BORCDURUM='KISMEN ÖDENMİŞ'";
                            // For a positive debt sum, 'ÖDENMEMİŞ' needs the group's receipt sum
                            // to be 0 or less. Example: lines owing 100 and 50 with no receipts
                            // give 150 >= 150, so value 4 keeps the group.
                            if (pType.OdemeDurumu == 4) vSqlKolon += " AND BORCDURUM='ÖDENMEMİŞ'";

                            // Values 2 and 3 accept both the plain label and its restructured
                            // variant. Value 4 accepts only 'İPTAL EDİLMEMİŞ'.
                            if (pType.IptalDurumu == 2) vSqlKolon += " AND (IPTALDURUM='TAMAMI İPTAL' OR IPTALDURUM='TAMAMI İPTAL-YAPILANDIRILMIŞ')";
                            // Example: a group TOPLAM sum of 300 with an IPTALTOPLAM sum of 100
                            // leaves 200, which is between 0 and 300. The label is then one of the
                            // two KISMEN forms, depending on the group's restructuring id, and
                            // value 3 keeps it either way.
                            if (pType.IptalDurumu == 3) vSqlKolon += " AND (IPTALDURUM='KISMEN İPTAL' OR IPTALDURUM='KISMEN İPTAL-YAPILANDIRILMIŞ')";
                            // TD.TOPLAM > 0 is tested per line before grouping, so every group's
                            // TOPLAM sum is positive. The ELSE label is therefore reached only
                            // when the group's IPTALTOPLAM sum is 0 or less.
                            if (pType.IptalDurumu == 4) vSqlKolon += " AND IPTALDURUM='İPTAL EDİLMEMİŞ'";

                            break;

                        // Grouping uses the TD.BOLUMTIPI code, not its DECODE label, so each code
                        // outside 1 to 10 forms its own row with a null BOLUMTIPI. The taxpayer
                        // and name filters in vSqlEkle still narrow these sums, even though no
                        // taxpayer column is shown.
                        case 3://BİRİM BAZINDA
                            // These are year and department totals. A department's year can read
                            // 'KISMEN ÖDENMİŞ' while it mixes fully paid and unpaid notices,
                            // because only the sums are compared. WHERE T.YILI>0 is the anchor for
                            // the appended filters, and it drops groups whose YILI is null or not
                            // positive.
                            vSqlKolon = @"WITH TABLO AS (SELECT B.YILI,DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(TD.IPTALTUTAR,0)) AS IPTALTUTAR,SUM(NVL(TD.IPTALKDV,0)) AS IPTALKDV,SUM(NVL(TD.IPTALTOPLAM,0)) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) THEN 'KISMEN İPTAL'
                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBIHBARNAMEDETAY D
                                        LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON B.ID = D.BVKTEBIHBARNAMEBASLIKID
                                        " + MakbuzToplami("BVKTEBIHBARNAME") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID = D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        GROUP BY B.YILI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,TD.BOLUMTIPI) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T
                                        
                                        WHERE T.YILI>0";

                            // Example for one year and department: lines owing 100, 200 and 300
                            // with receipt sums of 100, 200 and 300 give 600 - 600 = 0. That reads
                            // 'TAMAMI ÖDENMİŞ' and passes value 2.
                            if (pType.OdemeDurumu == 2) vSqlKolon += " AND BORCDURUM='TAMAMI ÖDENMİŞ'";
                            // Example: a department-year whose lines owe 400, with receipt sums
                            // totalling 150, leaves 250. That is between 0 and 400, so it reads
                            // 'KISMEN ÖDENMİŞ' and value 3 keeps it.
                            if (pType.OdemeDurumu == 3) vSqlKolon += " AND BORCDURUM='KISMEN ÖDENMİŞ'";
                            // A department-year passes value 4 only when the receipt sum over all
                            // its lines is 0 or less. One receipted line anywhere in the group
                            // moves it to one of the other two labels.
                            if (pType.OdemeDurumu == 4) vSqlKolon += " AND BORCDURUM='ÖDENMEMİŞ'";

                            if (pType.IptalDurumu == 2) vSqlKolon += " AND (IPTALDURUM='TAMAMI İPTAL' OR IPTALDURUM='TAMAMI İPTAL-YAPILANDIRILMIŞ')";
                            // GROUP BY on TD.BVKTAHAKKUKTECILBASLIKID splits a year and department
                            // by every distinct id value, not just into restructured and plain
                            // lines. Value 3 can therefore return several rows for one
                            // department-year.
                            if (pType.IptalDurumu == 3) vSqlKolon += " AND (IPTALDURUM='KISMEN İPTAL' OR IPTALDURUM='KISMEN İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 4) vSqlKolon += " AND IPTALDURUM='İPTAL EDİLMEMİŞ'";


                            break;

                        // Grouping by TD.BVKTAHAKKUKTECILBASLIKID still applies here. One notice
                        // gives one row for each distinct id among its lines, even though its
                        // departments are merged.
                        case 4://YILLIK BAZINDA
                            // These are per-notice totals with all departments summed together,
                            // since BOLUMTIPI is neither selected nor grouped. The department
                            // codes in vSqlEkle still restrict which lines go into each sum. WHERE
                            // T.TEBLIGATNO>0 is the anchor for the appended " AND" filters, and it
                            // drops groups with a null or non-positive notice number.
                            vSqlKolon = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        SUM(NVL(TD.IPTALTUTAR,0)) AS IPTALTUTAR,SUM(NVL(TD.IPTALKDV,0)) AS IPTALKDV,SUM(NVL(TD.IPTALTOPLAM,0)) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) THEN 'KISMEN İPTAL'
                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBIHBARNAMEDETAY D
                                        LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON B.ID=D.BVKTEBIHBARNAMEBASLIKID
                                        " + MakbuzToplami("BVKTEBIHBARNAME") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO ) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T
                                        
                                        WHERE T.TEBLIGATNO>0";

                            if (pType.OdemeDurumu == 2) vSqlKolon += " AND BORCDURUM='TAMAMI ÖDENMİŞ'";
                            // Example for one notice across departments: lines owing 80 and 20
                            // with receipt sums of 80 and 0 give 100 - 80 = 20. That is between 0
                            // and 100, so the notice reads 'KISMEN ÖDENMİŞ' and value 3 keeps it.
                            if (pType.OdemeDurumu == 3) vSqlKolon += " AND BORCDURUM='KISMEN ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 4) vSqlKolon += " AND BORCDURUM='ÖDENMEMİŞ'";

                            // A notice with a positive restructuring id on some lines and none on
                            // others comes out as two rows. Each row gets its own label, so value
                            // 2 can keep one and drop the other.
                            if (pType.IptalDurumu == 2) vSqlKolon += " AND (IPTALDURUM='TAMAMI İPTAL' OR IPTALDURUM='TAMAMI İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 3) vSqlKolon += " AND (IPTALDURUM='KISMEN İPTAL' OR IPTALDURUM='KISMEN İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 4) vSqlKolon += " AND IPTALDURUM='İPTAL EDİLMEMİŞ'";

                            break;
                    }

                    // C# does not let a switch section fall through, so each outer case ends with
                    // its own break after the inner switch.
                    break;

                // These are the same four report shapes as TebligatTipi 1, read from
                // BVKTEBODEMEDETAY and BVKTEBODEMEBASLIK.
                case 2:
                    // Only the table names change from the first branch. The label CASEs and the
                    // DECODE list are copied text, so a new department code must be added to the
                    // DECODE in every statement.
                    switch (pType.RaporTipi)
                    {
                        // This is the per-row query, with the same join, WHERE and label rules as
                        // the first branch.
                        case 1://TEBLİGAT BAZINDA
                            // B and TD are LEFT JOINed, but the WHERE tests B.IPTALDURUMU=0 and
                            // TD.TOPLAM>0, and neither is true for null. A detail line without a
                            // matching header or accrual row is therefore dropped.
                            vSqlKolon = @"SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI, V.VERGIKODU,V.VERGIADI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        NVL(TD.IPTALTUTAR,0) AS IPTALTUTAR,NVL(TD.IPTALKDV,0) AS IPTALKDV,NVL(TD.IPTALTOPLAM,0) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >0 AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <NVL(D.BORCTUTAR,0) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >= NVL(D.BORCTUTAR,0) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN NVL(TD.TOPLAM,0) -NVL(TD.IPTALTOPLAM,0) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) >0 AND NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) <NVL(TD.TOPLAM,0) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) >0 AND NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) <NVL(TD.TOPLAM,0) THEN 'KISMEN İPTAL'
                                       
                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBODEMEDETAY D
                                        LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=D.BVKTEBODEMEBASLIKID
                                        LEFT JOIN V_BVKTAHSILATMAKBUZDETAY V ON D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND V.MAKBUZTARIHI>=B.BELGETARIHI
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        ORDER BY B.YILI,B.TEBLIGATNO";
                            break;

                        // Each department code within a notice is its own group. A notice with
                        // EMLAK and SU lines that all share one restructuring id gives two rows,
                        // each with its own payment and cancellation label.
                        case 2://GENEL RAPOR
                            // MakbuzToplami("BVKTEBODEME") expands to a subquery over
                            // BVKTEBODEMEDETAY and BVKTEBODEMEBASLIK, joined on
                            // D2.BVKTEBODEMEBASLIKID. The prefix passed must name the same tables
                            // as this FROM. Otherwise ON V.DETAYID=D.ID matches ids from another
                            // kind's detail table.
                            vSqlKolon = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(TD.IPTALTUTAR,0)) AS IPTALTUTAR,SUM(NVL(TD.IPTALKDV,0)) AS IPTALKDV,SUM(NVL(TD.IPTALTOPLAM,0)) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) THEN 'KISMEN İPTAL'
                                        
                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBODEMEDETAY D
                                        LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=D.BVKTEBODEMEBASLIKID
                                        " + MakbuzToplami("BVKTEBODEME") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T
                                        
                                        WHERE T.TEBLIGATNO>0";

                            // Example: lines owing 100 and 50 with receipt sums of 120 and 30 give
                            // 150 - 150 = 0, so the group reads 'TAMAMI ÖDENMİŞ' and value 2 keeps
                            // it. An overpaid line can offset an underpaid one in the sum.
                            if (pType.OdemeDurumu == 2) vSqlKolon += " AND BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) vSqlKolon += " AND BORCDURUM='KISMEN ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 4) vSqlKolon += " AND BORCDURUM='ÖDENMEMİŞ'";

                            if (pType.IptalDurumu == 2) vSqlKolon += " AND (IPTALDURUM='TAMAMI İPTAL' OR IPTALDURUM='TAMAMI İPTAL-YAPILANDIRILMIŞ')";
                            // The extra spaces before OR lie outside the string literals and do
                            // not change the statement. Only the text inside the quotes must match
                            // the CASE output.
                            if (pType.IptalDurumu == 3) vSqlKolon += " AND (IPTALDURUM='KISMEN İPTAL'  OR IPTALDURUM='KISMEN İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 4) vSqlKolon += " AND IPTALDURUM='İPTAL EDİLMEMİŞ'";

                            break;

                        // The department report drops the taxpayer and notice columns. Its rows
                        // are keyed by year, department code and restructuring id.
                        case 3://BİRİM BAZINDA
                            // ORDER BY TD.BOLUMTIPI sorts by the numeric code, so rows follow the
                            // code order, not the alphabetical order of the labels.
                            vSqlKolon = @"WITH TABLO AS (SELECT B.YILI,DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(TD.IPTALTUTAR,0)) AS IPTALTUTAR,SUM(NVL(TD.IPTALKDV,0)) AS IPTALKDV,SUM(NVL(TD.IPTALTOPLAM,0)) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) THEN 'KISMEN İPTAL'
                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBODEMEDETAY D
                                        LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=D.BVKTEBODEMEBASLIKID
                                        " + MakbuzToplami("BVKTEBODEME") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        GROUP BY B.YILI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,TD.BOLUMTIPI) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T
                                        
                                        WHERE T.YILI>0";

                            // Example: a department-year whose lines owe 500 in total, with
                            // receipt sums totalling 0, gives 500 >= 500 and reads 'ÖDENMEMİŞ', so
                            // value 2 drops it.
                            if (pType.OdemeDurumu == 2) vSqlKolon += " AND BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) vSqlKolon += " AND BORCDURUM='KISMEN ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 4) vSqlKolon += " AND BORCDURUM='ÖDENMEMİŞ'";

                            if (pType.IptalDurumu == 2) vSqlKolon += " AND (IPTALDURUM='TAMAMI İPTAL' OR IPTALDURUM='TAMAMI İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 3) vSqlKolon += " AND (IPTALDURUM='KISMEN İPTAL' OR IPTALDURUM='KISMEN İPTAL-YAPILANDIRILMIŞ')";
                            // The ELSE has no restructured variant, so a group with a positive
                            // restructuring id and no cancellations also reads 'İPTAL EDİLMEMİŞ'
                            // and passes value 4.
                            if (pType.IptalDurumu == 4) vSqlKolon += " AND IPTALDURUM='İPTAL EDİLMEMİŞ'";


                            break;

                        case 4://YILLIK BAZINDA
                            // IPTALTUTAR, IPTALKDV and IPTALTOPLAM are summed over every line of
                            // the notice, whatever its department. For example, cancellations of
                            // 30 and 20 in two departments show as 50.
                            vSqlKolon = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        SUM(NVL(TD.IPTALTUTAR,0)) AS IPTALTUTAR,SUM(NVL(TD.IPTALKDV,0)) AS IPTALKDV,SUM(NVL(TD.IPTALTOPLAM,0)) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) THEN 'KISMEN İPTAL'
                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBODEMEDETAY D
                                        LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=D.BVKTEBODEMEBASLIKID
                                        " + MakbuzToplami("BVKTEBODEME") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T
                                        
                                        WHERE T.TEBLIGATNO>0";

                            // Example: a notice with lines owing 60 and 40 and receipt sums of 60
                            // and 40 gives 100 - 100 = 0, so it reads 'TAMAMI ÖDENMİŞ' and value 2
                            // keeps it.
                            if (pType.OdemeDurumu == 2) vSqlKolon += " AND BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) vSqlKolon += " AND BORCDURUM='KISMEN ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 4) vSqlKolon += " AND BORCDURUM='ÖDENMEMİŞ'";

                            // Example: a notice whose lines have TOPLAM 100 and 50 and IPTALTOPLAM
                            // 100 and 50 gives 150 - 150 = 0. That is a full cancellation, so
                            // value 2 keeps it.
                            if (pType.IptalDurumu == 2) vSqlKolon += " AND (IPTALDURUM='TAMAMI İPTAL' OR IPTALDURUM='TAMAMI İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 3) vSqlKolon += " AND (IPTALDURUM='KISMEN İPTAL' OR IPTALDURUM='KISMEN İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 4) vSqlKolon += " AND IPTALDURUM='İPTAL EDİLMEMİŞ'";


                            break;
                    }
                    break;

                // These are the same four report shapes, read from BVKTEBHACIZDETAY and
                // BVKTEBHACIZBASLIK.
                case 3:
                    // The grouped statements in this branch pass "BVKTEBHACIZ" to MakbuzToplami,
                    // so the receipt sums are built from the same detail ids this FROM reads.
                    switch (pType.RaporTipi)
                    {
                        // This is the per-row query. A detail line with several receipt lines
                        // after the notice date appears once per receipt line.
                        case 1://TEBLİGAT BAZINDA
                            // Each output row repeats the detail line's cancellation amounts once
                            // for every joined receipt. Example: a line with IPTALTOPLAM 50 and
                            // two receipts after the notice gives two rows, each showing 50.
                            // Adding up that column over the output therefore counts 100.
                            vSqlKolon = @"SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI, V.VERGIKODU,V.VERGIADI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        NVL(TD.IPTALTUTAR,0) AS IPTALTUTAR,NVL(TD.IPTALKDV,0) AS IPTALKDV,NVL(TD.IPTALTOPLAM,0) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >0 AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <NVL(D.BORCTUTAR,0) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >= NVL(D.BORCTUTAR,0) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN NVL(TD.TOPLAM,0) -NVL(TD.IPTALTOPLAM,0) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) >0 AND NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) <NVL(TD.TOPLAM,0) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) >0 AND NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) <NVL(TD.TOPLAM,0) THEN 'KISMEN İPTAL'
                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBHACIZDETAY D
                                        LEFT JOIN BVKTEBHACIZBASLIK B ON B.ID=D.BVKTEBHACIZBASLIKID
                                        LEFT JOIN V_BVKTAHSILATMAKBUZDETAY V ON D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND V.MAKBUZTARIHI>=B.BELGETARIHI
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        ORDER BY B.YILI,B.TEBLIGATNO";
                            // Rows are sorted only by year and notice number. Lines and receipts
                            // of the same notice come back in no fixed order.
                            break;

                        case 2://GENEL RAPOR
                            // The MakbuzToplami subquery is grouped by detail id, so the join adds
                            // at most one V row per detail line and BORCTUTAR enters each SUM
                            // once. Example: a line owing 100 paid by receipts of 30 and 70 adds
                            // 100 to both sums and reads 'TAMAMI ÖDENMİŞ', while the per-row shape
                            // shows two 'KISMEN ÖDENMİŞ' rows for it.
                            vSqlKolon = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(TD.IPTALTUTAR,0)) AS IPTALTUTAR,SUM(NVL(TD.IPTALKDV,0)) AS IPTALKDV,SUM(NVL(TD.IPTALTOPLAM,0)) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) THEN 'KISMEN İPTAL'
                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBHACIZDETAY D
                                        LEFT JOIN BVKTEBHACIZBASLIK B ON B.ID=D.BVKTEBHACIZBASLIKID
                                        " + MakbuzToplami("BVKTEBHACIZ") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T
                                        
                                        WHERE T.TEBLIGATNO>0";

                            // NVL sits inside SUM, so a line with a null BORCTUTAR adds 0 and does
                            // not make the whole sum null. Example: debts of 100 and null with
                            // receipt sums of 100 and 0 give 100 - 100 = 0 and read 'TAMAMI
                            // ÖDENMİŞ'.
                            if (pType.OdemeDurumu == 2) vSqlKolon += " AND BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) vSqlKolon += " AND BORCDURUM='KISMEN ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 4) vSqlKolon += " AND BORCDURUM='ÖDENMEMİŞ'";

                            if (pType.IptalDurumu == 2) vSqlKolon += " AND (IPTALDURUM='TAMAMI İPTAL'  OR IPTALDURUM='TAMAMI İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 3) vSqlKolon += " AND (IPTALDURUM='KISMEN İPTAL' OR IPTALDURUM='KISMEN İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 4) vSqlKolon += " AND IPTALDURUM='İPTAL EDİLMEMİŞ'";

                            break;

                        case 3://BİRİM BAZINDA
                            // When a group's debt sum is 0, the remaining amount is minus its
                            // receipts, which is 0 or less. The group then reads 'TAMAMI ÖDENMİŞ'
                            // whatever was collected.
                            vSqlKolon = @"WITH TABLO AS (SELECT B.YILI,DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(TD.IPTALTUTAR,0)) AS IPTALTUTAR,SUM(NVL(TD.IPTALKDV,0)) AS IPTALKDV,SUM(NVL(TD.IPTALTOPLAM,0)) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) THEN 'KISMEN İPTAL'
                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBHACIZDETAY D
                                        LEFT JOIN BVKTEBHACIZBASLIK B ON B.ID=D.BVKTEBHACIZBASLIKID
                                        " + MakbuzToplami("BVKTEBHACIZ") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        GROUP BY B.YILI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,TD.BOLUMTIPI) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T
                                        
                                        WHERE T.YILI>0";

                            if (pType.OdemeDurumu == 2) vSqlKolon += " AND BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) vSqlKolon += " AND BORCDURUM='KISMEN ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 4) vSqlKolon += " AND BORCDURUM='ÖDENMEMİŞ'";

                            // A department-year reads fully cancelled only when its cancellations
                            // reach its total in the sum. One untouched line keeps the whole group
                            // out of value 2.
                            if (pType.IptalDurumu == 2) vSqlKolon += " AND (IPTALDURUM='TAMAMI İPTAL'  OR IPTALDURUM='TAMAMI İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 3) vSqlKolon += " AND (IPTALDURUM='KISMEN İPTAL' OR IPTALDURUM='KISMEN İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 4) vSqlKolon += " AND IPTALDURUM='İPTAL EDİLMEMİŞ'";


                            break;

                        case 4://YILLIK BAZINDA
                            // The restructuring label uses the group's own id. A notice whose
                            // lines all share one positive id gives a single row with the
                            // YAPILANDIRILMIŞ form of any full or partial cancellation label.
                            vSqlKolon = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        SUM(NVL(TD.IPTALTUTAR,0)) AS IPTALTUTAR,SUM(NVL(TD.IPTALKDV,0)) AS IPTALKDV,SUM(NVL(TD.IPTALTOPLAM,0)) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) THEN 'KISMEN İPTAL'
                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBHACIZDETAY D
                                        LEFT JOIN BVKTEBHACIZBASLIK B ON B.ID=D.BVKTEBHACIZBASLIKID
                                        " + MakbuzToplami("BVKTEBHACIZ") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T
                                        
                                        WHERE T.TEBLIGATNO>0";

                            if (pType.OdemeDurumu == 2) vSqlKolon += " AND BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) vSqlKolon += " AND BORCDURUM='KISMEN ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 4) vSqlKolon += " AND BORCDURUM='ÖDENMEMİŞ'";

                            if (pType.IptalDurumu == 2) vSqlKolon += " AND (IPTALDURUM='TAMAMI İPTAL'  OR IPTALDURUM='TAMAMI İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 3) vSqlKolon += " AND (IPTALDURUM='KISMEN İPTAL' OR IPTALDURUM='KISMEN İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 4) vSqlKolon += " AND IPTALDURUM='İPTAL EDİLMEMİŞ'";


                            break;
                    }
                    break;

                // These are the same four report shapes, read from BVKTEBODEMEYECAGRIDETAY and
                // BVKTEBODEMEYECAGRIBASLIK.
                case 4:
                    // Each statement here joins BVKTEBODEMEYECAGRIBASLIK on
                    // D.BVKTEBODEMEYECAGRIBASLIKID, which is the same column MakbuzToplami builds
                    // from its prefix.
                    switch (pType.RaporTipi)
                    {
                        // This is the per-row query, with the same join, WHERE and label rules as
                        // the first branch.
                        case 1://TEBLİGAT BAZINDA
                            // V.VERGIKODU and V.VERGIADI come from the receipt view, so they are
                            // null on rows where no receipt after the notice was joined. When the
                            // header's BELGETARIHI is null, the receipt date test is never true
                            // and no receipt joins. A row with a positive debt then reads
                            // 'ÖDENMEMİŞ'.
                            vSqlKolon = @"SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI, V.VERGIKODU,V.VERGIADI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        NVL(TD.IPTALTUTAR,0) AS IPTALTUTAR,NVL(TD.IPTALKDV,0) AS IPTALKDV,NVL(TD.IPTALTOPLAM,0) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >0 AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <NVL(D.BORCTUTAR,0) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >= NVL(D.BORCTUTAR,0) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN NVL(TD.TOPLAM,0) -NVL(TD.IPTALTOPLAM,0) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) >0 AND NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) <NVL(TD.TOPLAM,0) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) >0 AND NVL(TD.TOPLAM,0) - NVL(TD.IPTALTOPLAM,0) <NVL(TD.TOPLAM,0) THEN 'KISMEN İPTAL'
                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBODEMEYECAGRIDETAY D
                                        LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON B.ID=D.BVKTEBODEMEYECAGRIBASLIKID
                                        LEFT JOIN V_BVKTAHSILATMAKBUZDETAY V ON D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND V.MAKBUZTARIHI>=B.BELGETARIHI
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        ORDER BY B.YILI,B.TEBLIGATNO";
                            break;

                        case 2://GENEL RAPOR
                            // MakbuzToplami repeats the header date test inside its subquery. A
                            // notice with a null BELGETARIHI therefore also gets a receipt sum of
                            // 0 here.
                            vSqlKolon = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(TD.IPTALTUTAR,0)) AS IPTALTUTAR,SUM(NVL(TD.IPTALKDV,0)) AS IPTALKDV,SUM(NVL(TD.IPTALTOPLAM,0)) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) THEN 'KISMEN İPTAL'
                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBODEMEYECAGRIDETAY D
                                        LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON B.ID=D.BVKTEBODEMEYECAGRIBASLIKID
                                        " + MakbuzToplami("BVKTEBODEMEYECAGRI") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T
                                        
                                        WHERE T.TEBLIGATNO>0";

                            // Overpayment on one department's lines does not change another
                            // department's row, because each department code is a separate group
                            // in this shape.
                            if (pType.OdemeDurumu == 2) vSqlKolon += " AND BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) vSqlKolon += " AND BORCDURUM='KISMEN ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 4) vSqlKolon += " AND BORCDURUM='ÖDENMEMİŞ'";

                            if (pType.IptalDurumu == 2) vSqlKolon += " AND (IPTALDURUM='TAMAMI İPTAL' OR IPTALDURUM='TAMAMI İPTAL-YAPILANDIRILMIŞ')";
                            // Example: lines with TOPLAM 100 and 50 and IPTALTOPLAM 100 and 0 give
                            // 150 - 100 = 50, which is between 0 and 150. The group reads as a
                            // partial cancellation even though one of its lines is fully
                            // cancelled, so value 3 keeps it.
                            if (pType.IptalDurumu == 3) vSqlKolon += " AND (IPTALDURUM='KISMEN İPTAL' OR IPTALDURUM='KISMEN İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 4) vSqlKolon += " AND IPTALDURUM='İPTAL EDİLMEMİŞ'";

                            break;

                        case 3://BİRİM BAZINDA
                            vSqlKolon = @"WITH TABLO AS (SELECT B.YILI,DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(TD.IPTALTUTAR,0)) AS IPTALTUTAR,SUM(NVL(TD.IPTALKDV,0)) AS IPTALKDV,SUM(NVL(TD.IPTALTOPLAM,0)) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) THEN 'KISMEN İPTAL'
                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBODEMEYECAGRIDETAY D
                                        LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON B.ID=D.BVKTEBODEMEYECAGRIBASLIKID
                                        " + MakbuzToplami("BVKTEBODEMEYECAGRI") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        GROUP BY B.YILI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,TD.BOLUMTIPI) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T
                                        
                                        WHERE T.YILI>0";

                            if (pType.OdemeDurumu == 2) vSqlKolon += " AND BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) vSqlKolon += " AND BORCDURUM='KISMEN ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 4) vSqlKolon += " AND BORCDURUM='ÖDENMEMİŞ'";

                            if (pType.IptalDurumu == 2) vSqlKolon += " AND (IPTALDURUM='TAMAMI İPTAL' OR IPTALDURUM='TAMAMI İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 3) vSqlKolon += " AND (IPTALDURUM='KISMEN İPTAL' OR IPTALDURUM='KISMEN İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 4) vSqlKolon += " AND IPTALDURUM='İPTAL EDİLMEMİŞ'";


                            break;

                        case 4://YILLIK BAZINDA
                            vSqlKolon = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        SUM(NVL(TD.IPTALTUTAR,0)) AS IPTALTUTAR,SUM(NVL(TD.IPTALKDV,0)) AS IPTALKDV,SUM(NVL(TD.IPTALTOPLAM,0)) AS IPTALTOPLAM,
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM,
                                        CASE 
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'TAMAMI İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) <=0 THEN 'TAMAMI İPTAL'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN İPTAL-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) >0 AND SUM(NVL(TD.TOPLAM,0)) - SUM(NVL(TD.IPTALTOPLAM,0)) < SUM(NVL(TD.TOPLAM,0)) THEN 'KISMEN İPTAL'
                                        ELSE  'İPTAL EDİLMEMİŞ'
                                        END IPTALDURUM

                                        FROM BVKTEBODEMEYECAGRIDETAY D
                                        LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON B.ID=D.BVKTEBODEMEYECAGRIBASLIKID
                                        " + MakbuzToplami("BVKTEBODEMEYECAGRI") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + vSqlEkle + @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T
                                        
                                        WHERE T.TEBLIGATNO>0";

                            if (pType.OdemeDurumu == 2) vSqlKolon += " AND BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) vSqlKolon += " AND BORCDURUM='KISMEN ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 4) vSqlKolon += " AND BORCDURUM='ÖDENMEMİŞ'";

                            if (pType.IptalDurumu == 2) vSqlKolon += " AND (IPTALDURUM='TAMAMI İPTAL' OR IPTALDURUM='TAMAMI İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 3) vSqlKolon += " AND (IPTALDURUM='KISMEN İPTAL' OR IPTALDURUM='KISMEN İPTAL-YAPILANDIRILMIŞ')";
                            if (pType.IptalDurumu == 4) vSqlKolon += " AND IPTALDURUM='İPTAL EDİLMEMİŞ'";
                            break;
                    }
                    break;
            }


            // The empty DataTable is replaced by the one ExecuteReader returns. It is renamed
            // RAPOR before it is added to the result, and it is the only table this method adds.
            DataTable vTable = new DataTable();

            // This method has no try or catch. If this call throws, for example on a statement
            // Oracle rejects such as one with IN (), the exception reaches the caller and no
            // RaporType is returned.
            vTable = VtIslem.ExecuteReader(vSqlKolon);
            // The name is set before the table is added, so it enters the DataSet under RAPOR.
            vTable.TableName = "RAPOR";

            vDonecekSonuclar.Data.Tables.Add(vTable);



            // The returned object holds only what was added to Data. Its other members stay as its
            // constructor left them.
            return vDonecekSonuclar;
        }

        /// <summary>
        /// The LEFT JOIN that gives each line of a document kind (BVKTEBIHBARNAME, BVKTEBODEME,
        /// BVKTEBODEMEYECAGRI, BVKTEBHACIZ) as V, with the receipts dated on or after the document
        /// summed per line (TOPLAM, GECIKME, SONUCTOPLAM), so a line paid by several receipts
        /// counts once in the grouped reports.
        /// </summary>
        private static string MakbuzToplami(string pBelge)
        {
            // pBelge is pasted into table and column names, so it must be one of the literal
            // prefixes the callers above pass. Example: "BVKTEBHACIZ" gives BVKTEBHACIZDETAY D2,
            // BVKTEBHACIZBASLIK B2 and B2.ID=D2.BVKTEBHACIZBASLIKID. The INNER JOINs leave out
            // lines with no receipt after the notice date, so the outer LEFT JOIN gives those
            // lines a null V.TOPLAM, which NVL turns into 0. The ON clause needs the outer detail
            // alias to be D. The vSqlEkle filters are not applied inside, but joining by D.ID
            // limits the sums to lines that pass them.
            return "LEFT JOIN (SELECT D2.ID AS DETAYID, SUM(NVL(V2.TOPLAM,0)) AS TOPLAM, SUM(NVL(V2.GECIKME,0)) AS GECIKME, SUM(NVL(V2.SONUCTOPLAM,0)) AS SONUCTOPLAM FROM " + pBelge + "DETAY D2"
                + " INNER JOIN " + pBelge + "BASLIK B2 ON B2.ID=D2." + pBelge + "BASLIKID"
                + " INNER JOIN V_BVKTAHSILATMAKBUZDETAY V2 ON V2.BVKTAHAKKUKDETAYID=D2.BVKTAHAKKUKDETAYID AND V2.MAKBUZTARIHI>=B2.BELGETARIHI"
                + " GROUP BY D2.ID) V ON V.DETAYID=D.ID";
        }
    }
}
