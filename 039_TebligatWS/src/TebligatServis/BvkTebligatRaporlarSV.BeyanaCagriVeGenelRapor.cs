/*
 * Builds report data for a tax notification web service: filter fields from the request are turned
 * into SQL text, run through VtIslem.ExecuteReader, and returned as a named DataTable in the
 * response's Data set. Each public method first passes the request's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol, and only then touches the database. BeyanaCagriSabitYukleme
 * supplies a MAHALLE table, and BeyanaCagriListesi filters by neighbourhood through MahalleIdler.
 * TebligatGenelRaporListesi picks a header/detail table pair by TebligatTipi (1, 2, 3 or 5) and
 * either lists notices one per row or sums them per SICILKODU. List-valued filters pass through
 * GuvenliListe before being placed inside an SQL IN clause, while single values are formatted by
 * SqlKolonEkle.
 */
#region Kullanilan Namespacelerin listelenmesi
using Tebligat.Lib.CInterface;
using System;
using System.Data;
using System.Text.RegularExpressions;
using BelmeRo.WS.Vt;
#endregion

namespace Tebligat.WS.TebligatServis
{
    public partial class BvkTebligatRaporlarSV : IBvkTebligatRaporlarSV
    {
        /// <summary>
        /// Returns a response holding one table, MAHALLE, filled by NumMahalleCI.MahalleDoldur with
        /// zero and empty-string arguments; the request is read only for its ServisKontrol.
        /// </summary>
        public BeyanaCagriRaportType BeyanaCagriSabitYukleme(BeyanaCagriRaportType pType)
        {
            BeyanaCagriRaportType retType = new BeyanaCagriRaportType();

            //Gelen isteği kontrol edilmesi
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable tbl = new Numarataj.WS.CIslem.NumMahalleCI().MahalleDoldur(0, "", 0, "");
            // The table is named before it is added, so it can be read back from the data set as
            // MAHALLE rather than under a default name.
            tbl.TableName = "MAHALLE";
            retType.Data.Tables.Add(tbl);
            return retType;
        }

        /// <summary>
        /// Lists BVKTEBBEYANACAGRIDETAY lines joined to their header and to the V_NUMBAGIMSIZ
        /// address view, narrowed by the optional ranges in the request and ordered by YILI and
        /// TEBLIGATNO.
        /// </summary>
        public BeyanaCagriRaportType BeyanaCagriListesi(BeyanaCagriRaportType pType)
        {
            BeyanaCagriRaportType retType = new BeyanaCagriRaportType();

            //Gelen isteği kontrol edilmesi
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Each filter below brings its own leading AND, so strWhere can follow the fixed
            // BCB.ID>0 AND BCB.IPTALDURUMU=0 conditions directly; an empty strWhere leaves only
            // those two.
            string strWhere = "";
            string strSql = "";

            // Numeric bounds are added only when greater than zero, so zero leaves that side open.
            // Example: BslSicilKodu=100 and BtsSicilKodu=0 give just BCB.SICILKODU>=100.
            if (pType.BslSicilKodu > 0)
                strWhere += " AND BCB.SICILKODU>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);

            if (pType.BtsSicilKodu > 0)
                strWhere += " AND BCB.SICILKODU<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);

            // The ids pass through GuvenliListe, which keeps only integer or single-quoted items,
            // or yields NULL when none remain, and N.MAHALLEID IN (NULL) matches no rows. Since N
            // is LEFT JOINed, this filter also drops detail lines whose ADRESNO has no match in
            // V_NUMBAGIMSIZ.
            if (pType.MahalleIdler.Length > 0)
                strWhere += " AND N.MAHALLEID IN (" + GuvenliListe(pType.MahalleIdler) + ")";

            if (pType.BslBelgeNo > 0)
                strWhere += " AND BCB.TEBLIGATNO>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslBelgeNo);

            if (pType.BtsBelgeNo > 0)
                strWhere += " AND BCB.TEBLIGATNO<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsBelgeNo);

            // Ada and parsel bounds test the detail table BCD, while the registry, notice number
            // and date bounds test the header BCB.
            if (pType.BslAda > 0)
                strWhere += " AND BCD.ADA>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslAda);

            if (pType.BtsAda > 0)
                strWhere += " AND BCD.ADA<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsAda);

            if (pType.BslParsel > 0)
                strWhere += " AND BCD.PARSEL>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslParsel);

            if (pType.BtsParsel > 0)
                strWhere += " AND BCD.PARSEL<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsParsel);

            // Date bounds are added only when KentIsDate accepts the value; otherwise that side of
            // the date range stays open.
            if (Kent.Common.ObjeDonustur.KentIsDate(pType.BslBelgeTarihi))
                strWhere += " AND BCB.BELGETARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslBelgeTarihi);

            if (Kent.Common.ObjeDonustur.KentIsDate(pType.BtsBelgeTarihi))
                strWhere += " AND BCB.BELGETARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsBelgeTarihi);

            // BCB is LEFT JOINed, but the WHERE tests on BCB.ID and BCB.IPTALDURUMU discard detail
            // rows without a header, so only details of existing non-cancelled headers are listed.
            // ADISOYADI joins ADI and SOYADI with one space through the || operator.
            strSql = @"SELECT BCB.YILI,BCB.TEBLIGATNO,BCB.SICILKODU,BCB.ADI||' '||BCB.SOYADI AS ADISOYADI,BCB.BELGETARIHI,BCB.DUZENLEMETARIHI,
                    BCD.ADRESNO,BCD.ADA,BCD.PARSEL,BCD.MAHALLE,BCD.CINSI,BCD.BEYAN

                    FROM BVKTEBBEYANACAGRIDETAY BCD
                    LEFT JOIN BVKTEBBEYANACAGRIBASLIK BCB ON BCB.ID=BCD.BVKTEBBEYANACAGRIBASLIKID
                    LEFT JOIN V_NUMBAGIMSIZ N ON N.BAGIMSIZADRESNO=BCD.ADRESNO

                    WHERE BCB.ID>0 AND BCB.IPTALDURUMU=0" + strWhere + @"
                    ORDER BY BCB.YILI,BCB.TEBLIGATNO";

            DataTable dtbl = VtIslem.ExecuteReader(strSql);
            // The whole result goes back as a single table named LISTE.
            dtbl.TableName = "LISTE";
            retType.Data.Tables.Add(dtbl);

            return retType;
        }

