/*
 * Builds and runs the Oracle queries that gather the debtors and debt lines for a bulk
 * payment-order mailing, and returns them as a DataSet. The single public method assembles SQL
 * text by string concatenation from the fields of the incoming criteria object. It runs a header
 * query first and then a detail query through VtIslem.ExecuteReader, and it adds both tables to
 * the DataSet in that order. SadecePostaMasrafiEkle is checked first; otherwise TebligatDurumu
 * picks one of four sources. The two private helpers turn comma-separated text into SQL value
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Transactions;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using BelmeRo.WS;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CRapor
{
    public partial class BvkTebligatRaporlarCI
    {
        /// <summary>
        /// Turns a comma-separated list of declaration types into quoted SQL literals for an
        /// IN(...) clause. The input must not be null, because Split is called on it directly.
        /// Callers check string.IsNullOrEmpty before calling.
        /// </summary>
        private static string BeyanTipleriListesi(string beyanTipleri)
        {
            // Each item is trimmed, stripped of surrounding single quotes, and trimmed again. Any
            // quote left inside is doubled, and then the item is wrapped in quotes. For example,
            // the text a, 'b' ,c'd becomes 'a','b','c''d'. Empty items between commas become the
            // literal ''.
            return string.Join(",", beyanTipleri.Split(',').Select(t => "'" + t.Trim().Trim('\'').Trim().Replace("'", "''") + "'"));
        }

        /// <summary>
        /// Builds "(kolon IN(...) OR kolon IN(...))" with at most 1000 values in each IN list.
        /// </summary>
        internal static string InListesi(string kolon, string liste)
        {
            // The items are not trimmed or quoted here, so the caller must pass text whose
            // comma-separated pieces are already valid SQL values. An empty string still splits
            // into one empty item and so produces one IN list.
            string[] ogeler = liste.Split(',');
            List<string> parcalar = new List<string>();
            // The index moves in steps of 1000, so each pass takes the next chunk. For 2501 items
            // the loop runs at i = 0, 1000 and 2000, giving chunks of 1000, 1000 and 501.
            for (int i = 0; i < ogeler.Length; i += 1000)
            {
                // Skip and Take pick the current chunk, and it is rejoined with commas into one IN
                // list on the same column. Oracle allows at most 1000 expressions in a single IN
                // list, which is why the list is chunked.
                parcalar.Add(kolon + " IN(" + string.Join(",", ogeler.Skip(i).Take(1000)) + ")");
            }
            // The OR-joined IN lists are wrapped in parentheses so the whole condition can be
            // appended after AND without the OR escaping into the rest of the WHERE clause.
            return "(" + string.Join(" OR ", parcalar) + ")";
        }

        #region -----------TOPLU BAŞLANGIÇ-------------
        /// <summary>
        /// Chooses one of five query pairs: the postage-only branch when SadecePostaMasrafiEkle is
        /// set, otherwise branches for TebligatDurumu 1, 2, 3 and 4. Each branch adds a header
        /// table named BVKTEBLIGATBASLIK and then a detail table named BVKTEBLIGATDETAY. Numeric
        /// criteria equal to 0 and date criteria equal to null are skipped. The text criteria Adi,
        /// Soyadi, Yetkilisi, AnaAdi and BabaAdi must be non-null, because their Length is read
        /// directly. Any other TebligatDurumu value returns an empty DataSet.
        /// </summary>
        public static DataSet OdemeEmriTopluGonderim(Tebligat.Lib.CInterface.TebligatBorcListesiSorguKriteri gelenDegiskenler)
        {
            // Starts empty and is only filled inside a matching branch, so a caller can get a
            // DataSet with no tables.
            DataSet dsBilgiler = new DataSet();
            string strSql;

            // This branch reads existing payment-order headers and details, not new debts. It is
            // checked before TebligatDurumu, so when this flag is set TebligatDurumu is ignored.
            if (gelenDegiskenler.SadecePostaMasrafiEkle)
            {
                // The CTE groups payment-order details by header and sums the debt columns.
                // BORCDURUM compares the summed BORCTUTAR with cancellations (IPTALTOPLAM) and
                // collected amounts (V.TOPLAM). For example, with debt 100, cancelled 10 and paid
                // 30, the remainder is 60, which is above 0 and below 90, so the status is partly
                // paid. With paid 0 the remainder is 90, not below 90, so it is unpaid. With paid
                // 90 it is 0, so it is fully paid. Only headers without a postage accrual id (null
                // or 0), not cancelled, and with TEBLIGDURUMU other than 2 are kept.
                strSql = @"WITH TABLO AS (SELECT '0' AS SEC,B.ID BASLIKID,B.BVKSICILID,B.SICILKODU,B.TCKIMLIKNO,B.ADI||' '||B.SOYADI AS ADISOYAD,B.GONDERILDIGIADRES AS ADRES,B.TEBLIGATNO,
                    SUM(D.BORCTUTAR) AS BORCTUTAR , SUM(D.BORCKDV) AS BORCKDV, SUM(D.BORCTOPLAM) AS BORCTOPLAM,B.YILI, SUM(D.BORCGECIKME) AS BORCGECIKME,
                                    CASE 
                                    WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(TD.IPTALTOPLAM,0))  - SUM(NVL(V.TOPLAM,0)) <=0 THEN 'TAMAMI ÖDENMİŞ'
                                    WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(TD.IPTALTOPLAM,0))  - SUM(NVL(V.TOPLAM,0)) >0 AND 
                                            SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(TD.IPTALTOPLAM,0))  - SUM(NVL(V.TOPLAM,0)) < SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(TD.IPTALTOPLAM,0))  THEN 'KISMEN ÖDENMİŞ'
                                    WHEN SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(TD.IPTALTOPLAM,0))  - SUM(NVL(V.TOPLAM,0)) >= SUM(NVL(D.BORCTUTAR,0)) - SUM(NVL(TD.IPTALTOPLAM,0))  THEN  'ÖDENMEMİŞ'
                                    END BORCDURUM

                    FROM BVKTEBODEMEDETAY D 
                    LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=D.BVKTEBODEMEBASLIKID
                    LEFT JOIN (SELECT X.BASLIKID, X.BVKTAHAKKUKDETAYID, SUM(M.TOPLAM) TOPLAM
                               FROM (SELECT DISTINCT D2.BVKTEBODEMEBASLIKID BASLIKID, D2.BVKTAHAKKUKDETAYID, B2.BELGETARIHI
                                     FROM BVKTEBODEMEDETAY D2 INNER JOIN BVKTEBODEMEBASLIK B2 ON B2.ID=D2.BVKTEBODEMEBASLIKID) X
                               INNER JOIN V_BVKTAHSILATMAKBUZDETAY M ON M.BVKTAHAKKUKDETAYID=X.BVKTAHAKKUKDETAYID AND M.MAKBUZTARIHI>=X.BELGETARIHI
                               GROUP BY X.BASLIKID, X.BVKTAHAKKUKDETAYID) V ON V.BASLIKID=D.BVKTEBODEMEBASLIKID AND V.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
                    LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID

                    WHERE TD.TOPLAM>0 
                    AND (B.POSTATAHAKKUKDETAYID IS NULL OR B.POSTATAHAKKUKDETAYID=0) 
                    AND B.IPTALDURUMU=0 
                    AND B.TEBLIGDURUMU!=2";
                // Compares the four-digit year of VADETARIHI, taken as text, with VadeYili as a
                // lower bound. The next line gives the upper bound. A value of 0 leaves that side
                // open.
                if (gelenDegiskenler.VadeYili != 0) { strSql += "  AND TO_CHAR(D.VADETARIHI,'YYYY')>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili); }
                if (gelenDegiskenler.VadeYili2 != 0) { strSql += "  AND TO_CHAR(D.VADETARIHI,'YYYY')<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2); }
                // In this branch the notice-number, year and registry-code filters use the columns
                // stored on the header row B, not the registry table. The other branches filter on
                // S.KODU instead.
                if (gelenDegiskenler.BslBelgeNo != 0) { strSql += "  AND B.TEBLIGATNO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo); }
                if (gelenDegiskenler.BtsBelgeNo != 0) { strSql += "  AND B.TEBLIGATNO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo); }
                if (gelenDegiskenler.BelgeYili != 0) { strSql += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili); }
                if (gelenDegiskenler.BslVadeTarihi != null) { strSql += "  AND D.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi); }
                if (gelenDegiskenler.BtsVadeTarihi != null) { strSql += "  AND D.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi); }
                if (gelenDegiskenler.BslTahakkukTarihi != null) { strSql += "  AND D.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi); }
                if (gelenDegiskenler.BtsTahakkukTarihi != null) { strSql += "  AND D.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi); }
                if (gelenDegiskenler.SicilKodu1 != 0) { strSql += "  AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1); }
                if (gelenDegiskenler.SicilKodu2 != 0) { strSql += "  AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2); }
                if (gelenDegiskenler.VergiNo != 0) { strSql += "  AND B.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo); }
                // The value is placed between % wildcards, so it matches anywhere in the column.
                // Single quotes are doubled so the text stays inside the SQL string literal.
                if (gelenDegiskenler.Adi.Length != 0) { strSql += "  AND B.ADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'"; }
                if (gelenDegiskenler.Soyadi.Length != 0) { strSql += "  AND B.SOYADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'"; }
                if (gelenDegiskenler.Yetkilisi.Length != 0) { strSql += "  AND B.YETKILISI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'"; }
                if (gelenDegiskenler.AnaAdi.Length != 0) { strSql += "  AND B.ANAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'"; }
                if (gelenDegiskenler.BabaAdi.Length != 0) { strSql += "  AND B.BABAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'"; }
                // The file-number bounds are two separate subqueries. A registry passes if it has
                // some file number at or above DosyaNo1 and some file number (possibly a different
                // one) at or below DosyaNo2.
                if (gelenDegiskenler.DosyaNo1 != 0) { strSql += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")"; }
                if (gelenDegiskenler.DosyaNo2 != 0) { strSql += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")"; }
                // The GROUP BY must list every non-aggregated select expression exactly as written
                // in the SELECT, including the ADI||' '||SOYADI concatenation. Adding a column to
                // the select list means adding it here too.
                strSql += " GROUP BY B.ID,B.BVKSICILID,B.SICILKODU,B.TCKIMLIKNO,B.ADI||' '||B.SOYADI,B.GONDERILDIGIADRES,B.TEBLIGATNO,B.YILI";
                // Closes the CTE and filters its rows. Fully paid headers are dropped. The LEFT
                // JOIN on TT with ODEMEBASLIKID IS NULL removes every header whose registry has an
                // accrual for the tax item stored in BVKTEBODEMEEMRIPARAMETRE. That parameter
                // subquery is compared with =, so it must return at most one row or Oracle raises
                // an error.
                strSql += " ORDER BY ADISOYAD) " +
                        @"                    SELECT T.* 
                                        
                                    FROM TABLO T 
                                    LEFT JOIN (SELECT DISTINCT(B.ID) ODEMEBASLIKID

                                                                    FROM BVKSICIL S 
                                                                    LEFT JOIN BVKTEBODEMEBASLIK B ON B.BVKSICILID=S.ID
                                                                    LEFT JOIN V_BVKTAHAKKUKDETAY TD ON S.ID=TD.BVKSICILID

                                                                    WHERE TD.SBTVERGIKALEMIID=(SELECT SBTVERGIKALEMIID FROM BVKTEBODEMEEMRIPARAMETRE)) TT ON T.BASLIKID = TT.ODEMEBASLIKID

                                    WHERE BORCDURUM!='TAMAMI ÖDENMİŞ' AND TT.ODEMEBASLIKID IS NULL";
                                                                                                                
                // The header SQL is run first, and its text is then reused inside the detail
                // query, so strSql must be complete before strSqlDetay is built.
                DataTable dtlBaslik = VtIslem.ExecuteReader(strSql);
                dtlBaslik.TableName = "BVKTEBLIGATBASLIK";

                // Instead of repeating the header filters, the whole header query is embedded as
                // the derived table TS. Only details whose header id appears in TS and whose
                // BORCTOPLAM is positive are returned. BOLUMTIPI comes from a correlated scalar
                // subquery, so V_BVKTAHAKKUKDETAY must hold one row per accrual detail id.
                string strSqlDetay = @"SELECT D.ACIKLAMA VERGIADI,D.YILTAKSIT TAKSITNO,D.TAHAKKUKTARIHI,D.VADETARIHI,
                                D.BORCTUTAR,D.BORCKDV,D.BORCTOPLAM,D.BORCGECIKME,B.ID BASLIKID,B.SICILKODU SICILNO,B.YILI,D.BVKTAHAKKUKDETAYID,
                                (SELECT BOLUMTIPI FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID) BOLUMTIPI,FN_THKDETAYIDDOSYANO(D.BVKTAHAKKUKDETAYID) AS DOSYANO

                                FROM BVKTEBODEMEBASLIK B
                                LEFT JOIN BVKTEBODEMEDETAY D ON B.ID=D.BVKTEBODEMEBASLIKID
                                LEFT JOIN BVKSICIL S ON S.ID =B.BVKSICILID
                                LEFT JOIN (" + strSql + @") TS ON TS.BASLIKID=B.ID

                                WHERE D.BORCTOPLAM >0 AND TS.BASLIKID IS NOT NULL";
                
                // Running the embedded query evaluates the full header SQL a second time inside
                // the database.
                DataTable dtlDetay = VtIslem.ExecuteReader(strSqlDetay);
                dtlDetay.TableName = "BVKTEBLIGATDETAY";
                
                // The header table is added before the detail table in every branch, so callers
                // can also rely on Tables[0] being the header and Tables[1] the detail.
                dsBilgiler.Tables.Add(dtlBaslik);
                dsBilgiler.Tables.Add(dtlDetay);
            }
            else
            {
                // The four TebligatDurumu blocks are separate if statements, not else-if, but they
                // test one value, so at most one of them runs.
                if (gelenDegiskenler.TebligatDurumu == 1)
                {
                    // Headers come from the BVKTEBIHBARNAME tables: one row per notice header with
                    // summed debt columns. Only rows with positive BORCTOPLAM, not cancelled, and
                    // whose registry does not have TEBLIGATGONDERILMEZ set are kept.
                    // NUMBAGIMSIZBOLUMID is selected here, so it also appears in the GROUP BY.
                    strSql = @"SELECT '0' AS SEC,B.ID BASLIKID,B.NUMBAGIMSIZBOLUMID,B.BVKSICILID,B.SICILKODU,B.TCKIMLIKNO,B.ADI||' '||B.SOYADI AS ADISOYAD,B.GONDERILDIGIADRES AS ADRES,B.TEBLIGATNO,
                        SUM(D.BORCTUTAR) AS BORCTUTAR , SUM(D.BORCKDV) AS BORCKDV, SUM(D.BORCTOPLAM) AS BORCTOPLAM,B.YILI, SUM(D.BORCGECIKME) AS BORCGECIKME

                        FROM BVKTEBIHBARNAMEBASLIK B
                        LEFT JOIN BVKTEBIHBARNAMEDETAY D ON B.ID=D.BVKTEBIHBARNAMEBASLIKID
                        LEFT JOIN  BVKSICIL S ON S.ID =B.BVKSICILID

                        WHERE D.BORCTOPLAM >0 
                        AND B.IPTALDURUMU=0
                        AND S.TEBLIGATGONDERILMEZ=0";
                    // When TebligatTekrari is 0, any accrual detail already present in any
                    // BVKTEBODEMEDETAY row is excluded, whatever the state of that payment-order
                    // header.
                    if (gelenDegiskenler.TebligatTekrari == 0) { strSql += "  AND NOT EXISTS( SELECT * FROM BVKTEBODEMEDETAY OD WHERE OD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID ) "; }
                    if (gelenDegiskenler.VadeYili != 0) { strSql += "  AND TO_CHAR(D.VADETARIHI,'YYYY')>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili); }
                    if (gelenDegiskenler.VadeYili2 != 0) { strSql += "  AND TO_CHAR(D.VADETARIHI,'YYYY')<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2); }
                    if (gelenDegiskenler.BslBelgeNo != 0) { strSql += "  AND B.TEBLIGATNO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo); }
                    if (gelenDegiskenler.BtsBelgeNo != 0) { strSql += "  AND B.TEBLIGATNO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo); }
                    if (gelenDegiskenler.BelgeYili != 0) { strSql += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili); }
                    if (gelenDegiskenler.BslVadeTarihi != null) { strSql += "  AND D.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi); }
                    if (gelenDegiskenler.BtsVadeTarihi != null) { strSql += "  AND D.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi); }
                    if (gelenDegiskenler.BslTahakkukTarihi != null) { strSql += "  AND D.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi); }
                    if (gelenDegiskenler.BtsTahakkukTarihi != null) { strSql += "  AND D.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi); }
                    // From here on the registry-based filters read the BVKSICIL row S rather than
                    // the copies stored on the header.
                    if (gelenDegiskenler.SicilKodu1 != 0) { strSql += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1); }
                    if (gelenDegiskenler.SicilKodu2 != 0) { strSql += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2); }
                    if (gelenDegiskenler.VergiNo != 0) { strSql += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo); }
                    if (gelenDegiskenler.Adi.Length != 0) { strSql += "  AND S.ADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Soyadi.Length != 0) { strSql += "  AND S.SOYADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Yetkilisi.Length != 0) { strSql += "  AND S.YETKILISI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.AnaAdi.Length != 0) { strSql += "  AND S.ANAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.BabaAdi.Length != 0) { strSql += "  AND S.BABAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.DosyaNo1 != 0) { strSql += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")"; }
                    if (gelenDegiskenler.DosyaNo2 != 0) { strSql += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")"; }
                    // NVL turns a null OLUMDURUMU into 0, so registries with no value recorded
                    // still pass this filter.
                    if (gelenDegiskenler.OlulereGonderme == 1) { strSql += " AND NVL(S.OLUMDURUMU,0)=0"; }
                    // These two filters test > 0 rather than != 0, so a negative id or type also
                    // turns the filter off.
                    if (gelenDegiskenler.SicilGrubuId > 0) { strSql += " AND S.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilGrubuId); }
                    if (gelenDegiskenler.MukellefTipi > 0) { strSql += " AND S.MUKELLEFTIPI = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MukellefTipi); }
                    // The grouping keeps one row per notice header. Any new non-aggregated column
                    // in the SELECT above must be added here.
                    strSql += " GROUP BY B.ID,B.BVKSICILID,B.SICILKODU,B.TCKIMLIKNO,B.ADI||' '||B.SOYADI,B.GONDERILDIGIADRES,B.TEBLIGATNO,B.YILI,B.NUMBAGIMSIZBOLUMID";
                    strSql += " ORDER BY ADISOYAD ";
                    // The detail query below does not reference the header result. It repeats the
                    // same WHERE conditions, so a filter added to the header must also be added to
                    // the detail, or the two tables will disagree.
                    DataTable dtlBaslik = VtIslem.ExecuteReader(strSql);
                    dtlBaslik.TableName = "BVKTEBLIGATBASLIK";
                    // Returns one row per notice detail line, without grouping. BASLIKID links
                    // each line to its header row. DOSYANO comes from FN_THKDETAYIDDOSYANO for the
                    // accrual detail id.
                    string strSqlDetay = @"SELECT D.ACIKLAMA VERGIADI,D.YILTAKSIT TAKSITNO,D.TAHAKKUKTARIHI,D.VADETARIHI,
                                    D.BORCTUTAR,D.BORCKDV,D.BORCTOPLAM,D.BORCGECIKME,B.ID BASLIKID,B.SICILKODU SICILNO,B.YILI,D.BVKTAHAKKUKDETAYID,
                                    (SELECT BOLUMTIPI FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID) BOLUMTIPI,FN_THKDETAYIDDOSYANO(D.BVKTAHAKKUKDETAYID) AS DOSYANO

                                    FROM BVKTEBIHBARNAMEBASLIK B
                                    LEFT JOIN BVKTEBIHBARNAMEDETAY D ON B.ID=D.BVKTEBIHBARNAMEBASLIKID
                                    LEFT JOIN  BVKSICIL S ON S.ID=B.BVKSICILID

                                    WHERE D.BORCTOPLAM >0 
                                    AND B.IPTALDURUMU=0
                                    AND S.TEBLIGATGONDERILMEZ=0";
                    // This mirrors the TebligatTekrari condition of the header query exactly, so
                    // the detail lines match the header sums.
                    if (gelenDegiskenler.TebligatTekrari == 0) { strSqlDetay += "  AND NOT EXISTS( SELECT * FROM BVKTEBODEMEDETAY OD WHERE OD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID ) "; }
                    if (gelenDegiskenler.VadeYili != 0) { strSqlDetay += "  AND TO_CHAR(D.VADETARIHI,'YYYY')>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili); }
                    if (gelenDegiskenler.VadeYili2 != 0) { strSqlDetay += "  AND TO_CHAR(D.VADETARIHI,'YYYY')<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2); }
                    if (gelenDegiskenler.BslBelgeNo != 0) { strSqlDetay += "  AND B.TEBLIGATNO >= " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo); }
                    if (gelenDegiskenler.BtsBelgeNo != 0) { strSqlDetay += "  AND B.TEBLIGATNO <= " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo); }
                    if (gelenDegiskenler.BelgeYili != 0) { strSqlDetay += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili); }
                    if (gelenDegiskenler.BslVadeTarihi != null) { strSqlDetay += "  AND D.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi); }
                    if (gelenDegiskenler.BtsVadeTarihi != null) { strSqlDetay += "  AND D.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi); }
                    if (gelenDegiskenler.BslTahakkukTarihi != null) { strSqlDetay += "  AND D.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi); }
                    if (gelenDegiskenler.BtsTahakkukTarihi != null) { strSqlDetay += "  AND D.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi); }
                    if (gelenDegiskenler.SicilKodu1 != 0) { strSqlDetay += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1); }
                    if (gelenDegiskenler.SicilKodu2 != 0) { strSqlDetay += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2); }
                    if (gelenDegiskenler.VergiNo != 0) { strSqlDetay += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo); }
                    if (gelenDegiskenler.Adi.Length != 0) { strSqlDetay += "  AND S.ADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Soyadi.Length != 0) { strSqlDetay += "  AND S.SOYADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Yetkilisi.Length != 0) { strSqlDetay += "  AND S.YETKILISI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.AnaAdi.Length != 0) { strSqlDetay += "  AND S.ANAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.BabaAdi.Length != 0) { strSqlDetay += "  AND S.BABAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.DosyaNo1 != 0) { strSqlDetay += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")"; }
                    if (gelenDegiskenler.DosyaNo2 != 0) { strSqlDetay += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")"; }
                    if (gelenDegiskenler.OlulereGonderme == 1) { strSqlDetay += " AND NVL(S.OLUMDURUMU,0)=0"; }
                    if (gelenDegiskenler.SicilGrubuId > 0) { strSqlDetay += " AND S.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilGrubuId); }
                    if (gelenDegiskenler.MukellefTipi > 0) { strSqlDetay += " AND S.MUKELLEFTIPI = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MukellefTipi); }

                    // Both tables are read before anything is added, so an exception from the
                    // second query leaves the DataSet without tables for this branch.
                    DataTable dtlDetay = VtIslem.ExecuteReader(strSqlDetay);
                    dtlDetay.TableName = "BVKTEBLIGATDETAY";
                    // Same order as in the other branches: header first, then detail.
                    dsBilgiler.Tables.Add(dtlBaslik);
                    dsBilgiler.Tables.Add(dtlDetay);
                }
                // Same shape as the TebligatDurumu 1 branch, but the headers and details are read
                // from the BVKTEBODEME tables instead of the BVKTEBIHBARNAME tables.
                if (gelenDegiskenler.TebligatDurumu == 2)
                {
                    // Groups the payment-order details per header. The base WHERE matches the
                    // TebligatDurumu 1 branch, and the optional filters follow the same pattern.
                    strSql = @"SELECT '0' AS SEC,B.ID BASLIKID,B.NUMBAGIMSIZBOLUMID,B.BVKSICILID,B.SICILKODU,B.TCKIMLIKNO,B.ADI||' '||B.SOYADI AS ADISOYAD,B.GONDERILDIGIADRES AS ADRES,B.TEBLIGATNO,
                        SUM(D.BORCTUTAR) AS BORCTUTAR , SUM(D.BORCKDV) AS BORCKDV, SUM(D.BORCTOPLAM) AS BORCTOPLAM,B.YILI, SUM(D.BORCGECIKME) AS BORCGECIKME

                        FROM BVKTEBODEMEBASLIK B
                        LEFT JOIN BVKTEBODEMEDETAY D ON B.ID=D.BVKTEBODEMEBASLIKID
                        LEFT JOIN  BVKSICIL S ON S.ID =B.BVKSICILID

                        WHERE D.BORCTOPLAM >0 AND B.IPTALDURUMU=0
                        AND S.TEBLIGATGONDERILMEZ=0 ";
                    // Unlike the TebligatDurumu 1 branch, the repeat check only counts earlier
                    // payment-order lines whose header is not cancelled and whose TEBLIGDURUMU is
                    // 0 or 1. Lines linked only to cancelled headers or to other states do not
                    // block the accrual.
                    if (gelenDegiskenler.TebligatTekrari == 0) { strSql += "  AND NOT EXISTS( SELECT * FROM BVKTEBODEMEDETAY OD LEFT JOIN BVKTEBODEMEBASLIK X ON X.ID=OD.BVKTEBODEMEBASLIKID WHERE OD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID AND X.IPTALDURUMU=0 AND X.TEBLIGDURUMU IN (0,1)) "; }
                    if (gelenDegiskenler.VadeYili != 0) { strSql += "  AND TO_CHAR(D.VADETARIHI,'YYYY')>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili); }
                    if (gelenDegiskenler.VadeYili2 != 0) { strSql += "  AND TO_CHAR(D.VADETARIHI,'YYYY')<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2); }
                    if (gelenDegiskenler.BslBelgeNo != 0) { strSql += "  AND B.TEBLIGATNO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo); }
                    if (gelenDegiskenler.BtsBelgeNo != 0) { strSql += "  AND B.TEBLIGATNO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo); }
                    if (gelenDegiskenler.BelgeYili != 0) { strSql += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili); }
                    if (gelenDegiskenler.BslVadeTarihi != null) { strSql += "  AND D.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi); }
                    if (gelenDegiskenler.BtsVadeTarihi != null) { strSql += "  AND D.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi); }
                    if (gelenDegiskenler.BslTahakkukTarihi != null) { strSql += "  AND D.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi); }
                    if (gelenDegiskenler.BtsTahakkukTarihi != null) { strSql += "  AND D.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi); }
                    if (gelenDegiskenler.SicilKodu1 != 0) { strSql += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1); }
                    if (gelenDegiskenler.SicilKodu2 != 0) { strSql += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2); }
                    if (gelenDegiskenler.VergiNo != 0) { strSql += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo); }
                    if (gelenDegiskenler.Adi.Length != 0) { strSql += "  AND S.ADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Soyadi.Length != 0) { strSql += "  AND S.SOYADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Yetkilisi.Length != 0) { strSql += "  AND S.YETKILISI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.AnaAdi.Length != 0) { strSql += "  AND S.ANAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.BabaAdi.Length != 0) { strSql += "  AND S.BABAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.DosyaNo1 != 0) { strSql += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")"; }
                    if (gelenDegiskenler.DosyaNo2 != 0) { strSql += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")"; }
                    if (gelenDegiskenler.OlulereGonderme == 1) { strSql += " AND NVL(S.OLUMDURUMU,0)=0"; }
                    if (gelenDegiskenler.SicilGrubuId > 0) { strSql += " AND S.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilGrubuId); }
                    if (gelenDegiskenler.MukellefTipi > 0) { strSql += " AND S.MUKELLEFTIPI = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MukellefTipi); }
                    // The grouping keys are the same as in the TebligatDurumu 1 branch, so both
                    // branches return header tables with the same columns.
                    strSql += " GROUP BY B.ID,B.BVKSICILID,B.SICILKODU,B.TCKIMLIKNO,B.ADI||' '||B.SOYADI,B.GONDERILDIGIADRES,B.TEBLIGATNO,B.YILI,B.NUMBAGIMSIZBOLUMID";
                    strSql += " ORDER BY ADISOYAD ";
                    DataTable dtlBaslik = VtIslem.ExecuteReader(strSql);
                    dtlBaslik.TableName = "BVKTEBLIGATBASLIK";
                    // The detail query over BVKTEBODEME tables repeats the header filters one by
                    // one below. Its base text ends with a line break, so the appended conditions
                    // start on a new line.
                    string strSqlDetay = @"SELECT D.ACIKLAMA VERGIADI,D.YILTAKSIT TAKSITNO,D.TAHAKKUKTARIHI,D.VADETARIHI,
                                    D.BORCTUTAR,D.BORCKDV,D.BORCTOPLAM,D.BORCGECIKME,B.ID BASLIKID,B.SICILKODU SICILNO,B.YILI,D.BVKTAHAKKUKDETAYID,
                                    (SELECT BOLUMTIPI FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID) BOLUMTIPI,FN_THKDETAYIDDOSYANO(D.BVKTAHAKKUKDETAYID) AS DOSYANO

                                    FROM BVKTEBODEMEBASLIK B
                                    LEFT JOIN BVKTEBODEMEDETAY D ON B.ID=D.BVKTEBODEMEBASLIKID
                                    LEFT JOIN  BVKSICIL S ON S.ID =B.BVKSICILID

                                    WHERE D.BORCTOPLAM >0 AND B.IPTALDURUMU=0
                                    AND S.TEBLIGATGONDERILMEZ=0
";
                    // Must stay identical to the header repeat check so that header totals and
                    // detail lines describe the same set of accrual details.
                    if (gelenDegiskenler.TebligatTekrari == 0) { strSqlDetay += "  AND NOT EXISTS( SELECT * FROM BVKTEBODEMEDETAY OD LEFT JOIN BVKTEBODEMEBASLIK X ON X.ID=OD.BVKTEBODEMEBASLIKID WHERE OD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID AND X.IPTALDURUMU=0 AND X.TEBLIGDURUMU IN (0,1)) "; }
                    if (gelenDegiskenler.VadeYili != 0) { strSqlDetay += "  AND TO_CHAR(D.VADETARIHI,'YYYY')>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili); }
                    if (gelenDegiskenler.VadeYili2 != 0) { strSqlDetay += "  AND TO_CHAR(D.VADETARIHI,'YYYY')<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2); }
                    if (gelenDegiskenler.BslBelgeNo != 0) { strSqlDetay += "  AND B.TEBLIGATNO >= " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo); }
                    if (gelenDegiskenler.BtsBelgeNo != 0) { strSqlDetay += "  AND B.TEBLIGATNO <= " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo); }
                    if (gelenDegiskenler.BelgeYili != 0) { strSqlDetay += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili); }
                    if (gelenDegiskenler.BslVadeTarihi != null) { strSqlDetay += "  AND D.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi); }
                    if (gelenDegiskenler.BtsVadeTarihi != null) { strSqlDetay += "  AND D.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi); }
                    if (gelenDegiskenler.BslTahakkukTarihi != null) { strSqlDetay += "  AND D.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi); }
                    if (gelenDegiskenler.BtsTahakkukTarihi != null) { strSqlDetay += "  AND D.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi); }
                    if (gelenDegiskenler.SicilKodu1 != 0) { strSqlDetay += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1); }
                    if (gelenDegiskenler.SicilKodu2 != 0) { strSqlDetay += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2); }
                    if (gelenDegiskenler.VergiNo != 0) { strSqlDetay += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo); }
                    if (gelenDegiskenler.Adi.Length != 0) { strSqlDetay += "  AND S.ADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Soyadi.Length != 0) { strSqlDetay += "  AND S.SOYADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Yetkilisi.Length != 0) { strSqlDetay += "  AND S.YETKILISI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.AnaAdi.Length != 0) { strSqlDetay += "  AND S.ANAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.BabaAdi.Length != 0) { strSqlDetay += "  AND S.BABAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.DosyaNo1 != 0) { strSqlDetay += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")"; }
                    if (gelenDegiskenler.DosyaNo2 != 0) { strSqlDetay += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")"; }
                    if (gelenDegiskenler.OlulereGonderme == 1) { strSqlDetay += " AND NVL(S.OLUMDURUMU,0)=0"; }
                    if (gelenDegiskenler.SicilGrubuId > 0) { strSqlDetay += " AND S.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilGrubuId); }
                    if (gelenDegiskenler.MukellefTipi > 0) { strSqlDetay += " AND S.MUKELLEFTIPI = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MukellefTipi); }
                    // In this branch the header and detail results are linked only by BASLIKID,
                    // with no join on the query side.
                    DataTable dtlDetay = VtIslem.ExecuteReader(strSqlDetay);
                    dtlDetay.TableName = "BVKTEBLIGATDETAY";
                    dsBilgiler.Tables.Add(dtlBaslik);
                    dsBilgiler.Tables.Add(dtlDetay);
                }
                // This branch works from the open-debt view V_BVKBORC instead of existing notice
                // headers. It builds one header row per registry, or per registry and independent
                // unit when AdresTuru is 2, and lists only debts whose due date is before SYSDATE.
                if (gelenDegiskenler.TebligatDurumu == 3)
                {
                    // The grouped query is wrapped as the inline view t, so that the debt-limit
                    // filters further down can test the aggregated BORCTOPLAM with a plain WHERE.
                    strSql = @"Select * from (SELECT  '0' AS SEC,V.BVKSICILID,V.SICILKODU,S.TCKIMLIKNO,S.ADI||' '||S.SOYADI AS ADISOYAD,S.ID AS SICILID,
                SUM(V.BORCTUTAR) AS BORCTUTAR , SUM(V.BORCKDV) AS BORCKDV, SUM(V.BORCTOPLAM) AS BORCTOPLAM,";
                    // When GecikmeTipi is 1, the late charge is summed from FN_GECIKMEHESAP for
                    // each accrual detail, using GecikmeTarihi formatted as DD/MM/YYYY. Otherwise
                    // a constant 0 column keeps the same column name and position.
                    if (gelenDegiskenler.GecikmeTipi == 1)
                    {
                        strSql += "  SUM(FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID,TO_CHAR(" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GecikmeTarihi) + ",'DD/MM/YYYY'))) BORCGECIKME,";
                    }
                    else { strSql += "  SUM(0) BORCGECIKME,"; }
                    // AdresTuru decides the last select column, and the GROUP BY further down must
                    // repeat the same expression, because Oracle requires every non-aggregated
                    // select expression to be grouped.
                    if (gelenDegiskenler.AdresTuru == 1)
                    {
                        // DECODE picks an address from YAZISMAADRESI. Values 1 to 4 pass the
                        // matching NUMBAGIMSIZBOLUMID column to FN_NUMADRES, 5 uses ILDISIADRESI,
                        // and 6 uses DUZADRES. Any other value, or null, gives a null address,
                        // which is DECODE's default.
                        strSql += "  DECODE(S.YAZISMAADRESI,1,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID),2,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID2),3,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID3),4,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID4),5,S.ILDISIADRESI,6,S.DUZADRES) AS ADRES ";
                    }
                    if (gelenDegiskenler.AdresTuru == 2)
                    {
                        // The address comes from the debt's own independent unit, and that unit id
                        // is selected too. A registry with debts on two units therefore gets two
                        // header rows.
                        strSql += "  FN_NUMADRES(V.NUMBAGIMSIZBOLUMID) AS ADRES,V.NUMBAGIMSIZBOLUMID ";
                    }
                    // V_NUMBAGIMSIZ is LEFT JOINed here in every case. The neighbourhood and
                    // street filters further down compare its columns, and those comparisons drop
                    // rows with no match.
                    strSql += @"
                        FROM V_BVKBORC V 
                        LEFT JOIN BVKSICIL S ON V.BVKSICILID = S.ID
                        LEFT JOIN V_NUMBAGIMSIZ N ON V.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID 
                
                        WHERE V.VADETARIHI < SYSDATE
                        AND S.TEBLIGATGONDERILMEZ=0";
                    // The repeat check runs on the view's accrual detail id. It excludes debts
                    // already on a payment order whose header is not cancelled and whose
                    // TEBLIGDURUMU is 0 or 1.
                    if (gelenDegiskenler.TebligatTekrari == 0) { strSql += "  AND NOT EXISTS( SELECT * FROM BVKTEBODEMEDETAY OD LEFT JOIN BVKTEBODEMEBASLIK X ON X.ID=OD.BVKTEBODEMEBASLIKID WHERE OD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND X.IPTALDURUMU=0 AND X.TEBLIGDURUMU IN (0,1)) "; }
                    // With unit-based addresses, debts without a unit are dropped, because they
                    // would have no address and no grouping key.
                    if (gelenDegiskenler.AdresTuru == 2) { strSql += "  AND V.NUMBAGIMSIZBOLUMID IS NOT NULL "; }
                    if (gelenDegiskenler.MahalleID != 0) { strSql += "  AND N.MAHALLEID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MahalleID); }
                    if (gelenDegiskenler.SokakID != 0) { strSql += "  AND N.CSBMID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SokakID); }
                    if (gelenDegiskenler.BolgeId != 0) { strSql += "  AND V.SBTBOLGEID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BolgeId); }
                    // In this branch the year and installment bounds use the view's VADEYILI and
                    // TAKSITNO columns directly, instead of taking the year out of VADETARIHI.
                    if (gelenDegiskenler.VadeYili != 0) { strSql += "  AND V.VADEYILI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili); }
                    if (gelenDegiskenler.VadeYili2 != 0) { strSql += "  AND V.VADEYILI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2); }
                    if (gelenDegiskenler.TaksitNo != 0) { strSql += "  AND V.TAKSITNO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TaksitNo); }
                    if (gelenDegiskenler.TaksitNo2 != 0) { strSql += "  AND V.TAKSITNO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TaksitNo2); }
                    if (gelenDegiskenler.BslVadeTarihi != null) { strSql += "  AND V.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi); }
                    if (gelenDegiskenler.BtsVadeTarihi != null) { strSql += "  AND V.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi); }
                    if (gelenDegiskenler.BslTahakkukTarihi != null) { strSql += "  AND V.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi); }
                    if (gelenDegiskenler.BtsTahakkukTarihi != null) { strSql += "  AND V.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi); }
                    if (gelenDegiskenler.SicilKodu1 != 0) { strSql += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1); }
                    if (gelenDegiskenler.SicilKodu2 != 0) { strSql += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2); }
                    if (gelenDegiskenler.VergiNo != 0) { strSql += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo); }
                    if (gelenDegiskenler.Adi.Length != 0) { strSql += "  AND S.ADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Soyadi.Length != 0) { strSql += "  AND S.SOYADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Yetkilisi.Length != 0) { strSql += "  AND S.YETKILISI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.AnaAdi.Length != 0) { strSql += "  AND S.ANAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.BabaAdi.Length != 0) { strSql += "  AND S.BABAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.DosyaNo1 != 0) { strSql += "  AND V.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")"; }
                    if (gelenDegiskenler.DosyaNo2 != 0) { strSql += "  AND V.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")"; }
                    if (gelenDegiskenler.OlulereGonderme == 1) { strSql += " AND NVL(S.OLUMDURUMU,0)=0"; }
                    if (gelenDegiskenler.SicilGrubuId > 0) { strSql += " AND S.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilGrubuId); }
                    if (gelenDegiskenler.MukellefTipi > 0) { strSql += " AND S.MUKELLEFTIPI = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MukellefTipi); }
                    // A null or empty BeyanTipleri means all declaration types.
                    if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                    {
                        // Narrows the result to the listed declaration types. The list is quoted
                        // and escaped by BeyanTipleriListesi.
                        strSql += " AND V.BEYANTIPI IN(" + BeyanTipleriListesi(gelenDegiskenler.BeyanTipleri) + ")";
                    }
                    // The trailing comma expects the address expression appended by the AdresTuru
                    // 1 or 2 block to finish the GROUP BY list.
                    strSql += " GROUP BY V.BVKSICILID,V.SICILKODU,S.TCKIMLIKNO,S.ADI||' '||S.SOYADI,S.ID,";
                    if (gelenDegiskenler.AdresTuru == 1)
                    {
                        strSql += " DECODE(S.YAZISMAADRESI,1,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID),2,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID2),3,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID3),4,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID4),5,S.ILDISIADRESI,6,S.DUZADRES)";
                    }
                    if (gelenDegiskenler.AdresTuru == 2)
                    {
                        strSql += "  FN_NUMADRES(V.NUMBAGIMSIZBOLUMID),V.NUMBAGIMSIZBOLUMID ";
                    }
                    // Closes the inline view t. The ORDER BY sits inside the wrapped query.
                    strSql += " ORDER BY V.SICILKODU ) t";
                    // Limits of 0 or below turn the matching bound off. The first bound that is on
                    // supplies the WHERE keyword.
                    if (gelenDegiskenler.BslBorcLimiti > 0)
                    {
                        // InvariantCulture makes the decimal separator a dot whatever the server
                        // culture is, so a limit such as 1250.5 stays a valid Oracle number
                        // literal.
                        strSql += "  where BORCTOPLAM >=" + gelenDegiskenler.BslBorcLimiti.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (gelenDegiskenler.BtsBorcLimiti > 0)
                    {
                        // Picks "and" when the lower bound already added a WHERE. For example,
                        // limits 100 and 500 give "where BORCTOPLAM >=100 and BORCTOPLAM <=500",
                        // while only 500 gives "where BORCTOPLAM <=500".
                        strSql += (gelenDegiskenler.BslBorcLimiti > 0 ? "  and" : "  where") + " BORCTOPLAM <=" + gelenDegiskenler.BtsBorcLimiti.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }

                    // The debt-limit filters apply only to the header. The detail query below does
                    // not repeat them, so it can return lines for registries that are not in the
                    // header table.
                    DataTable dtlBaslik = VtIslem.ExecuteReader(strSql);
                    dtlBaslik.TableName = "BVKTEBLIGATBASLIK";
                    // Returns one ungrouped row per open debt. TAKSITNO is rebuilt as VADEYILI and
                    // TAKSITNO joined by a slash. BVKSICILID comes from the registry row, so it
                    // can be matched to the header rows.
                    string strSqlDetay = @"SELECT S.ID AS BVKSICILID, V.NUMBAGIMSIZBOLUMID, V.VERGIADI, V.VADETARIHI,TO_CHAR(V.VADEYILI)||'/'||TO_CHAR(V.TAKSITNO) AS TAKSITNO, V.VADEYILI,V.TAHAKKUKTARIHI,
                                    V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, 
                                    V.BVKTAHAKKUKDETAYID,S.KODU AS SICILNO, V.SBTVERGIKALEMIID, V.BOLUMTIPI
                                    , FN_BOLUMTIPIDOSYANO(V.BOLUMTIPI,V.BEYANTIPI,V.SBTBOLGEID,V.BVKSICILID) AS DOSYANO,";
                    // The per-line late charge uses the same function and date as the header sum,
                    // so the detail lines add up to the header BORCGECIKME.
                    if (gelenDegiskenler.GecikmeTipi == 1)
                    {
                        strSqlDetay += "  FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID,TO_CHAR(" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GecikmeTarihi) + ",'DD/MM/YYYY')) BORCGECIKME";
                    }
                    else { strSqlDetay += "  0 BORCGECIKME"; }
                    strSqlDetay += @" 
                                FROM V_BVKBORC V 
                                LEFT JOIN BVKSICIL S ON V.BVKSICILID = S.ID ";
                    // V_NUMBAGIMSIZ is joined only when a neighbourhood or street filter needs it.
                    // The join is INNER, so debts with no matching unit drop out in that case.
                    if (gelenDegiskenler.MahalleID != 0 || gelenDegiskenler.SokakID != 0) { strSqlDetay += "  INNER JOIN V_NUMBAGIMSIZ N ON V.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID "; }
                    // The WHERE keyword comes right after the FROM text or the optional join.
                    // Every later condition starts with AND.
                    strSqlDetay += @"WHERE V.VADETARIHI < SYSDATE
                        AND S.TEBLIGATGONDERILMEZ=0";
                    // Uses the same repeat rule as the header query of this branch.
                    if (gelenDegiskenler.TebligatTekrari == 0) { strSqlDetay += "  AND NOT EXISTS( SELECT * FROM BVKTEBODEMEDETAY OD LEFT JOIN BVKTEBODEMEBASLIK X ON X.ID=OD.BVKTEBODEMEBASLIKID WHERE OD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND X.IPTALDURUMU=0 AND X.TEBLIGDURUMU IN (0,1) ) "; }
                    if( gelenDegiskenler.AdresTuru==2){strSqlDetay += "  AND V.NUMBAGIMSIZBOLUMID IS NOT NULL ";}
                    if (gelenDegiskenler.MahalleID != 0) { strSqlDetay += "  AND N.MAHALLEID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MahalleID); }
                    if (gelenDegiskenler.SokakID != 0) { strSqlDetay += "  AND N.CSBMID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SokakID); }
                    if (gelenDegiskenler.BolgeId != 0) { strSqlDetay += "  AND V.SBTBOLGEID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BolgeId); }
                    if (gelenDegiskenler.VadeYili != 0) { strSqlDetay += "  AND V.VADEYILI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili); }
                    if (gelenDegiskenler.VadeYili2 != 0) { strSqlDetay += "  AND V.VADEYILI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2); }
                    if (gelenDegiskenler.TaksitNo != 0) { strSqlDetay += "  AND V.TAKSITNO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TaksitNo); }
                    if (gelenDegiskenler.TaksitNo2 != 0) { strSqlDetay += "  AND V.TAKSITNO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TaksitNo2); }
                    if (gelenDegiskenler.BslVadeTarihi != null) { strSqlDetay += "  AND V.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi); }
                    if (gelenDegiskenler.BtsVadeTarihi != null) { strSqlDetay += "  AND V.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi); }
                    if (gelenDegiskenler.BslTahakkukTarihi != null) { strSqlDetay += "  AND V.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi); }
                    if (gelenDegiskenler.BtsTahakkukTarihi != null) { strSqlDetay += "  AND V.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi); }
                    if (gelenDegiskenler.SicilKodu1 != 0) { strSqlDetay += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1); }
                    if (gelenDegiskenler.SicilKodu2 != 0) { strSqlDetay += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2); }
                    if (gelenDegiskenler.VergiNo != 0) { strSqlDetay += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo); }
                    if (gelenDegiskenler.Adi.Length != 0) { strSqlDetay += "  AND S.ADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Soyadi.Length != 0) { strSqlDetay += "  AND S.SOYADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Yetkilisi.Length != 0) { strSqlDetay += "  AND S.YETKILISI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.AnaAdi.Length != 0) { strSqlDetay += "  AND S.ANAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.BabaAdi.Length != 0) { strSqlDetay += "  AND S.BABAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.OlulereGonderme == 1) { strSqlDetay += " AND NVL(S.OLUMDURUMU,0)=0"; }
                    // The declaration-type filter here matches the header's, so the same
                    // declaration types are included in both.
                    if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                    {
                        strSqlDetay += " AND V.BEYANTIPI IN(" + BeyanTipleriListesi(gelenDegiskenler.BeyanTipleri) + ")";
                    }
                    if (gelenDegiskenler.DosyaNo1 != 0) { strSqlDetay += "  AND V.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")"; }
                    if (gelenDegiskenler.DosyaNo2 != 0) { strSqlDetay += "  AND V.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")"; }
                    if (gelenDegiskenler.SicilGrubuId > 0) { strSqlDetay += " AND S.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilGrubuId); }
                    if (gelenDegiskenler.MukellefTipi > 0) { strSqlDetay += " AND S.MUKELLEFTIPI = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MukellefTipi); }
                    // Sorts the lines by unit type, then due date, then the year/installment text,
                    // within the whole result rather than per registry.
                    strSqlDetay += @" 
                        ORDER BY V.BOLUMTIPI, V.VADETARIHI, TO_CHAR(V.VADEYILI)||'/'||TO_CHAR(V.TAKSITNO) ";

                    // Detail is read after the header. Its conditions were built separately, so
                    // header and detail are tied together only by the shared criteria values.
                    DataTable dtlDetay = VtIslem.ExecuteReader(strSqlDetay);
                    dtlDetay.TableName = "BVKTEBLIGATDETAY";
                    // Added in the same header-then-detail order as the other branches.
                    dsBilgiler.Tables.Add(dtlBaslik);
                    dsBilgiler.Tables.Add(dtlDetay);
                }
                //zamanaşımı kontrollü tablo oluşturuldu. 
                if (gelenDegiskenler.TebligatDurumu == 4)
                {
                    // The ZAMANASIMI CTE has one row per open accrual detail. MAXTARIH is the
                    // largest of the accrual year, the due year and four FN_TEBLIGZAMANASIM
                    // values, each turned from null to 0, plus 6. If the largest of these is N,
                    // MAXTARIH is N+6. The amounts and the TAHSILAT total from
                    // FN_BVKTAHSILATTOPLAMI are carried along for the outer sum.
                    strSql = @" WITH  ZAMANASIMI AS(
SELECT d.BVKSICILID,D.SICILKODU,
                    greatest( nvl(EXTRACT(YEAR FROM D.TAHAKKUKTARIHI),0),nvl(EXTRACT(YEAR FROM D.VADETARIHI),0),
                     nvl(FN_TEBLIGZAMANASIM(1,D.BVKTAHAKKUKDETAYID) ,0),
                     nvl(FN_TEBLIGZAMANASIM(2,D.BVKTAHAKKUKDETAYID) ,0),
                     nvl(FN_TEBLIGZAMANASIM(3,D.BVKTAHAKKUKDETAYID) ,0),
                     nvl(FN_TEBLIGZAMANASIM(4,D.BVKTAHAKKUKDETAYID) ,0) )+6 
                    AS MAXTARIH,
                    FN_TEBLIGZAMANASIM(1,D.BVKTAHAKKUKDETAYID) MAKBUZTARIHI,
                    D.TOPLAM,
                    D.IPTALTOPLAM,
                    FN_BVKTAHSILATTOPLAMI  ( D.BVKTAHAKKUKDETAYID, 0 ) AS TAHSILAT,";
                    // The late charge is summed per accrual detail, because the CTE groups by the
                    // detail id. When GecikmeTipi is not 1, it is 0.
                    if (gelenDegiskenler.GecikmeTipi == 1)
                    {
                        strSql += "  SUM(FN_GECIKMEHESAP( D.BVKTAHAKKUKDETAYID,TO_CHAR(" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GecikmeTarihi) + ",'DD/MM/YYYY'))) BORCGECIKME,";
                    }
                    else { strSql += "  SUM(0) BORCGECIKME,"; }
                    // Only accrual details with a positive total that exceeds cancellations plus
                    // collections are kept. For example, a total of 100 with 20 cancelled and 50
                    // collected stays, and so does its remainder of 30.
                    strSql += @" D.TAHAKKUKTARIHI
                    FROM V_BVKTAHAKKUKDETAY D 
                    
                    WHERE --ODM.BVKTEBODEMEBASLIKID IS NULL AND 
                          D.TOPLAM>(D.IPTALTOPLAM+FN_BVKTAHSILATTOPLAMI  ( D.BVKTAHAKKUKDETAYID, 0 )) AND D.TOPLAM>0";
                    // The declaration-type filter is applied inside the CTE, before the
                    // per-registry sums are taken.
                    if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                    {
                        strSql += " AND D.BEYANTIPI IN(" + BeyanTipleriListesi(gelenDegiskenler.BeyanTipleri) + ")";
                    }

                    // The CTE groups by the detail id and the columns used in its select list, so
                    // each detail stays one row. The outer query then sums TOPLAM minus
                    // IPTALTOPLAM minus TAHSILAT, with nulls as 0, per registry. It also groups by
                    // MAXTARIH, so a registry gets one header row for each distinct MAXTARIH
                    // value. The address comes from FN_BVKSICILADRES.
                    strSql += @" GROUP BY D.BVKSICILID,D.SICILKODU,D.SICILADI||' '||D.SICILSOYADI ,D.VERGIADI,D.TAHAKKUKTARIHI,D.VADETARIHI, D.BVKTAHAKKUKDETAYID,D.TOPLAM,D.IPTALTOPLAM
                    ,FN_BVKTAHSILATTOPLAMI  ( D.BVKTAHAKKUKDETAYID, 0 )
                    ) 
                    SELECT  '0' AS SEC,Z.BVKSICILID,Z.SICILKODU,S.TCKIMLIKNO,S.ADI||' '||S.SOYADI AS ADISOYAD,SUM(NVL(TOPLAM,0)-NVL(IPTALTOPLAM,0)-NVL(TAHSILAT,0)) AS BORCTOPLAM , sum(z.BORCGECIKME) BORCGECIKME,
                   MAXTARIH ,FN_BVKSICILADRES(Z.BVKSICILID) adres FROM ZAMANASIMI Z 
                     INNER JOIN BVKSICIL S ON Z.BVKSICILID = S.ID
                    WHERE  MAXTARIH>0";
                    // Only registry-level filters are applied to this header. The due-date,
                    // installment and file filters are added to the detail query further down.
                    if (gelenDegiskenler.SicilKodu1 != 0) { strSql += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1); }
                    if (gelenDegiskenler.SicilKodu2 != 0) { strSql += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2); }
                    if (gelenDegiskenler.VergiNo != 0) { strSql += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo); }
                    if (gelenDegiskenler.Adi.Length != 0) { strSql += "  AND S.ADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Soyadi.Length != 0) { strSql += "  AND S.SOYADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Yetkilisi.Length != 0) { strSql += "  AND S.YETKILISI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.AnaAdi.Length != 0) { strSql += "  AND S.ANAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.BabaAdi.Length != 0) { strSql += "  AND S.BABAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.OlulereGonderme == 1) { strSql += " AND NVL(S.OLUMDURUMU,0)=0"; }
                    if (gelenDegiskenler.SicilGrubuId > 0) { strSql += " AND S.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilGrubuId); }
                    if (gelenDegiskenler.MukellefTipi > 0) { strSql += " AND S.MUKELLEFTIPI = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MukellefTipi); }
                    // BelgeYili is compared with the computed MAXTARIH, not with a document year.
                    // With N as the largest year in the CTE, only rows where N+6 equals BelgeYili
                    // are kept.
                    if (gelenDegiskenler.BelgeYili > 0) { strSql += " AND Z.MAXTARIH = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili); }
                    // The GROUP BY lists S.ADI and S.SOYADI separately. That covers the ADI||'
                    // '||SOYADI select expression, because a concatenation of grouped columns may
                    // be selected.
                    strSql += "GROUP BY Z.BVKSICILID,Z.SICILKODU,S.TCKIMLIKNO,S.ADI,S.SOYADI,MAXTARIH ORDER BY SICILKODU";
                    // The header is read first, because its SICILKODU values drive the detail
                    // filter below.
                    DataTable dtlBaslik = VtIslem.ExecuteReader(strSql);
                    dtlBaslik.TableName = "BVKTEBLIGATBASLIK";
                    // The list is seeded with -1, so even when the header returns no rows the
                    // finished list is "-1" and the IN clause built from it has a value.
                    string sicillerList = "-1,";
                    // SICILKODU values are appended as they are, without quotes, and a registry
                    // appearing on several header rows (different MAXTARIH values) is added more
                    // than once.
                    foreach (DataRow ssc in dtlBaslik.Rows)
                    {
                        sicillerList = sicillerList + ssc["SICILKODU"].ToString() + ",";
                    }
                    // Drops the trailing comma. For example, "-1,12,15," becomes "-1,12,15".
                    sicillerList = sicillerList.Remove(sicillerList.Length - 1);

                    // Same column set as the TebligatDurumu 3 detail, so both branches return
                    // detail tables with the same columns. The rows are limited to the registry
                    // codes found in the header.
                    string strSqlDetay = @"SELECT S.ID AS BVKSICILID, V.NUMBAGIMSIZBOLUMID, V.VERGIADI, V.VADETARIHI,TO_CHAR(V.VADEYILI)||'/'||TO_CHAR(V.TAKSITNO) AS TAKSITNO, V.VADEYILI,V.TAHAKKUKTARIHI,
                                    V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, 
                                    V.BVKTAHAKKUKDETAYID,S.KODU AS SICILNO, V.SBTVERGIKALEMIID, V.BOLUMTIPI
                                    , FN_BOLUMTIPIDOSYANO(V.BOLUMTIPI,V.BEYANTIPI,V.SBTBOLGEID,V.BVKSICILID) AS DOSYANO,";
                    if (gelenDegiskenler.GecikmeTipi == 1)
                    {
                        strSqlDetay += "  FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID,TO_CHAR(" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GecikmeTarihi) + ",'DD/MM/YYYY')) BORCGECIKME";
                    }
                    else { strSqlDetay += "  0 BORCGECIKME"; }
                    strSqlDetay += @" 
                                FROM V_BVKBORC V 
                                LEFT JOIN BVKSICIL S ON V.BVKSICILID = S.ID ";
                    // As in the TebligatDurumu 3 detail, V_NUMBAGIMSIZ is INNER JOINed only when a
                    // neighbourhood or street filter refers to N.
                    if (gelenDegiskenler.MahalleID != 0 || gelenDegiskenler.SokakID != 0) { strSqlDetay += "  INNER JOIN V_NUMBAGIMSIZ N ON V.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID "; }
                    strSqlDetay += @"WHERE V.VADETARIHI < SYSDATE
                        AND S.TEBLIGATGONDERILMEZ=0";
                    if(gelenDegiskenler.TebligatDurumu !=4)
                    {
                        if (gelenDegiskenler.TebligatTekrari == 0) { strSqlDetay += "  AND NOT EXISTS( SELECT * FROM BVKTEBODEMEDETAY OD LEFT JOIN BVKTEBODEMEBASLIK X ON X.ID=OD.BVKTEBODEMEBASLIKID WHERE OD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND X.IPTALDURUMU=0 AND X.TEBLIGDURUMU IN (0,1) ) "; }
                    }                    
                    if (gelenDegiskenler.AdresTuru == 2) { strSqlDetay += "  AND V.NUMBAGIMSIZBOLUMID IS NOT NULL "; }
                    if (gelenDegiskenler.MahalleID != 0) { strSqlDetay += "  AND N.MAHALLEID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MahalleID); }
                    if (gelenDegiskenler.SokakID != 0) { strSqlDetay += "  AND N.CSBMID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SokakID); }
                    if (gelenDegiskenler.VadeYili != 0) { strSqlDetay += "  AND V.VADEYILI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili); }
                    if (gelenDegiskenler.VadeYili2 != 0) { strSqlDetay += "  AND V.VADEYILI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2); }
                    if (gelenDegiskenler.TaksitNo != 0) { strSqlDetay += "  AND V.TAKSITNO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TaksitNo); }
                    if (gelenDegiskenler.TaksitNo2 != 0) { strSqlDetay += "  AND V.TAKSITNO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TaksitNo2); }
                    if (gelenDegiskenler.BslVadeTarihi != null) { strSqlDetay += "  AND V.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi); }
                    if (gelenDegiskenler.BtsVadeTarihi != null) { strSqlDetay += "  AND V.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi); }
                    if (gelenDegiskenler.BslTahakkukTarihi != null) { strSqlDetay += "  AND V.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi); }
                    if (gelenDegiskenler.BtsTahakkukTarihi != null) { strSqlDetay += "  AND V.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi); }
                    // InListesi splits the collected codes into groups of at most 1000. With 2500
                    // header rows the list holds 2501 values (with the -1 seed), which gives three
                    // OR-joined IN clauses on S.KODU.
                    if (sicillerList.Length > 0) { strSqlDetay += "  AND " + InListesi("S.KODU", sicillerList); }
                    if (gelenDegiskenler.Adi.Length != 0) { strSqlDetay += "  AND S.ADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Soyadi.Length != 0) { strSqlDetay += "  AND S.SOYADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.Yetkilisi.Length != 0) { strSqlDetay += "  AND S.YETKILISI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.AnaAdi.Length != 0) { strSqlDetay += "  AND S.ANAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.BabaAdi.Length != 0) { strSqlDetay += "  AND S.BABAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'"; }
                    if (gelenDegiskenler.OlulereGonderme == 1) { strSqlDetay += " AND NVL(S.OLUMDURUMU,0)=0"; }
                    if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                    {
                        strSqlDetay += " AND V.BEYANTIPI IN(" + BeyanTipleriListesi(gelenDegiskenler.BeyanTipleri) + ")";
                    }
                    if (gelenDegiskenler.DosyaNo1 != 0) { strSqlDetay += "  AND V.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")"; }
                    if (gelenDegiskenler.DosyaNo2 != 0) { strSqlDetay += "  AND V.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")"; }
                    if (gelenDegiskenler.SicilGrubuId > 0) { strSqlDetay += " AND S.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilGrubuId); }
                    if (gelenDegiskenler.MukellefTipi > 0) { strSqlDetay += " AND S.MUKELLEFTIPI = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MukellefTipi); }
                    strSqlDetay += @" 
                        ORDER BY V.BOLUMTIPI, V.VADETARIHI, TO_CHAR(V.VADEYILI)||'/'||TO_CHAR(V.TAKSITNO) ";

                    // The detail query still applies TEBLIGATGONDERILMEZ=0 and the
                    // due-date-before-SYSDATE rule, which the header query of this branch does not
                    // check.
                    DataTable dtlDetay = VtIslem.ExecuteReader(strSqlDetay);
                    dtlDetay.TableName = "BVKTEBLIGATDETAY";
                    // Header first, then detail, matching every other branch.
                    dsBilgiler.Tables.Add(dtlBaslik);
                    dsBilgiler.Tables.Add(dtlDetay);
                }
            }

            // Holds either the two tables from the branch that ran, or no tables when
            // TebligatDurumu matched none of 1 to 4 and SadecePostaMasrafiEkle was false.
            return dsBilgiler;
        }
        #endregion-----------------TOPLU BİTİŞ-----------------
        
    }
}
