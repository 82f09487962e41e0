/*
 * Builds a two-table DataSet from Oracle SQL for the filters carried in a
 * TebligatBorcListesiSorguKriteri: a header table with per-row debt totals and a detail table with
 * the debt lines behind those totals. TebligatDurumu picks the source. Branch 1 reads overdue
 * lines under BVKTEBIHBARNAMEBASLIK records. Branch 2 reads existing BVKTEBODEMEYECAGRIBASLIK
 * records. Branch 3 totals overdue debt from V_BVKBORCEX per registry record. Each branch appends
 * the same criteria clauses to its header query and its detail query, runs both through
 * VtIslem.ExecuteReader, and stores them under fixed table names. BeyanTipiListesi turns a
 * comma-separated declaration type list into an SQL IN list body, and only branch 3 uses it.
 */
using System;
using System.Data;
using System.Globalization;
using Tebligat.Lib.CLib;
using Tebligat.Lib.CInterface;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using Tebligat.WS.CIslem;
using BelmeRo.WS.Vt;
using Kent.Common;
namespace Tebligat.WS.CRapor
{
    /// <summary>
    /// Tebligat uygulaması için geliştirilmiş rapor sınıfıdır.
    /// Tebligat uyuglaması,raporlamayla ilgili işlemler buradan yapılmaktadır.
    /// </summary>
    public partial class BvkTebligatRaporlarCI
    {
        /// <summary>
        /// Turns a comma-separated list into the body of an SQL IN list. Each item that parses as a
        /// plain decimal is written back in invariant form without quotes. Every other item becomes
        /// a single-quoted literal with its inner quotes doubled. Null comes back as null, and the
        /// only caller skips null and empty input anyway. Example: " 1, 2.50,'A',B'C,-3" gives
        /// "1,2.50,'A','B''C',-3".
        /// </summary>
        private static string BeyanTipiListesi(string beyanTipleri)
        {
            if (beyanTipleri == null)
                return beyanTipleri;
            // The array is rewritten in place, so the output always has exactly as many items as
            // the input had comma-separated pieces.
            string[] parcalar = beyanTipleri.Split(',');
            for (int i = 0; i < parcalar.Length; i++)
            {
                string deger = parcalar[i].Trim();
                decimal sayi;
                // Only a leading sign and a decimal point are allowed, under the invariant
                // culture. So "+5" becomes 5 and ".5" becomes 0.5, while "1e3" or a value using a
                // comma as the decimal mark fails and falls through to the quoted branch.
                if (decimal.TryParse(deger, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out sayi))
                {
                    // The item is re-emitted from the parsed number, so only digits, a sign and a
                    // point reach the SQL unquoted. decimal keeps the scale it was parsed with, so
                    // "2.50" stays "2.50" rather than "2.5".
                    parcalar[i] = sayi.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    // An item already wrapped in quotes is unwrapped and its doubled quotes
                    // collapsed first. So 'O''K' turns back into O'K and is then re-quoted as
                    // 'O''K' instead of being quoted twice. A lone quote is shorter than two
                    // characters, so it is kept as text and becomes four quotes.
                    if (deger.Length >= 2 && deger.StartsWith("'") && deger.EndsWith("'"))
                        deger = deger.Substring(1, deger.Length - 2).Replace("''", "'");
                    parcalar[i] = "'" + deger.Replace("'", "''") + "'";
                }
            }
            // Rejoined with bare commas and no surrounding parentheses; the caller writes "IN("
            // and ")" around the result.
            return string.Join(",", parcalar);
        }