        /// <summary>
        /// Serves two report shapes chosen by RaporTipi: 1 lists each notice with its debt total, 2
        /// groups notices by SICILKODU with debt and collection sums. Any other RaporTipi returns
        /// retType with no table added.
        /// </summary>
        public RaporType TebligatGenelRaporListesi(RaporType pType)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            RaporType retType = new RaporType();

            if (pType.RaporTipi == 1)
            {
                string strSql = "";

                // The two select lists differ only in the IPTALTARIHI column, taken from
                // B.SONKAYITTARIHI for TebligatTipi 2 and from B.IPTALTARIHI otherwise. In both, a
                // null DUZENLEYEN falls back to the ADI of the SERVISKULLANICI row whose ID is
                // B.ILKKAYITKULLANICIID, and IPTALDURUMU 1 or 0 is shown as 'IPTAL' or '-'.
                if (pType.TebligatTipi == 2)//ODEMEYE DAVET
                {
                    strSql = @"select B.TEBLIGATNO, CASE WHEN B.DUZENLEYEN IS NULL THEN (SELECT ADI FROM SERVISKULLANICI WHERE ID=B.ILKKAYITKULLANICIID) ELSE B.DUZENLEYEN END DUZENLEYEN,B.SICILKODU,
                        B.BELGETARIHI,B.ADI,B.SOYADI,D.TOPLAM,B.IADETARIHI,B.TEBLIGTARIHI,B.IPTALACIKLAMA,B.SONKAYITTARIHI AS IPTALTARIHI,CASE IPTALDURUMU WHEN 1 THEN 'IPTAL' WHEN 0 THEN '-' END AS IPTALDURUMU";
                }
                else
                {
                    strSql = @"select B.TEBLIGATNO, CASE WHEN B.DUZENLEYEN IS NULL THEN (SELECT ADI FROM SERVISKULLANICI WHERE ID=B.ILKKAYITKULLANICIID) ELSE B.DUZENLEYEN END DUZENLEYEN,
                        B.SICILKODU,B.BELGETARIHI,B.ADI,B.SOYADI,D.TOPLAM,B.IADETARIHI,B.TEBLIGTARIHI,B.IPTALACIKLAMA,B.IPTALTARIHI,CASE IPTALDURUMU WHEN 1 THEN 'IPTAL' WHEN 0 THEN '-' END AS IPTALDURUMU";
                }

                //Çekilmek istenen tebligat tipine göre join ve where eklemesi
                if (pType.TebligatTipi == 1)
                {
                    // Each TebligatTipi branch appends the FROM of its own header table B and a
                    // LEFT JOIN to D, which sums BORCTOPLAM of that header's detail lines through
                    // the BVKTAHAKKUKDETAY, BVKTAHAKKUKBASLIK and BVKBEYAN chain; nvl turns a null
                    // sum into 0.
                    strSql += @" FROM BVKTEBIHBARNAMEBASLIK  B 
                        LEFT JOIN (SELECT nvl(SUM(BORCTOPLAM),0) AS TOPLAM,BVKTEBIHBARNAMEBASLIKID 
                                                                                FROM BVKTEBIHBARNAMEDETAY D,BVKTAHAKKUKDETAY TD,BVKTAHAKKUKBASLIK BT,BVKBEYAN BYN
                                                                                where D.BVKTAHAKKUKDETAYID=TD.ID AND BT.ID=TD.BVKTAHAKKUKBASLIKID AND
                                                                                BYN.ID=BT.BVKBEYANID ";
                    // When BolumTipi is given, only detail lines whose BVKBEYAN.BEYANTIPI maps
                    // through FN_BVKBEYANBOLUMTIPI to a listed value count toward TOPLAM; the
                    // value is converted with KentString and filtered by GuvenliListe first.
                    if (pType.BolumTipi.Length > 0)
                    {
                        strSql += " AND FN_BVKBEYANBOLUMTIPI( BYN.BEYANTIPI ) IN ( " + GuvenliListe(Kent.Common.ObjeDonustur.KentString(pType.BolumTipi)) + ")";
                    }
                    // D is joined on the header's own ID, and B.ID>0 opens the WHERE so every
                    // later filter can start with AND.
                    strSql += @"GROUP BY BVKTEBIHBARNAMEBASLIKID) D ON D.BVKTEBIHBARNAMEBASLIKID=B.ID  WHERE B.ID>0 ";
                }

                // Same pattern as above, built on the BVKTEBODEMEYECAGRI header and detail tables.
                if (pType.TebligatTipi == 2)//ODEMEYE DAVET
                {
                    strSql += @" FROM BVKTEBODEMEYECAGRIBASLIK B 
                        LEFT JOIN (SELECT nvl(SUM(BORCTOPLAM),0) AS TOPLAM,BVKTEBODEMEYECAGRIBASLIKID 
                                                                                FROM BVKTEBODEMEYECAGRIDETAY D,BVKTAHAKKUKDETAY TD,BVKTAHAKKUKBASLIK BT,BVKBEYAN BYN
                                                                                where D.BVKTAHAKKUKDETAYID=TD.ID AND BT.ID=TD.BVKTAHAKKUKBASLIKID AND
                                                                                BYN.ID=BT.BVKBEYANID";
                    if (pType.BolumTipi.Length > 0)
                    {
                        strSql += " AND FN_BVKBEYANBOLUMTIPI( BYN.BEYANTIPI ) IN ( " + GuvenliListe(Kent.Common.ObjeDonustur.KentString(pType.BolumTipi)) + ")";
                    }
                    strSql += @" GROUP BY BVKTEBODEMEYECAGRIBASLIKID) D ON D.BVKTEBODEMEYECAGRIBASLIKID=B.ID  WHERE B.ID>0 ";
                }

                // Same pattern, built on the BVKTEBODEME header and detail tables.
                if (pType.TebligatTipi == 3)
                {
                    strSql += @" FROM BVKTEBODEMEBASLIK B 
                        LEFT JOIN (SELECT nvl(SUM(BORCTOPLAM),0) AS TOPLAM,BVKTEBODEMEBASLIKID 
                                                                                FROM BVKTEBODEMEDETAY D,BVKTAHAKKUKDETAY TD,BVKTAHAKKUKBASLIK BT,BVKBEYAN BYN
                                                                                where D.BVKTAHAKKUKDETAYID=TD.ID AND BT.ID=TD.BVKTAHAKKUKBASLIKID AND
                                                                                BYN.ID=BT.BVKBEYANID";
                    if (pType.BolumTipi.Length > 0)
                    {
                        strSql += " AND FN_BVKBEYANBOLUMTIPI( BYN.BEYANTIPI ) IN ( " + GuvenliListe(Kent.Common.ObjeDonustur.KentString(pType.BolumTipi)) + ")";
                    }
                    strSql += @" GROUP BY BVKTEBODEMEBASLIKID) D ON D.BVKTEBODEMEBASLIKID=B.ID WHERE B.ID>0  ";
                }

                // Same pattern, built on the BVKTEBHACIZ header and detail tables.
                if (pType.TebligatTipi == 5)
                {
                    strSql += @" FROM BVKTEBHACIZBASLIK B 
                        LEFT JOIN (SELECT nvl(SUM(BORCTOPLAM),0) AS TOPLAM,BVKTEBHACIZBASLIKID 
                                                                                FROM BVKTEBHACIZDETAY D,BVKTAHAKKUKDETAY TD,BVKTAHAKKUKBASLIK BT,BVKBEYAN BYN
                                                                                where D.BVKTAHAKKUKDETAYID=TD.ID AND BT.ID=TD.BVKTAHAKKUKBASLIKID AND
                                                                                BYN.ID=BT.BVKBEYANID";
                    if (pType.BolumTipi.Length > 0)
                    {
                        strSql += " AND FN_BVKBEYANBOLUMTIPI( BYN.BEYANTIPI ) IN ( " + GuvenliListe(Kent.Common.ObjeDonustur.KentString(pType.BolumTipi)) + ")";
                    }
                    strSql += @" GROUP BY BVKTEBHACIZBASLIKID) D ON D.BVKTEBHACIZBASLIKID=B.ID WHERE B.ID>0  ";
                }

                //Tebligat Tarihi
                if (Kent.Common.ObjeDonustur.KentIsDate(pType.BslTebligatTarihi))
                    strSql += " AND B.BELGETARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslTebligatTarihi);

                // Both date bounds test B.BELGETARIHI, and each is added only when KentIsDate
                // accepts its value.
                if (Kent.Common.ObjeDonustur.KentIsDate(pType.BtsTebligatTarihi))
                    strSql += " AND B.BELGETARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsTebligatTarihi);

                //Teblig Durumu
                if (pType.TebligDurumu == 2)
                    strSql += @" AND B.TEBLIGTARIHI IS NOT NULL";

                // With code 2 above: 3 keeps notices with neither TEBLIGTARIHI nor IADETARIHI, 4
                // those with an IADETARIHI, 5 only cancelled ones; any other TebligDurumu adds no
                // condition.
                if (pType.TebligDurumu == 3)
                    strSql += @" AND B.TEBLIGTARIHI IS NULL AND B.IADETARIHI IS NULL";

                if (pType.TebligDurumu == 4)
                    strSql += @" AND B.IADETARIHI IS NOT NULL";

                if (pType.TebligDurumu == 5)
                    strSql += @" AND B.IPTALDURUMU=1";

                //Iptal Durumu
                if (pType.IptalDurumu == 2)
                    strSql += @" AND B.IPTALDURUMU=0";

                // IptalDurumu 2 keeps IPTALDURUMU=0 and 3 keeps IPTALDURUMU=1; other values leave
                // cancellation unfiltered. TebligDurumu 5 together with IptalDurumu 2 asks for
                // both 1 and 0, so no rows match.
                if (pType.IptalDurumu == 3)
                    strSql += @" AND B.IPTALDURUMU=1";

                //SicilKodu
                if (pType.BslSicilKodu > 0)
                    strSql += " AND B.SICILKODU>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);

                if (pType.BtsSicilKodu > 0)
                    strSql += " AND B.SICILKODU<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);

                //Borc Toplam
                if (pType.BslBorcLimiti > 0)
                {
                    // The debt limits test D.TOPLAM in WHERE, so headers with no D row (TOPLAM
                    // null) drop out whenever a limit is applied.
                    strSql += " AND D.TOPLAM>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslBorcLimiti);
                }

                if (pType.BtsBorcLimiti > 0)
                {
                    strSql += " AND D.TOPLAM<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsBorcLimiti);
                }

                // When either limit is zero, D.TOPLAM>0 is added as well, removing zero-debt
                // notices and headers with no detail rows. Example: BslBorcLimiti=100,
                // BtsBorcLimiti=0 give D.TOPLAM>=100 AND D.TOPLAM>0; with 100 and 500 only the two
                // range conditions are added.
                if (pType.BslBorcLimiti == 0 || pType.BtsBorcLimiti == 0)
                {
                    strSql += " AND D.TOPLAM>0";
                }

                // The rows are returned in a table named RAPOR.
                strSql += " ORDER BY B.TEBLIGATNO"; //Sonuç Sıralama

                DataTable dtbl = new DataTable();
                dtbl = VtIslem.ExecuteReader(strSql);
                dtbl.TableName = "RAPOR";
                retType.Data.Tables.Add(dtbl);
            }

            // WHERE and HAVING conditions are gathered in separate strings first: the WHERE part
            // must come before the outer GROUP BY, while the debt limits test SUM(D.TOPLAM) and
            // belong after it.
            if (pType.RaporTipi == 2)
            {
                string strSql = "";
                string strSqlWhere = "";
                string strSqlHaving = "";

                if (pType.BslSicilKodu > 0)
                    strSqlWhere += " AND B.SICILKODU>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);

                if (pType.BtsSicilKodu > 0)
                    strSqlWhere += " AND B.SICILKODU<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);

                if (Kent.Common.ObjeDonustur.KentIsDate(pType.BslTebligatTarihi))
                    strSqlWhere += " AND B.BELGETARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslTebligatTarihi);

                if (Kent.Common.ObjeDonustur.KentIsDate(pType.BtsTebligatTarihi))
                    strSqlWhere += " AND B.BELGETARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsTebligatTarihi);

                if (pType.BslBorcLimiti > 0)
                {
                    // Limits here apply to the per-registry sum, not to single notices: with
                    // BslBorcLimiti=1000, a SICILKODU whose notices total 600 and 500 passes,
                    // since 1100>=1000.
                    strSqlHaving += " AND SUM(D.TOPLAM)>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslBorcLimiti);
                }

                if (pType.BtsBorcLimiti > 0)
                {
                    strSqlHaving += " AND SUM(D.TOPLAM)<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsBorcLimiti);
                }
                // Each TebligatTipi branch builds the whole query. D gives one row per header,
                // tahakkuk detail and IPTALTOPLAM, with BORCTOPLAM summed and TAHSILAT taken from
                // FN_BVKTAHSILATTOPLAMI for that detail, read through V_BVKTAHAKKUKDETAY. The
                // outer select sums TOPLAM and TAHSILAT per SICILKODU, ADI and SOYADI.
                if (pType.TebligatTipi == 1)
                {
                    strSql = @"select 
                        B.SICILKODU,B.ADI,B.SOYADI,NVL(SUM(D.TOPLAM),0) AS GENELTOPLAM,NVL(SUM(D.TAHSILAT),0) AS TAHSILAT
                        fROM BVKTEBIHBARNAMEBASLIK B 
                        LEFT JOIN (SELECT nvl(SUM(D.BORCTOPLAM),0) AS TOPLAM,BVKTEBIHBARNAMEBASLIKID, FN_BVKTAHSILATTOPLAMI  ( D.BVKTAHAKKUKDETAYID, 0 ) AS TAHSILAT,TD.IPTALTOPLAM,D.BVKTAHAKKUKDETAYID
                                                                                FROM BVKTEBIHBARNAMEDETAY D,V_BVKTAHAKKUKDETAY TD,BVKTAHAKKUKBASLIK BT,BVKBEYAN BYN
                                                                                where D.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID AND BT.ID=TD.BVKTAHAKKUKBASLIKID AND
                                                                                BYN.ID=BT.BVKBEYANID";
                    if (pType.BolumTipi.Length > 0)
                    {
                        strSql += " AND FN_BVKBEYANBOLUMTIPI( BYN.BEYANTIPI ) IN ( " + GuvenliListe(Kent.Common.ObjeDonustur.KentString(pType.BolumTipi)) + ")";
                    }
                    // Only non-cancelled headers with TEBLIGDURUMU 0 or 1 and a positive D.TOPLAM
                    // are counted; D.TOPLAM>0 also drops headers without a D row. strSqlWhere is
                    // placed here, before the outer GROUP BY.
                    strSql += @" GROUP BY BVKTEBIHBARNAMEBASLIKID,D.BVKTAHAKKUKDETAYID,TD.IPTALTOPLAM,D.BVKTAHAKKUKDETAYID) D ON D.BVKTEBIHBARNAMEBASLIKID=B.ID 
                                                                                WHERE B.ID>0 AND D.TOPLAM>0                                                                                 
                                                                                AND B.IPTALDURUMU=0 AND B.TEBLIGDURUMU IN (0,1) " + strSqlWhere;

                    // ADI and SOYADI are part of the grouping, so one SICILKODU whose headers
                    // carry different names produces one row per name.
                    strSql += @"GROUP BY B.SICILKODU,B.ADI,B.SOYADI ";
                }

                // Same query as above, built on the BVKTEBODEMEYECAGRI header and detail tables.
                if (pType.TebligatTipi == 2)//ODEMEYE DAVET
                {
                    strSql = @"select  
                        B.SICILKODU,B.ADI,B.SOYADI,NVL(SUM(D.TOPLAM),0) AS GENELTOPLAM,NVL(SUM(D.TAHSILAT),0) AS TAHSILAT
                        fROM BVKTEBODEMEYECAGRIBASLIK B 
                        LEFT JOIN (SELECT nvl(SUM(D.BORCTOPLAM),0) AS TOPLAM,BVKTEBODEMEYECAGRIBASLIKID, FN_BVKTAHSILATTOPLAMI  ( D.BVKTAHAKKUKDETAYID, 0 ) AS TAHSILAT,TD.IPTALTOPLAM,D.BVKTAHAKKUKDETAYID
                                                                                FROM BVKTEBODEMEYECAGRIDETAY D,V_BVKTAHAKKUKDETAY TD,BVKTAHAKKUKBASLIK BT,BVKBEYAN BYN
                                                                                where D.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID AND BT.ID=TD.BVKTAHAKKUKBASLIKID AND
                                                                                BYN.ID=BT.BVKBEYANID";
                    if (pType.BolumTipi.Length > 0)
                    {
                        strSql += " AND FN_BVKBEYANBOLUMTIPI( BYN.BEYANTIPI ) IN ( " + GuvenliListe(Kent.Common.ObjeDonustur.KentString(pType.BolumTipi)) + ")";
                    }
                    strSql += @" GROUP BY BVKTEBODEMEYECAGRIBASLIKID,D.BVKTAHAKKUKDETAYID,TD.IPTALTOPLAM,D.BVKTAHAKKUKDETAYID) D ON D.BVKTEBODEMEYECAGRIBASLIKID=B.ID 
                                                                                WHERE B.ID>0 AND D.TOPLAM>0                                                                                  
                                                                                AND B.IPTALDURUMU=0 AND B.TEBLIGDURUMU IN (0,1) " + strSqlWhere;

                    strSql += @"GROUP BY B.SICILKODU,B.ADI,B.SOYADI ";
                }

                // Same query, built on the BVKTEBODEME header and detail tables.
                if (pType.TebligatTipi == 3)
                {
                    strSql = @"select  
                        B.SICILKODU,B.ADI,B.SOYADI,NVL(SUM(D.TOPLAM),0) AS GENELTOPLAM,NVL(SUM(D.TAHSILAT),0) AS TAHSILAT
                        fROM BVKTEBODEMEBASLIK B 
                        LEFT JOIN (SELECT nvl(SUM(D.BORCTOPLAM),0) AS TOPLAM,BVKTEBODEMEBASLIKID, FN_BVKTAHSILATTOPLAMI  ( D.BVKTAHAKKUKDETAYID, 0 ) AS TAHSILAT,TD.IPTALTOPLAM,D.BVKTAHAKKUKDETAYID
                                                                                FROM BVKTEBODEMEDETAY D,V_BVKTAHAKKUKDETAY TD,BVKTAHAKKUKBASLIK BT,BVKBEYAN BYN
                                                                                where D.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID AND BT.ID=TD.BVKTAHAKKUKBASLIKID AND
                                                                                BYN.ID=BT.BVKBEYANID";
                    if (pType.BolumTipi.Length > 0)
                    {
                        strSql += " AND FN_BVKBEYANBOLUMTIPI( BYN.BEYANTIPI ) IN ( " + GuvenliListe(Kent.Common.ObjeDonustur.KentString(pType.BolumTipi)) + ")";
                    }
                    strSql += @" GROUP BY BVKTEBODEMEBASLIKID,D.BVKTAHAKKUKDETAYID,TD.IPTALTOPLAM,D.BVKTAHAKKUKDETAYID) D ON D.BVKTEBODEMEBASLIKID=B.ID 
                                                                                WHERE B.ID>0 AND D.TOPLAM>0                                                                                  
                                                                                AND B.IPTALDURUMU=0 AND B.TEBLIGDURUMU IN (0,1)  " + strSqlWhere;

                    strSql += @"GROUP BY B.SICILKODU,B.ADI,B.SOYADI ";
                }

                // Same query, built on the BVKTEBHACIZ header and detail tables.
                if (pType.TebligatTipi == 5)
                {
                    strSql = @"select  
                        B.SICILKODU,B.ADI,B.SOYADI,NVL(SUM(D.TOPLAM),0) AS GENELTOPLAM,NVL(SUM(D.TAHSILAT),0) AS TAHSILAT
                        fROM BVKTEBHACIZBASLIK B 
                        LEFT JOIN (SELECT nvl(SUM(D.BORCTOPLAM),0) AS TOPLAM,BVKTEBHACIZBASLIKID, FN_BVKTAHSILATTOPLAMI  ( D.BVKTAHAKKUKDETAYID, 0 ) AS TAHSILAT,TD.IPTALTOPLAM,D.BVKTAHAKKUKDETAYID
                                                                                FROM BVKTEBHACIZDETAY D,V_BVKTAHAKKUKDETAY TD,BVKTAHAKKUKBASLIK BT,BVKBEYAN BYN
                                                                                where D.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID AND BT.ID=TD.BVKTAHAKKUKBASLIKID AND
                                                                                BYN.ID=BT.BVKBEYANID";
                    if (pType.BolumTipi.Length > 0)
                    {
                        strSql += " AND FN_BVKBEYANBOLUMTIPI( BYN.BEYANTIPI ) IN ( " + GuvenliListe(Kent.Common.ObjeDonustur.KentString(pType.BolumTipi)) + ")";
                    }
                    strSql += @" GROUP BY BVKTEBHACIZBASLIKID,D.BVKTAHAKKUKDETAYID,TD.IPTALTOPLAM,D.BVKTAHAKKUKDETAYID) D ON D.BVKTEBHACIZBASLIKID=B.ID 
                                                                                WHERE B.ID>0 AND D.TOPLAM>0                                                                                 
                                                                                AND B.IPTALDURUMU=0 AND B.TEBLIGDURUMU IN (0,1)" + strSqlWhere;

                    strSql += @"GROUP BY B.SICILKODU,B.ADI,B.SOYADI ";
                }

                // HAVING SUM(D.TOPLAM)>0 is always present, so the gathered limits, each starting
                // with AND, can follow it directly.
                strSql += "HAVING SUM(D.TOPLAM)>0 " + strSqlHaving;
                // Grouped rows are ordered by SICILKODU and returned in a table named RAPOR.
                strSql += "ORDER BY B.SICILKODU";

                DataTable dtbl = new DataTable();
                dtbl = VtIslem.ExecuteReader(strSql);
                dtbl.TableName = "RAPOR";
                retType.Data.Tables.Add(dtbl);
            }

            // For RaporTipi 1 or 2, retType holds one RAPOR table; for other values, nothing has
            // been added.
            return retType;
        }

        //Virgülle ayrılmış listede yalnız sayı ve tırnaklı değerlerin bırakılması
        private static string GuvenliListe(string pListe)
        {
            // Builds the result by splitting on commas, trimming each item, and keeping it only if
            // it is an optionally negative integer or single-quoted text with no inner quote.
            // Example: " 12, 'A',x, -3,'b'c'" gives "12,'A',-3".
            string strSonuc = "";

            if (pListe != null)
            {
                foreach (string strDeger in pListe.Split(','))
                {
                    string strTemiz = strDeger.Trim();
                    // Kept items are joined with a comma before every item except the first, so
                    // the output has no leading or trailing separator.
                    if (Regex.IsMatch(strTemiz, @"^-?\d+$") || Regex.IsMatch(strTemiz, @"^'[^']*'$"))
                        strSonuc += (strSonuc.Length > 0 ? "," : "") + strTemiz;
                }
            }

            // A null input, an empty one, or one where every item is dropped returns the literal
            // NULL, so the surrounding IN ( ) stays valid SQL and matches nothing.
            return strSonuc.Length > 0 ? strSonuc : "NULL";
        }
    }
}
