/*
 * Answers the debt-status report request. After the service check it turns the filter fields of
 * pType into one WHERE fragment, picks one of twenty SQL texts by notice kind and view, runs it,
 * and returns the rows as table RAPOR inside a new RaporType. The texts differ in table pair,
 * grain and debt column naming, while their joins to receipts and accrual lines repeat across all
 * of them. SayiListesi turns the section and declaration type lists into digit-only IN lists
 * before they enter that fragment. In the grouped views, MakbuzToplami supplies the join that
 * defines alias V, and it is called with the table prefix of the pair in use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using BelmeRo.WS.CIslem;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Tebligat.Lib.CInterface;

namespace Tebligat.WS.TebligatServis
{
	public partial class BvkTebligatRaporlarSV : IBvkTebligatRaporlarSV
	{


        /// <summary>
        /// Builds one Oracle query from pType and returns its rows as table RAPOR. TebligatTipi (1
        /// to 4) picks the detail and header table pair, and RaporTipi (1 to 5) picks the view. Any
        /// other value in either leaves sTablo empty, and the empty text is still passed to
        /// VtIslem.ExecuteReader.
        /// </summary>
        public RaporType TebligatGonderilenBorclarinDurumu(RaporType pType)
		{
            #region ServisKontrol
            // The service check runs before any filter is read from pType and before any SQL is
            // built.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            #endregion
            // A fresh result object is made on every call, so its Data set receives only the
            // single table added at the end of this method.
            RaporType r = new RaporType();
            // Shared WHERE fragments for every query. Each fragment starts with a space and AND,
            // because it is glued straight after "B.IPTALDURUMU=0" with no separator. A fragment
            // may name only D, B, V and TD, the aliases every query below defines.
            string ekle = "";
            // Zero or negative means no bound. The two ends are independent, so giving only
            // BslSicilKodu leaves the range open at the top.
            if (pType.BslSicilKodu > 0)
                ekle += " AND TD.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            // Nothing checks that the two ends are in order, so BslSicilKodu 200 with BtsSicilKodu
            // 100 matches no row. The range tests TD.SICILKODU, the code on the accrual line, not
            // a column of the notice header.
            if (pType.BtsSicilKodu > 0)
                ekle += " AND TD.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            // SicilAdi and SicilSoyadi must not be null, because .Length is read directly. An
            // empty string skips the filter. Doubling single quotes keeps the text inside the SQL
            // literal, and the surrounding % makes it a contains match. A % or _ in the name still
            // acts as a LIKE wildcard.
            if (pType.SicilAdi.Length > 0)
                ekle += " AND B.ADI LIKE '%" + pType.SicilAdi.Replace("'", "''") + "%'";
            // The name and surname filters join with AND, so when both are given a row must match
            // both. They test the names stored on the notice header B, not on a registry table.
            if (pType.SicilSoyadi.Length > 0)
                ekle += " AND B.SOYADI LIKE '%" + pType.SicilSoyadi.Replace("'", "''") + "%'";


            // Same rule as the registry range: zero or less drops that end.
            if (pType.BslBelgeYili > 0)
                ekle += " AND B.YILI>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeYili);
            // The year bounds test B.YILI, the notice year. BtsBelgeYili alone keeps every notice
            // up to and including that year.
            if (pType.BtsBelgeYili > 0)
                ekle += " AND B.YILI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeYili);

            // A bound is added only when ObjeDonustur.KentIsDate accepts the value. Otherwise that
            // end stays open.
            if (ObjeDonustur.KentIsDate(pType.BslTebligatTarihi))
                ekle += " AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslTebligatTarihi);
            // The Tebligat pair of dates bounds B.BELGETARIHI, the same column the per-line view
            // compares receipt dates against. The Teblig pair below bounds TEBLIGTARIHI instead.
            if (ObjeDonustur.KentIsDate(pType.BtsTebligatTarihi))
                ekle += " AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsTebligatTarihi);

            // Any TEBLIGTARIHI bound also drops notices whose TEBLIGTARIHI is null, because a
            // comparison with NULL is never true.
            if (ObjeDonustur.KentIsDate(pType.BslTebligTarihi))
                ekle += " AND B.TEBLIGTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslTebligTarihi);
            // Combining a TEBLIGTARIHI bound with TebligDurumu 2 therefore leaves no rows, since
            // that status keeps only notices with a null TEBLIGTARIHI.
            if (ObjeDonustur.KentIsDate(pType.BtsTebligTarihi))
                ekle += " AND B.TEBLIGTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsTebligTarihi);

            // These two IN lists are always added, unlike the filters above, so BolumTipi and
            // BeyanTipi always narrow the result. SayiListesi lets only integer text through here.
            ekle += " AND TD.BOLUMTIPI IN (" + SayiListesi(pType.BolumTipi) + ")";
            // BeyanTipi goes through the same parse as BolumTipi. A value of "1, 4" becomes IN
            // (1,4), and a non-integer part stops the call before any SQL runs.
            ekle += " AND TD.BEYANTIPI IN (" + SayiListesi(pType.BeyanTipi) + ")";

            // TebligDurumu 1 keeps notices with TEBLIGTARIHI set, and 2 keeps those without it.
            // Any other value keeps both.
            if (pType.TebligDurumu == 1) ekle += " AND B.TEBLIGTARIHI IS NOT NULL";
            if (pType.TebligDurumu == 2) ekle += " AND B.TEBLIGTARIHI IS NULL";

            // The per-line view (RaporTipi 1) tests payment on row values here, before any
            // grouping. The grouped views test the BORCDURUM label in an outer SELECT instead,
            // because a row-level test here would drop lines before they are summed and so change
            // the totals. These three conditions repeat the CASE bands of BORCDURUM and must
            // change together with them. OdemeDurumu 1, or any other value, adds nothing.
            if (pType.RaporTipi == 1)
            {
                // Fully paid means the collected sum reached the debt. Over-payment, such as 120
                // on 100, gives −20 and lands here.
                if (pType.OdemeDurumu == 2) ekle += " AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <=0";
                // Partly paid means 0 < remainder < debt. Both the restructured and the plain
                // label of the CASE pass this test.
                if (pType.OdemeDurumu == 3) ekle += " AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >0 AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <NVL(D.BORCTUTAR,0)";
                // Unpaid means remainder ≥ debt. That holds when nothing was collected, or when
                // the collected sum is negative.
                if (pType.OdemeDurumu == 4) ekle += " AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >= NVL(D.BORCTUTAR,0)";

            }

            // The tax-code range applies only in RaporTipi 1. The other views ignore
            // BslVergiKalemi and BtsVergiKalemi. Zero or less drops that end.
            if (pType.RaporTipi == 1)
            {
                // Example: BslVergiKalemi 10 with BtsVergiKalemi 0 keeps lines whose tax code is
                // 10 or higher. These tests land in ekle after the payment tests, and all of them
                // are joined by AND.
                if (pType.BslVergiKalemi > 0)
                    ekle += " AND TD.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslVergiKalemi);
                if (pType.BtsVergiKalemi > 0)
                    ekle += " AND TD.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVergiKalemi);
            }
            #region Sql Olustuyor
            // Each branch below assigns sTablo once with ekle inside its WHERE. It then appends
            // GROUP BY, ORDER BY and any label filter in that order, so every filter stays ahead
            // of the grouping.
            string sTablo = "";
            // TebligatTipi picks the table pair: 1 BVKTEBIHBARNAME, 2 BVKTEBODEME, 3 BVKTEBHACIZ,
            // 4 BVKTEBODEMEYECAGRI. All four use the same aliases and column names, so one ekle
            // fits each pair.
            switch (pType.TebligatTipi)
            {

                // Every query below joins the same way. Only receipts dated on or after the
                // notice's BELGETARIHI count as payment against it. The WHERE tests on TD.TOPLAM
                // and B.IPTALDURUMU also drop rows whose LEFT JOIN to TD or B found no match,
                // since a comparison with NULL is never true. In RaporTipi 1 a detail line that
                // matches several receipt rows in V appears once per receipt row; the grouped views
                // sum a line's receipts first, so its debt counts once.
                case 1://Ihbarname
                    #region raportipi
                    // RaporTipi picks the grain. 1 gives one row per detail line and receipt, 2
                    // per notice and section, 3 per year and section, 4 per notice, and 5 per year
                    // and section with cancellations. Only 1 to 4 carry BORCDURUM.
                    switch (pType.RaporTipi)
                    {

                        case 1://Acılmamıs hali    
                            // Remainder KALANBORC is BORCTUTAR minus the collected TOPLAM, with
                            // NULL read as 0 on both sides. CASE takes the first WHEN that
                            // matches, so each "-YAPILANDIRILMIŞ" test
                            // (TD.BVKTAHAKKUKTECILBASLIKID>0) must stay above its plain twin or it
                            // is never reached. The bands are: remainder ≤ 0 is fully paid, 0 <
                            // remainder < debt is partly paid, and remainder ≥ debt is unpaid.
                            // Every remainder falls in one band, so BORCDURUM is never null.
                            // Example with debt 100: paid 0 gives remainder 100 and reads as
                            // unpaid, paid 40 gives 60 and reads as partly paid, and paid 120
                            // gives −20 and reads as fully paid. A zero debt with no payment gives
                            // remainder 0 and reads as fully paid.
                            sTablo = @"SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI, TD.VERGIKODU,TD.VERGIADI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        NVL(D.BORCTUTAR,0) AS BORCTUTAR,NVL(D.BORCGECIKME,0) AS BORCGECIKME,NVL(D.BORCTOPLAM,0) AS BORCTOPLAM,V.ODEMETARIHI,
                                        NVL(V.TOPLAM,0) AS TAHSILATTOPLAM,NVL(V.GECIKME,0) AS TAHSILATGECIKME,NVL(V.SONUCTOPLAM,0) AS TAHSILATSONUCTOPLAM,
                                        NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) KALANBORC, 
                                        CASE 
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >0 AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <NVL(D.BORCTUTAR,0)  AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >0 AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <NVL(D.BORCTUTAR,0) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >= NVL(D.BORCTUTAR,0) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >= NVL(D.BORCTUTAR,0) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBIHBARNAMEDETAY D
                                        LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON B.ID=D.BVKTEBIHBARNAMEBASLIKID
                                        LEFT JOIN V_BVKTAHSILATMAKBUZDETAY V ON D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND V.MAKBUZTARIHI>=B.BELGETARIHI
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            // ORDER BY is appended after ekle so the filters stay inside the
                            // WHERE.
                            sTablo += @" 
                                        ORDER BY B.YILI,B.TEBLIGATNO";
                            break;

                        case 2://Tebligata gore
                            // Per notice and section. Sums are taken first and then compared, so
                            // one notice with lines of debt 100 and 50, paid 100 and 0, gives
                            // remainder 50 of 150 and reads as partly paid, even though its first
                            // line alone is fully paid.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(D.BORCTUTAR,0)) AS BORCTUTAR,SUM(NVL(D.BORCGECIKME,0)) AS BORCGECIKME,SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(V.GECIKME,0)) AS TAHSILATGECIKME,SUM(NVL(V.SONUCTOPLAM,0)) AS TAHSILATSONUCTOPLAM, 
                                        SUM(NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0)) KALANBORC, 
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBIHBARNAMEDETAY D
                                        LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON B.ID=D.BVKTEBIHBARNAMEBASLIKID
                                        " + MakbuzToplami("BVKTEBIHBARNAME") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            // Oracle rejects the query unless every non-aggregated column of the
                            // select is listed here. That includes TD.BOLUMTIPI inside DECODE and
                            // TD.BVKTAHAKKUKTECILBASLIKID inside the CASE. Grouping by
                            // BVKTAHAKKUKTECILBASLIKID also splits one notice into several rows
                            // when its lines carry different values there.
                            sTablo += @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO ) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T ";
                            // The label text must match the CASE output exactly, Turkish letters
                            // included, or no rows pass. The ORDER BY inside TABLO is the only
                            // ordering, since the outer SELECT adds none.
                            if (pType.OdemeDurumu == 2) sTablo += " WHERE BORCDURUM='TAMAMI ÖDENMİŞ'";
                            // OdemeDurumu holds a single value, so at most one of these three
                            // lines adds a WHERE to the outer SELECT. A value of 1, or any other
                            // value, keeps every label.
                            if (pType.OdemeDurumu == 3) sTablo += " WHERE BORCDURUM='KISMEN ÖDENMİŞ' OR BORCDURUM='KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'";
                            // The OR needs no brackets because it is the only condition of the
                            // outer WHERE. A second condition joined here would need them.
                            if (pType.OdemeDurumu == 4) sTablo += " WHERE BORCDURUM='ÖDENMEMİŞ' OR BORCDURUM='ÖDENMEMİŞ-YAPILANDIRILMIŞ'";
                            break;

                        // Per year and section. Same CASE and grouping rule as the per-notice
                        // view, grouped here by year, section and BVKTAHAKKUKTECILBASLIKID.
                        case 3://Ozet tablo
                            // All notices of one year fold together here, because TEBLIGATNO and
                            // the person columns are neither selected nor grouped. KALANBORC sums
                            // the difference on each row, while the CASE compares the difference
                            // of the sums. With NVL on both sides these are equal: rows 100−40 and
                            // 50−0 give 110 either way.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(D.BORCTUTAR,0)) AS BORCTUTAR,SUM(NVL(D.BORCGECIKME,0)) AS BORCGECIKME,SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(V.GECIKME,0)) AS TAHSILATGECIKME,SUM(NVL(V.SONUCTOPLAM,0)) AS TAHSILATSONUCTOPLAM, 
                                        SUM(NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0)) KALANBORC, 
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBIHBARNAMEDETAY D
                                        LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON B.ID = D.BVKTEBIHBARNAMEBASLIKID
                                        " + MakbuzToplami("BVKTEBIHBARNAME") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID = D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            // Each distinct BVKTAHAKKUKTECILBASLIKID, null included, forms its own
                            // group, so the same year and section label can appear on more than
                            // one row.
                            sTablo += @" 
                                        GROUP BY B.YILI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,TD.BOLUMTIPI) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T ";
                            // Label filters act on grouped rows. A year and section whose summed
                            // remainder is partly paid stays out of OdemeDurumu 2, even when some
                            // of its lines are fully paid.
                            if (pType.OdemeDurumu == 2) sTablo += " WHERE BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) sTablo += " WHERE BORCDURUM='KISMEN ÖDENMİŞ' OR BORCDURUM='KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'";
                            if (pType.OdemeDurumu == 4) sTablo += " WHERE BORCDURUM='ÖDENMEMİŞ' OR BORCDURUM='ÖDENMEMİŞ-YAPILANDIRILMIŞ'";
                            break;

                        // Per notice without section. BOLUMTIPI is neither selected nor grouped,
                        // so all sections of a notice add into one row, split only by
                        // BVKTAHAKKUKTECILBASLIKID.
                        case 4://Donem tablo 
                            // This gives per-notice totals across sections. A notice with an EMLAK
                            // line of debt 100 and a SU line of debt 50 gives one row with
                            // BORCTUTAR 150, where the per-notice-and-section view gives two rows.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        SUM(NVL(D.BORCTUTAR,0)) AS BORCTUTAR,SUM(NVL(D.BORCGECIKME,0)) AS BORCGECIKME,SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(V.GECIKME,0)) AS TAHSILATGECIKME,SUM(NVL(V.SONUCTOPLAM,0)) AS TAHSILATSONUCTOPLAM, 
                                        SUM(NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0)) KALANBORC, 
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBIHBARNAMEDETAY D
                                        LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON B.ID=D.BVKTEBIHBARNAMEBASLIKID
                                        " + MakbuzToplami("BVKTEBIHBARNAME") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            // TD.BVKTAHAKKUKTECILBASLIKID stays in the grouping because the CASE
                            // reads it outside any SUM, and Oracle requires such a column to be
                            // grouped.
                            sTablo += @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO ) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T ";
                            if (pType.OdemeDurumu == 2) sTablo += " WHERE BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) sTablo += " WHERE BORCDURUM='KISMEN ÖDENMİŞ' OR BORCDURUM='KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'";
                            if (pType.OdemeDurumu == 4) sTablo += " WHERE BORCDURUM='ÖDENMEMİŞ' OR BORCDURUM='ÖDENMEMİŞ-YAPILANDIRILMIŞ'";
                            break;

                        // Cancellation summary. It adds BVKTAHAKKUKIPTALDETAY and subtracts
                        // IPTALTOPLAM, with NULL read as 0. Example: debt 500, cancelled 100 and
                        // collected 150 give SONUCTOPLAM 400 and KALANBORC 250. Totals here start
                        // from D.BORCTOPLAM, not D.BORCTUTAR. There is no BORCDURUM, so
                        // OdemeDurumu has no effect on this view, and the grouping needs no
                        // BVKTAHAKKUKTECILBASLIKID.
                        case 5: //Ozet Iptal Tablo
                            // BVT is left-joined, so a line with no cancellation row counts
                            // IPTALTOPLAM as 0 and its SONUCTOPLAM equals its BORCTOPLAM.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,SUM(NVL(BVT.IPTALTOPLAM,0)) AS IPTALTOPLAM,SUM(NVL(D.BORCTOPLAM,0)-NVL(BVT.IPTALTOPLAM,0)) AS SONUCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,
                                        SUM(NVL(D.BORCTOPLAM,0) -NVL(BVT.IPTALTOPLAM,0)- NVL(V.TOPLAM,0)) KALANBORC
                                      

                                        FROM BVKTEBIHBARNAMEDETAY D
                                        LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON B.ID=D.BVKTEBIHBARNAMEBASLIKID
                                        " + MakbuzToplami("BVKTEBIHBARNAME") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
                                        LEFT JOIN BVKTAHAKKUKIPTALDETAY BVT ON BVT.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 AND TD.TOPLAM>0  AND B.IPTALDURUMU=0" + ekle;
                            // Only B.YILI and TD.BOLUMTIPI are grouped. The DECODE over
                            // TD.BOLUMTIPI is allowed in the select because its only input is a
                            // grouped column.
                            sTablo += @"
                                        GROUP BY B.YILI,TD.BOLUMTIPI
                                        ORDER BY B.YILI,TD.BOLUMTIPI) 
                                        
                                        SELECT *  FROM TABLO T";
                            break;

                    }
                    // This ends the notice pair. C# rejects a case section that falls through, so
                    // each outer case needs its own break after the inner switch.
                    break;
                #endregion raportipi

                // Debt-notice pair. In views 1 to 4 the column named BORCTUTAR carries
                // D.BORCTOPLAM, and BORCTOPLAM is BORCGECIKME plus D.BORCTOPLAM. KALANBORC and
                // BORCDURUM are still worked out from D.BORCTUTAR. Example: D.BORCTOPLAM 120 and
                // BORCGECIKME 10 show as BORCTUTAR 120 and BORCTOPLAM 130.
                case 2://Borcbildirim
                    #region raportipi
                    // These are the same five views as the notice pair, built over
                    // BVKTEBODEMEDETAY and BVKTEBODEMEBASLIK, which are linked by
                    // BVKTEBODEMEBASLIKID.
                    switch (pType.RaporTipi)
                    {

                        case 1://Acılmamıs hali    
                            // The BORCTUTAR shown and KALANBORC come from different columns, so in
                            // one row BORCTUTAR minus TAHSILATTOPLAM need not equal KALANBORC.
                            // Example: D.BORCTOPLAM 120, D.BORCTUTAR 100 and a receipt TOPLAM of
                            // 40 show BORCTUTAR 120, TAHSILATTOPLAM 40 and KALANBORC 60.
                            sTablo = @"SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI, TD.VERGIKODU,TD.VERGIADI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        NVL(D.BORCTOPLAM,0) AS BORCTUTAR,NVL(D.BORCGECIKME,0) AS BORCGECIKME,NVL(D.BORCGECIKME,0)+NVL(D.BORCTOPLAM,0) AS BORCTOPLAM,V.ODEMETARIHI,
                                        NVL(V.TOPLAM,0) AS TAHSILATTOPLAM,NVL(V.GECIKME,0) AS TAHSILATGECIKME,NVL(V.SONUCTOPLAM,0) AS TAHSILATSONUCTOPLAM,
                                        NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) KALANBORC, 
                                        CASE 
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >0 AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <NVL(D.BORCTUTAR,0)  AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >0 AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <NVL(D.BORCTUTAR,0) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >= NVL(D.BORCTUTAR,0) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >= NVL(D.BORCTUTAR,0) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBODEMEDETAY D
                                        LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=D.BVKTEBODEMEBASLIKID
                                        LEFT JOIN V_BVKTAHSILATMAKBUZDETAY V ON D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND V.MAKBUZTARIHI>=B.BELGETARIHI
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            // ORDER BY covers only YILI and TEBLIGATNO, so the lines and receipt
                            // rows within one notice come back in no fixed order.
                            sTablo += @" 
                                        ORDER BY B.YILI,B.TEBLIGATNO";
                            break;

                        case 2://Tebligata gore
                            // The BORCGECIKME and BORCTOPLAM sums are taken separately and then
                            // added, with NVL turning a missing value into 0 on each side. Lines
                            // with BORCTOPLAM 80 and 40 and BORCGECIKME 5 and null give a
                            // BORCTOPLAM column of 125.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTUTAR,SUM(NVL(D.BORCGECIKME,0)) AS BORCGECIKME,SUM(NVL(D.BORCGECIKME,0)) + SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(V.GECIKME,0)) AS TAHSILATGECIKME,SUM(NVL(V.SONUCTOPLAM,0)) AS TAHSILATSONUCTOPLAM, 
                                        SUM(NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0)) KALANBORC, 
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBODEMEDETAY D
                                        LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=D.BVKTEBODEMEBASLIKID
                                        " + MakbuzToplami("BVKTEBODEME") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            // The GROUP BY lists the same B columns as the select. Each line joins
                            // one header, so those columns are constant within a notice and do not
                            // split it.
                            sTablo += @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T ";
                            if (pType.OdemeDurumu == 2) sTablo += " WHERE BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) sTablo += " WHERE BORCDURUM='KISMEN ÖDENMİŞ' OR BORCDURUM='KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'";
                            if (pType.OdemeDurumu == 4) sTablo += " WHERE BORCDURUM='ÖDENMEMİŞ' OR BORCDURUM='ÖDENMEMİŞ-YAPILANDIRILMIŞ'";
                            break;

                        case 3://Ozet tablo
                            // This is the per-year, per-section view for debt notices. BORCTUTAR
                            // again carries the summed D.BORCTOPLAM, while BORCDURUM compares the
                            // summed D.BORCTUTAR against collections.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTUTAR,SUM(NVL(D.BORCGECIKME,0)) AS BORCGECIKME,SUM(NVL(D.BORCGECIKME,0))+SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(V.GECIKME,0)) AS TAHSILATGECIKME,SUM(NVL(V.SONUCTOPLAM,0)) AS TAHSILATSONUCTOPLAM, 
                                        SUM(NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0)) KALANBORC, 
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBODEMEDETAY D
                                        LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=D.BVKTEBODEMEBASLIKID
                                        " + MakbuzToplami("BVKTEBODEME") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            // The inner ordering uses the raw section number, not its DECODE
                            // label, so rows come in numeric section order within each year.
                            sTablo += @" 
                                        GROUP BY B.YILI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,TD.BOLUMTIPI) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T ";
                            if (pType.OdemeDurumu == 2) sTablo += " WHERE BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) sTablo += " WHERE BORCDURUM='KISMEN ÖDENMİŞ' OR BORCDURUM='KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'";
                            if (pType.OdemeDurumu == 4) sTablo += " WHERE BORCDURUM='ÖDENMEMİŞ' OR BORCDURUM='ÖDENMEMİŞ-YAPILANDIRILMIŞ'";
                            break;

                        case 4://Donem tablo 
                            // This is the per-notice view with sections added together. For debt
                            // notices, both the shown BORCTUTAR and BORCTOPLAM add up
                            // D.BORCTOPLAM, so they move together whatever D.BORCTUTAR holds.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTUTAR,SUM(NVL(D.BORCGECIKME,0)) AS BORCGECIKME,SUM(NVL(D.BORCGECIKME,0))+SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(V.GECIKME,0)) AS TAHSILATGECIKME,SUM(NVL(V.SONUCTOPLAM,0)) AS TAHSILATSONUCTOPLAM, 
                                        SUM(NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0)) KALANBORC, 
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBODEMEDETAY D
                                        LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=D.BVKTEBODEMEBASLIKID
                                        " + MakbuzToplami("BVKTEBODEME") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            // The grouping has no TD.BOLUMTIPI, which matches the select. Adding
                            // the section back to the select would require adding it here as well.
                            sTablo += @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T ";
                            if (pType.OdemeDurumu == 2) sTablo += " WHERE BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) sTablo += " WHERE BORCDURUM='KISMEN ÖDENMİŞ' OR BORCDURUM='KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'";
                            if (pType.OdemeDurumu == 4) sTablo += " WHERE BORCDURUM='ÖDENMEMİŞ' OR BORCDURUM='ÖDENMEMİŞ-YAPILANDIRILMIŞ'";
                            break;

                        case 5: //Ozet Iptal Tablo
                            // The cancellation view starts from D.BORCTOPLAM in every pair, so its
                            // BORCTOPLAM column means the same here as in the notice pair. This
                            // differs from the renamed BORCTUTAR of views 1 to 4 in this pair.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,SUM(NVL(BVT.IPTALTOPLAM,0)) AS IPTALTOPLAM,SUM(NVL(D.BORCTOPLAM,0)-NVL(BVT.IPTALTOPLAM,0)) AS SONUCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,
                                        SUM(NVL(D.BORCTOPLAM,0) -NVL(BVT.IPTALTOPLAM,0)- NVL(V.TOPLAM,0)) KALANBORC
                                      

                                        FROM BVKTEBODEMEDETAY D
                                        LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=D.BVKTEBODEMEBASLIKID
                                        " + MakbuzToplami("BVKTEBODEME") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
                                        LEFT JOIN BVKTAHAKKUKIPTALDETAY BVT ON BVT.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 AND TD.TOPLAM>0  AND B.IPTALDURUMU=0" + ekle;
                            sTablo += @"
                                        GROUP BY B.YILI,TD.BOLUMTIPI
                                        ORDER BY B.YILI,TD.BOLUMTIPI) 
                                        
                                        SELECT *  FROM TABLO T";
                            break;
                    }
                    break;
                #endregion raportipi

                // Seizure pair. Same column layout and rules as the debt-notice queries.
                case 3://Hacız Tecil
                    #region raportipi
                    // These are the same five views over BVKTEBHACIZDETAY and BVKTEBHACIZBASLIK,
                    // which are linked by BVKTEBHACIZBASLIKID.
                    switch (pType.RaporTipi)
                    {

                        case 1://Acılmamıs hali    
                            // ODEMETARIHI comes from the receipt row. A line with no receipt dated
                            // on or after BELGETARIHI shows a null payment date and TAHSILATTOPLAM
                            // 0, and so reads as unpaid.
                            sTablo = @"SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI, TD.VERGIKODU,TD.VERGIADI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        NVL(D.BORCTOPLAM,0) AS BORCTUTAR,NVL(D.BORCGECIKME,0) AS BORCGECIKME,NVL(D.BORCGECIKME,0) +NVL(D.BORCTOPLAM,0) AS BORCTOPLAM,V.ODEMETARIHI,
                                        NVL(V.TOPLAM,0) AS TAHSILATTOPLAM,NVL(V.GECIKME,0) AS TAHSILATGECIKME,NVL(V.SONUCTOPLAM,0) AS TAHSILATSONUCTOPLAM,
                                        NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) KALANBORC, 
                                        CASE 
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >0 AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <NVL(D.BORCTUTAR,0)  AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >0 AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <NVL(D.BORCTUTAR,0) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >= NVL(D.BORCTUTAR,0) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >= NVL(D.BORCTUTAR,0) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBHACIZDETAY D
                                        LEFT JOIN BVKTEBHACIZBASLIK B ON B.ID=D.BVKTEBHACIZBASLIKID
                                        LEFT JOIN V_BVKTAHSILATMAKBUZDETAY V ON D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND V.MAKBUZTARIHI>=B.BELGETARIHI
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            sTablo += @" 
                                        ORDER BY B.YILI,B.TEBLIGATNO";
                            break;

                        case 2://Tebligata gore
                            // MakbuzToplami gets BVKTEBHACIZ, the prefix these table names share.
                            // Every grouped view passes the prefix of its own pair.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTUTAR,SUM(NVL(D.BORCGECIKME,0)) AS BORCGECIKME,SUM(NVL(D.BORCGECIKME,0))+SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(V.GECIKME,0)) AS TAHSILATGECIKME,SUM(NVL(V.SONUCTOPLAM,0)) AS TAHSILATSONUCTOPLAM, 
                                        SUM(NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0)) KALANBORC, 
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBHACIZDETAY D
                                        LEFT JOIN BVKTEBHACIZBASLIK B ON B.ID=D.BVKTEBHACIZBASLIKID
                                        " + MakbuzToplami("BVKTEBHACIZ") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            // The section and restructuring id are both grouped, so one seizure
                            // notice may give several rows, one per section and id value.
                            sTablo += @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T ";
                            if (pType.OdemeDurumu == 2) sTablo += " WHERE BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) sTablo += " WHERE BORCDURUM='KISMEN ÖDENMİŞ' OR BORCDURUM='KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'";
                            if (pType.OdemeDurumu == 4) sTablo += " WHERE BORCDURUM='ÖDENMEMİŞ' OR BORCDURUM='ÖDENMEMİŞ-YAPILANDIRILMIŞ'";
                            break;

                        case 3://Ozet tablo
                            // The per-year summary for seizure notices folds every seizure notice
                            // of a year and section into one row, still split by restructuring id.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTUTAR,SUM(NVL(D.BORCGECIKME,0)) AS BORCGECIKME,SUM(NVL(D.BORCGECIKME,0))+SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(V.GECIKME,0)) AS TAHSILATGECIKME,SUM(NVL(V.SONUCTOPLAM,0)) AS TAHSILATSONUCTOPLAM, 
                                        SUM(NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0)) KALANBORC, 
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBHACIZDETAY D
                                        LEFT JOIN BVKTEBHACIZBASLIK B ON B.ID=D.BVKTEBHACIZBASLIKID
                                        " + MakbuzToplami("BVKTEBHACIZ") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            sTablo += @" 
                                        GROUP BY B.YILI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,TD.BOLUMTIPI) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T ";
                            if (pType.OdemeDurumu == 2) sTablo += " WHERE BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) sTablo += " WHERE BORCDURUM='KISMEN ÖDENMİŞ' OR BORCDURUM='KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'";
                            if (pType.OdemeDurumu == 4) sTablo += " WHERE BORCDURUM='ÖDENMEMİŞ' OR BORCDURUM='ÖDENMEMİŞ-YAPILANDIRILMIŞ'";
                            break;

                        case 4://Donem tablo
                            // The per-notice seizure totals across sections use the same BORCTUTAR
                            // and BORCTOPLAM naming as the debt-notice pair.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTUTAR,SUM(NVL(D.BORCGECIKME,0)) AS BORCGECIKME,SUM(NVL(D.BORCGECIKME,0)) +SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(V.GECIKME,0)) AS TAHSILATGECIKME,SUM(NVL(V.SONUCTOPLAM,0)) AS TAHSILATSONUCTOPLAM, 
                                        SUM(NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0)) KALANBORC, 
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBHACIZDETAY D
                                        LEFT JOIN BVKTEBHACIZBASLIK B ON B.ID=D.BVKTEBHACIZBASLIKID
                                        " + MakbuzToplami("BVKTEBHACIZ") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            sTablo += @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T ";
                            if (pType.OdemeDurumu == 2) sTablo += " WHERE BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) sTablo += " WHERE BORCDURUM='KISMEN ÖDENMİŞ' OR BORCDURUM='KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'";
                            if (pType.OdemeDurumu == 4) sTablo += " WHERE BORCDURUM='ÖDENMEMİŞ' OR BORCDURUM='ÖDENMEMİŞ-YAPILANDIRILMIŞ'";
                            break;

                        case 5: //Ozet Iptal Tablo
                            // The seizure cancellation summary matches the other pairs. Each
                            // line's BORCTOPLAM minus its cancellation minus its collections is
                            // summed into KALANBORC.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,SUM(NVL(BVT.IPTALTOPLAM,0)) AS IPTALTOPLAM,SUM(NVL(D.BORCTOPLAM,0)-NVL(BVT.IPTALTOPLAM,0)) AS SONUCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,
                                        SUM(NVL(D.BORCTOPLAM,0) -NVL(BVT.IPTALTOPLAM,0)- NVL(V.TOPLAM,0)) KALANBORC
                                      

                                        FROM BVKTEBHACIZDETAY D
                                        LEFT JOIN BVKTEBHACIZBASLIK B ON B.ID=D.BVKTEBHACIZBASLIKID
                                        " + MakbuzToplami("BVKTEBHACIZ") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
                                        LEFT JOIN BVKTAHAKKUKIPTALDETAY BVT ON BVT.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 AND TD.TOPLAM>0  AND B.IPTALDURUMU=0" + ekle;
                            sTablo += @"
                                        GROUP BY B.YILI,TD.BOLUMTIPI
                                        ORDER BY B.YILI,TD.BOLUMTIPI) 
                                        
                                        SELECT *  FROM TABLO T";
                            break;
                    }
                    break;
                #endregion raportipi

                // Payment-call pair. Same column layout and rules as the debt-notice queries.
                case 4://Borcbildirim_Yesil
                    #region raportipi
                    // These are the same five views over BVKTEBODEMEYECAGRIDETAY and
                    // BVKTEBODEMEYECAGRIBASLIK, which are linked by BVKTEBODEMEYECAGRIBASLIKID.
                    switch (pType.RaporTipi)
                    {

                        case 1://Acılmamıs hali    
                            // As in the other per-line views, the receipt join keeps only receipts
                            // dated on or after this notice's BELGETARIHI. The same accrual line
                            // listed on several notices may count a receipt on one notice and not
                            // on another.
                            sTablo = @"SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI, TD.VERGIKODU,TD.VERGIADI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        NVL(D.BORCTOPLAM,0) AS BORCTUTAR,NVL(D.BORCGECIKME,0) AS BORCGECIKME,NVL(D.BORCGECIKME,0)+NVL(D.BORCTOPLAM,0) AS BORCTOPLAM,V.ODEMETARIHI,
                                        NVL(V.TOPLAM,0) AS TAHSILATTOPLAM,NVL(V.GECIKME,0) AS TAHSILATGECIKME,NVL(V.SONUCTOPLAM,0) AS TAHSILATSONUCTOPLAM,
                                        NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) KALANBORC, 
                                        CASE 
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >0 AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <NVL(D.BORCTUTAR,0)  AND TD.BVKTAHAKKUKTECILBASLIKID>0  THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >0 AND NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) <NVL(D.BORCTUTAR,0) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >= NVL(D.BORCTUTAR,0) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0) >= NVL(D.BORCTUTAR,0) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBODEMEYECAGRIDETAY D
                                        LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON B.ID=D.BVKTEBODEMEYECAGRIBASLIKID
                                        LEFT JOIN V_BVKTAHSILATMAKBUZDETAY V ON D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND V.MAKBUZTARIHI>=B.BELGETARIHI
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            sTablo += @" 
                                        ORDER BY B.YILI,B.TEBLIGATNO";
                            break;

                        case 2://Tebligata gore
                            // MakbuzToplami gets BVKTEBODEMEYECAGRI here, matching this pair's
                            // table names.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTUTAR,SUM(NVL(D.BORCGECIKME,0)) AS BORCGECIKME,SUM(NVL(D.BORCGECIKME,0))+SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(V.GECIKME,0)) AS TAHSILATGECIKME,SUM(NVL(V.SONUCTOPLAM,0)) AS TAHSILATSONUCTOPLAM, 
                                        SUM(NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0)) KALANBORC, 
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBODEMEYECAGRIDETAY D
                                        LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON B.ID=D.BVKTEBODEMEYECAGRIBASLIKID
                                        " + MakbuzToplami("BVKTEBODEMEYECAGRI") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            sTablo += @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T ";
                            if (pType.OdemeDurumu == 2) sTablo += " WHERE BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) sTablo += " WHERE BORCDURUM='KISMEN ÖDENMİŞ' OR BORCDURUM='KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'";
                            if (pType.OdemeDurumu == 4) sTablo += " WHERE BORCDURUM='ÖDENMEMİŞ' OR BORCDURUM='ÖDENMEMİŞ-YAPILANDIRILMIŞ'";
                            break;

                        case 3://Ozet tablo
                            // The per-year, per-section summary for this pair groups and filters
                            // labels exactly as the other pairs' summaries do.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTUTAR,SUM(NVL(D.BORCGECIKME,0)) AS BORCGECIKME,SUM(NVL(D.BORCGECIKME,0))+SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(V.GECIKME,0)) AS TAHSILATGECIKME,SUM(NVL(V.SONUCTOPLAM,0)) AS TAHSILATSONUCTOPLAM, 
                                        SUM(NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0)) KALANBORC, 
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBODEMEYECAGRIDETAY D
                                        LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON B.ID=D.BVKTEBODEMEYECAGRIBASLIKID
                                        " + MakbuzToplami("BVKTEBODEMEYECAGRI") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            sTablo += @" 
                                        GROUP BY B.YILI,TD.BOLUMTIPI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,TD.BOLUMTIPI) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T ";
                            if (pType.OdemeDurumu == 2) sTablo += " WHERE BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) sTablo += " WHERE BORCDURUM='KISMEN ÖDENMİŞ' OR BORCDURUM='KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'";
                            if (pType.OdemeDurumu == 4) sTablo += " WHERE BORCDURUM='ÖDENMEMİŞ' OR BORCDURUM='ÖDENMEMİŞ-YAPILANDIRILMIŞ'";
                            break;

                        case 4://Donem tablo 
                            // Per-notice totals across sections for this pair. BORCDURUM is worked
                            // out from the summed D.BORCTUTAR, not from the BORCTUTAR column
                            // shown.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTUTAR,SUM(NVL(D.BORCGECIKME,0)) AS BORCGECIKME,SUM(NVL(D.BORCGECIKME,0))+SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(V.GECIKME,0)) AS TAHSILATGECIKME,SUM(NVL(V.SONUCTOPLAM,0)) AS TAHSILATSONUCTOPLAM, 
                                        SUM(NVL(D.BORCTUTAR,0) - NVL(V.TOPLAM,0)) KALANBORC, 
                                        CASE 
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN 'KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >0 AND SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) THEN 'KISMEN ÖDENMİŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) AND TD.BVKTAHAKKUKTECILBASLIKID>0 THEN  'ÖDENMEMİŞ-YAPILANDIRILMIŞ'
                                        WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) THEN  'ÖDENMEMİŞ'
                                        END BORCDURUM

                                        FROM BVKTEBODEMEYECAGRIDETAY D
                                        LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON B.ID=D.BVKTEBODEMEYECAGRIBASLIKID
                                        " + MakbuzToplami("BVKTEBODEMEYECAGRI") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 
                                        AND TD.TOPLAM>0 AND B.IPTALDURUMU=0 " + ekle;
                            sTablo += @" 
                                        GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI,B.TEBLIGTARIHI,TD.BVKTAHAKKUKTECILBASLIKID

                                        ORDER BY B.YILI,B.TEBLIGATNO) 
                                        
                                        SELECT * 
                                        
                                        FROM TABLO T ";
                            if (pType.OdemeDurumu == 2) sTablo += " WHERE BORCDURUM='TAMAMI ÖDENMİŞ'";
                            if (pType.OdemeDurumu == 3) sTablo += " WHERE BORCDURUM='KISMEN ÖDENMİŞ' OR BORCDURUM='KISMEN ÖDENMİŞ-YAPILANDIRILMIŞ'";
                            if (pType.OdemeDurumu == 4) sTablo += " WHERE BORCDURUM='ÖDENMEMİŞ' OR BORCDURUM='ÖDENMEMİŞ-YAPILANDIRILMIŞ'";
                            break;

                        case 5: //Ozet Iptal Tablo
                            // The cancellation summary for this pair has no BORCDURUM, so any
                            // OdemeDurumu returns every year and section.
                            sTablo = @"WITH TABLO AS (SELECT B.YILI,DECODE(TD.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,SUM(NVL(BVT.IPTALTOPLAM,0)) AS IPTALTOPLAM,SUM(NVL(D.BORCTOPLAM,0)-NVL(BVT.IPTALTOPLAM,0)) AS SONUCTOPLAM,
                                        SUM(NVL(V.TOPLAM,0)) AS TAHSILATTOPLAM,
                                        SUM(NVL(D.BORCTOPLAM,0) -NVL(BVT.IPTALTOPLAM,0)- NVL(V.TOPLAM,0)) KALANBORC
                                      

                                        FROM BVKTEBODEMEYECAGRIDETAY D
                                        LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON B.ID=D.BVKTEBODEMEYECAGRIBASLIKID
                                        " + MakbuzToplami("BVKTEBODEMEYECAGRI") + @"
                                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
                                        LEFT JOIN BVKTAHAKKUKIPTALDETAY BVT ON BVT.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                                        WHERE D.ID>0 AND TD.TOPLAM>0  AND B.IPTALDURUMU=0" + ekle;
                            sTablo += @"
                                        GROUP BY B.YILI,TD.BOLUMTIPI
                                        ORDER BY B.YILI,TD.BOLUMTIPI) 
                                        
                                        SELECT *  FROM TABLO T";
                            break;
                    }
                    break;
                    #endregion raportipi
            }

            #endregion Sql Olustuyor
            DataTable d = new DataTable();
            // Exactly one statement runs per call; the pair, grain and filters were all fixed
            // above.
            d = VtIslem.ExecuteReader(sTablo);
            // The table is named RAPOR for every combination, but its columns differ by RaporTipi.
            // Readers of r.Data get the column set of the view asked for.
            d.TableName = "RAPOR";
            // The returned RaporType carries this one table, and no other table is added in this
            // method.
            r.Data.Tables.Add(d);
            return r;
        }

        /// <summary>
        /// Turns a comma list into a list of whole numbers for an SQL IN clause. Each part is
        /// trimmed, parsed as a long in invariant culture and written back, so the output holds
        /// only digits, minus signs and commas. Example: " 1, 3,,5" gives "1,3,5". Null input, or
        /// input with only blank parts, gives an empty string. Duplicates are kept.
        /// </summary>
        private static string SayiListesi(object pDeger)
        {
            // Convert.ToString returns an empty string for null, and the ?? also covers a null
            // result, so Split below always has text. An int such as 5 becomes "5" in invariant
            // form.
            string metin = Convert.ToString(pDeger, CultureInfo.InvariantCulture) ?? "";
            List<string> sayilar = new List<string>();
            // Splitting an empty string yields one blank part, which the loop skips, so empty
            // input ends with an empty list.
            foreach (string parca in metin.Split(','))
            {
                // Blank parts, as from ",," or a trailing comma, are skipped rather than rejected.
                if (parca.Trim().Length == 0) continue;
                // NumberStyles.Integer accepts a leading + or − and surrounding spaces, but no
                // decimal point or group separator. A value like "1,000" never arrives whole,
                // because the comma has already split it.
                long sayi;
                // A part such as "2a" or "1.5", or one outside the long range, throws
                // ArgumentException before any query runs.
                if (!long.TryParse(parca.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out sayi))
                    throw new ArgumentException("Geçersiz liste değeri: " + parca.Trim());
                // Writing the parsed value back turns "+007" into "7".
                sayilar.Add(sayi.ToString(CultureInfo.InvariantCulture));
            }
            // With no parts kept, the result is empty, which leaves the caller's IN brackets
            // empty, and Oracle rejects that statement.
            return string.Join(",", sayilar);
        }
    }
}