        /// <summary>
        /// Returns a DataSet whose header and detail tables are chosen by TebligatDurumu. A value
        /// other than 1, 2 or 3 matches no branch and returns an empty DataSet with no tables. Adi,
        /// Soyadi, Yetkilisi, AnaAdi and BabaAdi are read through .Length, so the caller must pass
        /// them as non-null strings. An empty string means no filter on that field.
        /// </summary>
        public static DataSet TebligatOdemeyeCagriListesi(TebligatBorcListesiSorguKriteri gelenDegiskenler)
        {
            BvkTebligatOdemeyeCagriParametreCL FrmParameter = new BvkTebligatOdemeyeCagriParametreCL();

            // Only the TebligatTekrari field of the parameter record is used. When it is 0, every
            // query gets an extra NOT EXISTS that drops debt lines already listed under a
            // BVKTEBODEMEYECAGRIBASLIK row with TEBLIGDURUMU=1 and IPTALDURUMU=0.
            FrmParameter = new BvkTebligatOdemeyeCagriParametreCI().Oku();

            DataSet dsCagrilar = new DataSet();

            // Branch 1 keeps only detail lines that meet all of these conditions: no receipt line
            // in BVKTAHSILATMAKBUZDETAY, no entry in BVKTEBODEMEYECAGRIDETAY or BVKTEBHACIZDETAY,
            // a positive accrual net of cancellations, a due date on or before now, and a
            // TEBLIGTARIHI at least 30 days back.
            if(gelenDegiskenler.TebligatDurumu==1)
            {
                             // The line filters run before GROUP BY, so BORCTUTAR, GECIKMETOPLAM
                             // and GENELBORCTOPLAM sum only the surviving lines of each header. S
                             // and D are LEFT JOINed but then tested in WHERE, so a header with no
                             // registry row or no qualifying line drops out, because NULL fails
                             // these tests. SYSDATE-30 subtracts 30 days, keeping the time of day:
                             // a run at 14:00 admits TEBLIGTARIHI values up to 14:00 thirty days
                             // earlier.
                             string sSQL= @"SELECT 0 AS SEC,B.ID,B.TEBLIGATNO,S.KODU AS SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,
                        S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,
                        sUM(D.BORCTUTAR) AS BORCTUTAR,SUM(D.BORCGECIKME) AS GECIKMETOPLAM,SUM(D.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI,B.NUMBAGIMSIZBOLUMID
                        FROM BVKTEBIHBARNAMEBASLIK B
                        LEFT JOIN BVKTEBIHBARNAMEDETAY D ON B.ID=D.BVKTEBIHBARNAMEBASLIKID 
                        LEFT JOIN BVKSICIL S ON B.BVKSICILID=S.ID 
                        WHERE B.IPTALDURUMU=0 
                        AND NOT EXISTS(SELECT * FROM BVKTAHSILATMAKBUZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID)
                        AND NOT EXISTS(SELECT * FROM BVKTAHSILATMAKBUZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID AND FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)=BORCTUTAR)
                        AND NOT EXISTS(SELECT * FROM BVKTEBODEMEYECAGRIDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID) 
                        AND NOT EXISTS(SELECT * FROM BVKTEBHACIZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID)
                        AND EXISTS(SELECT * FROM BVKTAHAKKUKDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.ID AND T.TOPLAM>0 )
                        AND (SELECT NVL(TOPLAM,0)-NVL(IPTALTOPLAM,0) FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID)>0
                        AND TEBLIGDURUMU = 1 
                        AND D.VADETARIHI <= SYSDATE
                        AND TEBLIGTARIHI <= (SYSDATE-30) 
                        AND S.TEBLIGATGONDERILMEZ=0
                        ";

                // With the parameter at 0, lines already on a record with TEBLIGDURUMU=1 and
                // IPTALDURUMU=0 are left out. Any other value adds nothing here.
                if (FrmParameter.TebligatTekrari== 0)
                    sSQL += @" AND NOT EXISTS (SELECT * FROM BVKTEBODEMEYECAGRIDETAY O LEFT JOIN BVKTEBODEMEYECAGRIBASLIK OB ON OB.ID=O.BVKTEBODEMEYECAGRIBASLIKID WHERE O.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID AND OB.TEBLIGDURUMU=1 AND OB.IPTALDURUMU=0) ";

                // Numeric criteria use 0 to mean "not given", so a bound of exactly 0 cannot be
                // filtered on. The two code bounds are independent: SicilKodu1=100 with
                // SicilKodu2=0 adds only S.KODU>=100. Each value is formatted by
                // SqlVtIslem.SqlKolonEkle before it is appended.
                if (gelenDegiskenler.SicilKodu1 !=0)
                    sSQL = sSQL + "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                if (gelenDegiskenler.SicilKodu2 != 0)
                    sSQL = sSQL + "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                if (gelenDegiskenler.VergiNo != 0)
                    sSQL = sSQL + "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                // The name filters are substring matches. The text goes through
                // ObjeDonustur.KentString and then has its single quotes doubled, so a value such
                // as A'B stays one literal. A % or _ typed in the input keeps its LIKE wildcard
                // meaning.
                if (gelenDegiskenler.Adi.Length != 0)
                    sSQL = sSQL + "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.Soyadi.Length != 0)
                    sSQL = sSQL + "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sSQL = sSQL + "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sSQL = sSQL + "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sSQL = sSQL + "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";

                // The document date bounds are inclusive and apply only when the nullable value
                // has been set.
                if (gelenDegiskenler.BslBelgeTarihi.HasValue)
                    sSQL = sSQL + "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);

                if (gelenDegiskenler.BtsBelgeTarihi.HasValue)
                    sSQL = sSQL + "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);

                if (gelenDegiskenler.BelgeNo != 0)
                    sSQL = sSQL + "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);

                if (gelenDegiskenler.BelgeYili != 0)
                    sSQL = sSQL + "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                // Each file number bound is a separate IN subquery on BVKSICILDOSYANO. With both
                // bounds set, a registry record passes when it has some file number >= DosyaNo1
                // and some file number <= DosyaNo2; these need not be the same number.
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sSQL = sSQL + "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) +")";

                if (gelenDegiskenler.DosyaNo2 != 0)
                    sSQL = sSQL + "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";
                    
                // The GROUP BY must repeat every non-constant, non-aggregated SELECT expression,
                // including the S.ADI||' '||S.SOYADI concatenation. Adding a column to the header
                // SELECT needs the same addition here, or Oracle rejects the statement.
                sSQL = sSQL + @" GROUP BY B.ID,B.TEBLIGATNO,S.KODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,
                            B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,B.NUMBAGIMSIZBOLUMID";

                // Rows are ordered by registry code first, so all of one registry record's headers
                // come out together.
                sSQL = sSQL + @"  ORDER BY S.KODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES,B.TEBLIGATNO,B.BELGETARIHI,B.DUZENLEMETARIHI";

                // The fixed name BVKTEBLIGATBASLIK is used in every branch, so consumers find the
                // header table the same way whatever TebligatDurumu was.
                DataTable dtBorcListesi = VtIslem.ExecuteReader(sSQL);
                dtBorcListesi.TableName= "BVKTEBLIGATBASLIK";
                dsCagrilar.Tables.Add(dtBorcListesi);

                // The detail query repeats the header's joins and every filter, so its lines are
                // exactly the ones summed into the header rows. Each line carries B.ID and
                // BVKTEBIHBARNAMEBASLIKID to tie it to a header ID. If a filter is changed in one
                // query but not the other, detail lines appear with no header, or header totals
                // appear with no lines.
                string sSqlDetay = @"SELECT B.ID,B.YILI,B.TEBLIGATNO,BVKTEBIHBARNAMEBASLIKID, D.ACIKLAMA,D.YILTAKSIT,D.TAHAKKUKTARIHI,D.VADETARIHI,D.BORCTOPLAM,D.BORCGECIKME 
                        FROM BVKTEBIHBARNAMEBASLIK B
                        LEFT JOIN BVKTEBIHBARNAMEDETAY D ON B.ID=D.BVKTEBIHBARNAMEBASLIKID 
                        LEFT JOIN BVKSICIL S ON B.BVKSICILID=S.ID 
                        WHERE B.IPTALDURUMU=0 ";

                sSqlDetay += @"  AND NOT EXISTS(SELECT * FROM BVKTAHSILATMAKBUZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID) ";
                sSqlDetay += @"  AND NOT EXISTS(SELECT * FROM BVKTAHSILATMAKBUZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID AND FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)=BORCTUTAR)";
                sSqlDetay += @"  AND NOT EXISTS(SELECT * FROM BVKTEBODEMEYECAGRIDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID) ";
                sSqlDetay += @"  AND NOT EXISTS(SELECT * FROM BVKTEBHACIZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID)";
                sSqlDetay += @"  AND EXISTS(SELECT * FROM BVKTAHAKKUKDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.ID AND T.TOPLAM>0) ";
                sSqlDetay += @"  AND (SELECT NVL(TOPLAM,0)-NVL(IPTALTOPLAM,0) FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID)>0 ";
                // The same time window as the header query: due on or before now, and served at
                // least 30 days before now, to the second.
                sSqlDetay += @"  AND TEBLIGDURUMU = 1 
                        AND D.VADETARIHI <= SYSDATE
                        AND TEBLIGTARIHI <= (SYSDATE-30) 
                        AND S.TEBLIGATGONDERILMEZ=0
                            ";

                // This must match the header's clause; otherwise a line could appear here that the
                // header total does not include.
                if (FrmParameter.TebligatTekrari == 0)
                    sSqlDetay += @" AND NOT EXISTS (SELECT * FROM BVKTEBODEMEYECAGRIDETAY O LEFT JOIN BVKTEBODEMEYECAGRIBASLIK OB ON OB.ID=O.BVKTEBODEMEYECAGRIBASLIKID WHERE O.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID AND OB.TEBLIGDURUMU=1 AND OB.IPTALDURUMU=0) ";

                // The criteria clauses below mirror the header ones, clause for clause, in the
                // same order.
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sSqlDetay = sSqlDetay + "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                if (gelenDegiskenler.SicilKodu2 != 0)
                    sSqlDetay = sSqlDetay + "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                if (gelenDegiskenler.VergiNo != 0)
                    sSqlDetay = sSqlDetay + "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                if (gelenDegiskenler.Adi.Length != 0)
                    sSqlDetay = sSqlDetay + "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.Soyadi.Length != 0)
                    sSqlDetay = sSqlDetay + "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sSqlDetay = sSqlDetay + "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sSqlDetay = sSqlDetay + "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sSqlDetay = sSqlDetay + "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.BslBelgeTarihi.HasValue)
                    sSqlDetay = sSqlDetay + "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);

                if (gelenDegiskenler.BtsBelgeTarihi.HasValue)
                    sSqlDetay = sSqlDetay + "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);

                if (gelenDegiskenler.BelgeNo != 0)
                    sSqlDetay = sSqlDetay + "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);

                if (gelenDegiskenler.BelgeYili != 0)
                    sSqlDetay = sSqlDetay + "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                if (gelenDegiskenler.DosyaNo1 != 0)
                    sSqlDetay = sSqlDetay + "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";

                if (gelenDegiskenler.DosyaNo2 != 0)
                    sSqlDetay = sSqlDetay + "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";
                    
                // The detail table is not sorted and has no GROUP BY; it returns one row per
                // surviving line.
                DataTable dtBorcListesiDetay = VtIslem.ExecuteReader(sSqlDetay);
                dtBorcListesiDetay.TableName= "BVKTEBLIGATDETAY";
                dsCagrilar.Tables.Add(dtBorcListesiDetay);
            }

            // Branch 2 lists rows already in BVKTEBODEMEYECAGRIBASLIK together with their lines.
            // Apart from excluding cancelled headers and flagged registry records, it applies only
            // the criteria filters. It has no due-date, payment or 30-day test.
            if (gelenDegiskenler.TebligatDurumu == 2)
            {
                         // Here SICILKODU comes from the header row itself (B.SICILKODU), not from
                         // the registry. There is no SEC or NUMBAGIMSIZBOLUMID column, so
                         // consumers must not expect branch 1's exact column set.
                         string sSQL= @"SELECT B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,sUM(D.BORCTUTAR) AS BORCTUTAR,SUM(D.BORCGECIKME) AS GECIKMETOPLAM,SUM(D.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI
                    FROM BVKTEBODEMEYECAGRIBASLIK B
                    LEFT JOIN BVKTEBODEMEYECAGRIDETAY D ON B.ID=D.BVKTEBODEMEYECAGRIBASLIKID 
                    LEFT JOIN BVKSICIL S ON B.BVKSICILID=S.ID 
                    WHERE B.IPTALDURUMU=0 AND S.TEBLIGATGONDERILMEZ=0 ";

                     // This clause checks the same tables the rows are read from. So when it is
                     // added, lines on any record with TEBLIGDURUMU=1 and IPTALDURUMU=0 are left
                     // out of both queries, including lines of the record being listed.
                     if (FrmParameter.TebligatTekrari== 0)
                    sSQL += @" AND NOT EXISTS (SELECT * FROM BVKTEBODEMEYECAGRIDETAY O LEFT JOIN BVKTEBODEMEYECAGRIBASLIK OB ON OB.ID=O.BVKTEBODEMEYECAGRIBASLIKID WHERE O.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID AND OB.TEBLIGDURUMU=1 AND OB.IPTALDURUMU=0) ";

                if (gelenDegiskenler.SicilKodu1 !=0)
                    sSQL = sSQL + "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                if (gelenDegiskenler.SicilKodu2 != 0)
                    sSQL = sSQL + "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                if (gelenDegiskenler.VergiNo != 0)
                    sSQL = sSQL + "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                if (gelenDegiskenler.Adi.Length != 0)
                    sSQL = sSQL + "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.Soyadi.Length != 0)
                    sSQL = sSQL + "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sSQL = sSQL + "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sSQL = sSQL + "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sSQL = sSQL + "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.BslBelgeTarihi.HasValue)
                    sSQL = sSQL + "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);

                if (gelenDegiskenler.BtsBelgeTarihi.HasValue)
                    sSQL = sSQL + "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);

                if (gelenDegiskenler.BelgeNo != 0)
                    sSQL = sSQL + "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);

                if (gelenDegiskenler.BelgeYili != 0)
                    sSQL = sSQL + "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                if (gelenDegiskenler.DosyaNo1 != 0)
                    sSQL = sSQL + "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";

                if (gelenDegiskenler.DosyaNo2 != 0)
                    sSQL = sSQL + "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";
                    
                // The GROUP BY keys match the non-aggregated SELECT columns, with B.SICILKODU in
                // place of branch 1's S.KODU.
                sSQL = sSQL + @" GROUP BY B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN";

                // Ordering starts with TEBLIGATNO and the dates, not with registry code as in
                // branch 1.
                sSQL = sSQL + @"  ORDER BY B.TEBLIGATNO,B.BELGETARIHI,B.DUZENLEMETARIHI,B.SICILKODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES";

                DataTable dtBorcListesi = VtIslem.ExecuteReader(sSQL);
                dtBorcListesi.TableName= "BVKTEBLIGATBASLIK";
                dsCagrilar.Tables.Add(dtBorcListesi);

                // Detail lines link to header rows through BVKTEBODEMEYECAGRIBASLIKID = header ID,
                // and they receive the same filters as the header query.
                string sSqlDetay = @"SELECT B.ID,B.YILI,B.TEBLIGATNO,BVKTEBODEMEYECAGRIBASLIKID, D.ACIKLAMA,D.YILTAKSIT,D.TAHAKKUKTARIHI,D.VADETARIHI,D.BORCTOPLAM,D.BORCGECIKME
                    FROM BVKTEBODEMEYECAGRIBASLIK B
                    LEFT JOIN BVKTEBODEMEYECAGRIDETAY D ON B.ID=D.BVKTEBODEMEYECAGRIBASLIKID 
                    LEFT JOIN BVKSICIL S ON B.BVKSICILID=S.ID 
                    WHERE B.IPTALDURUMU=0 AND S.TEBLIGATGONDERILMEZ=0";

                     if (FrmParameter.TebligatTekrari== 0)
                    sSqlDetay += @" AND NOT EXISTS (SELECT * FROM BVKTEBODEMEYECAGRIDETAY O LEFT JOIN BVKTEBODEMEYECAGRIBASLIK OB ON OB.ID=O.BVKTEBODEMEYECAGRIBASLIKID WHERE O.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID AND OB.TEBLIGDURUMU=1 AND OB.IPTALDURUMU=0) ";

                if (gelenDegiskenler.SicilKodu1 != 0)
                    sSqlDetay = sSqlDetay + "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                if (gelenDegiskenler.SicilKodu2 != 0)
                    sSqlDetay = sSqlDetay + "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                if (gelenDegiskenler.VergiNo != 0)
                    sSqlDetay = sSqlDetay + "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                if (gelenDegiskenler.Adi.Length != 0)
                    sSqlDetay = sSqlDetay + "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.Soyadi.Length != 0)
                    sSqlDetay = sSqlDetay + "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sSqlDetay = sSqlDetay + "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sSqlDetay = sSqlDetay + "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sSqlDetay = sSqlDetay + "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.BslBelgeTarihi.HasValue)
                    sSqlDetay = sSqlDetay + "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);

                if (gelenDegiskenler.BtsBelgeTarihi.HasValue)
                    sSqlDetay = sSqlDetay + "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);

                if (gelenDegiskenler.BelgeNo != 0)
                    sSqlDetay = sSqlDetay + "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);

                if (gelenDegiskenler.BelgeYili != 0)
                    sSqlDetay = sSqlDetay + "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                if (gelenDegiskenler.DosyaNo1 != 0)
                    sSqlDetay = sSqlDetay + "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) +")";

                if (gelenDegiskenler.DosyaNo2 != 0)
                    sSqlDetay = sSqlDetay + "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";
                    
                // The same table name as branch 1's detail, so consumers read both branches alike.
                DataTable dtBorcListesiDetay = VtIslem.ExecuteReader(sSqlDetay);
                dtBorcListesiDetay.TableName= "BVKTEBLIGATDETAY";
                dsCagrilar.Tables.Add(dtBorcListesiDetay);
            }

            // Branch 3 has no notice header. It totals overdue debt from V_BVKBORCEX per registry
            // record and lists each overdue line as detail. The due test here is strict
            // (VADETARIHI < SYSDATE), while branch 1 uses <=.
            if(gelenDegiskenler.TebligatDurumu==3)
            {

                 // There is one header row per registry record and no ID column. SICILKODU is the
                 // only column this table shares with the detail table, so it is the key that
                 // pairs them.
                 string sSQL= @"SELECT S.KODU SICILKODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, 
                                SUM(VB.BORCTUTAR) AS BORCTUTAR,  SUM(VB.GECIKME ) AS GECIKMETOPLAM,
                                SUM(VB.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI 
                                FROM V_BVKBORCEX VB
                                LEFT JOIN BVKSICIL S ON VB.BVKSICILID=S.ID
                                WHERE VB.VADETARIHI < SYSDATE AND S.TEBLIGATGONDERILMEZ=0";

                     // The subquery's B is the alias of BVKTEBODEMEYECAGRIBASLIK, not an outer
                     // table. The correlation runs through VB.BVKTAHAKKUKDETAYID.
                     if (FrmParameter.TebligatTekrari== 0)
                    sSQL += @" AND NOT EXISTS (SELECT * FROM BVKTEBODEMEYECAGRIDETAY O 
        LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON B.ID=O.BVKTEBODEMEYECAGRIBASLIKID WHERE O.BVKTAHAKKUKDETAYID=VB.BVKTAHAKKUKDETAYID AND B.TEBLIGDURUMU=1 AND B.IPTALDURUMU=0) ";

                if (gelenDegiskenler.SicilKodu1 != 0)
                    sSQL = sSQL + "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                if (gelenDegiskenler.SicilKodu2 != 0)
                    sSQL = sSQL + "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                if (gelenDegiskenler.VergiNo != 0)
                    sSQL = sSQL + "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                if (gelenDegiskenler.Adi.Length != 0)
                    sSQL = sSQL + "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.Soyadi.Length != 0)
                    sSQL = sSQL + "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sSQL = sSQL + "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sSQL = sSQL + "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sSQL = sSQL + "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";

                // The declaration type filter is skipped only for a null or empty string. Any other value
                // goes through BeyanTipiListesi to become a quoted or numeric IN list.
                if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                {
                    sSQL = sSQL + " AND VB.BEYANTIPI IN(" + BeyanTipiListesi(gelenDegiskenler.BeyanTipleri) + ")";
                }
                // There is no header table B in this branch, so the file filter tests S.ID.
                // Because VB.BVKSICILID joins to S.ID, the effect matches the other branches'
                // B.BVKSICILID test.
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sSQL = sSQL + "  AND S.ID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";

                if (gelenDegiskenler.DosyaNo2 != 0)
                    sSQL = sSQL + "  AND S.ID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                // Grouping is per registry record, with the same four expressions as the
                // non-aggregated SELECT columns.
                sSQL = sSQL + @" GROUP BY S.KODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI ";

                sSQL = sSQL + @" ORDER BY S.KODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI";

                // The header name is shared with the other branches, though the columns differ.
                DataTable dtBorcListesi = VtIslem.ExecuteReader(sSQL);
                dtBorcListesi.TableName= "BVKTEBLIGATBASLIK";
                dsCagrilar.Tables.Add(dtBorcListesi);

                                // ACIKLAMA joins the name returned by FN_BVKBEYANTIPIADI with
                                // VERGIADI, SICILBEYANSIRA, VADEYILI and TAKSITNO, separated by "
                                // - ". YILTAKSIT is VADEYILI/TAKSITNO, for example "Y/2" for
                                // installment 2. S.KODU is emitted twice, as SICILNO and
                                // SICILKODU, so either name can be used.
                                string sSqlDetay = @"SELECT FN_BVKBEYANTIPIADI(BEYANTIPI) || ' - ' || VERGIADI || ' - ' || SICILBEYANSIRA || ' - ' || VADEYILI || ' - ' || TAKSITNO AS ACIKLAMA, 
                                    VB.VADEYILI||'/'||VB.TAKSITNO AS YILTAKSIT,TAHAKKUKTARIHI,VADETARIHI,BORCTOPLAM,VB.GECIKME AS BORCGECIKME,BVKTAHAKKUKDETAYID,S.KODU AS SICILNO,S.KODU AS SICILKODU
                                    FROM V_BVKBORCEX VB
                                    LEFT JOIN BVKSICIL S ON VB.BVKSICILID=S.ID
                                    WHERE VB.VADETARIHI < SYSDATE AND S.TEBLIGATGONDERILMEZ=0";

                     // This must match the header's clause, or lines would appear that the header
                     // totals leave out.
                     if (FrmParameter.TebligatTekrari== 0)
                    sSqlDetay += @" AND NOT EXISTS (SELECT * FROM BVKTEBODEMEYECAGRIDETAY O LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON B.ID=O.BVKTEBODEMEYECAGRIBASLIKID WHERE O.BVKTAHAKKUKDETAYID=VB.BVKTAHAKKUKDETAYID AND B.TEBLIGDURUMU=1 AND B.IPTALDURUMU=0) ";

                if (gelenDegiskenler.SicilKodu1 != 0)
                    sSqlDetay = sSqlDetay + "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

                if (gelenDegiskenler.SicilKodu2 != 0)
                    sSqlDetay = sSqlDetay + "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                if (gelenDegiskenler.VergiNo != 0)
                    sSqlDetay = sSqlDetay + "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                if (gelenDegiskenler.Adi.Length != 0)
                    sSqlDetay = sSqlDetay + "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.Soyadi.Length != 0)
                    sSqlDetay = sSqlDetay + "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sSqlDetay = sSqlDetay + "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sSqlDetay = sSqlDetay + "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sSqlDetay = sSqlDetay + "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";

                // Both queries in this branch call BeyanTipiListesi on the same input. They
                // therefore get the identical IN list, and header totals cover exactly the listed
                // lines.
                if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                {
                    sSqlDetay = sSqlDetay + " AND VB.BEYANTIPI IN(" + BeyanTipiListesi(gelenDegiskenler.BeyanTipleri) + ")";
                }
                // As in the header query, the file bounds test S.ID through BVKSICILDOSYANO
                // subqueries.
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sSqlDetay = sSqlDetay + "  AND S.ID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";

                if (gelenDegiskenler.DosyaNo2 != 0)
                    sSqlDetay = sSqlDetay + "  AND S.ID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";
                    
                // The detail rows are unsorted and keyed to the header by SICILKODU.
                DataTable dtBorcListesiDetay = VtIslem.ExecuteReader(sSqlDetay);
                dtBorcListesiDetay.TableName= "BVKTEBLIGATDETAY";
                dsCagrilar.Tables.Add(dtBorcListesiDetay);
            }
            // For status 1, 2 or 3 the DataSet holds exactly two tables, named BVKTEBLIGATBASLIK
            // and BVKTEBLIGATDETAY.
            return dsCagrilar;
        }
    }
}
