/*
 * Lists notice header records of one document kind, each with debt totals summed over its detail
 * rows and a text saying how much has been collected, and returns them as a DataTable named
 * TEBLIGAT. GenelListesi picks a branch from BelgeTipi and starts from a fixed SELECT that
 * outer-joins a header table to its detail table and inner-joins the BVKSICIL register. It then
 * appends one AND clause per criterion that is set, where zero, null or empty means no filter.
 * Free-text criteria pass through TirnakKacir before being placed inside quoted LIKE patterns, and
 * other values pass through SqlVtIslem.SqlKolonEkle. Each branch groups by every non-summed column
 * and hands the finished text to VtIslem.ExecuteReader, and type 6 joins four such queries with
 * UNION ALL.
 */
using System;
using System.Data;
using BelmeRo.Lib.Vt;
using Tebligat.Lib.CInterface;
using Kent.Common;


namespace Tebligat.WS.CRapor
{
    public partial class BvkTebligatRaporlarCI
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal. For
        /// example, O'Neil becomes O''Neil, which the database reads back as one apostrophe.
        /// Percent and underscore are left as they are, so inside the LIKE patterns below they
        /// still act as wildcards.
        /// </summary>
        private static string TirnakKacir(string deger)
        {
            // A null input comes back as null instead of reaching Replace. When a caller
            // concatenates that null into the pattern, it contributes nothing, so the pattern
            // becomes '%%'.
            return deger == null ? deger : deger.Replace("'", "''");
        }

        /// <summary>
        /// Returns one row per header record of the chosen kind. The criteria object must have
        /// non-null Adi, Soyadi, Yetkilisi, AnaAdi and BabaAdi, because their Length is read
        /// directly and a null one throws NullReferenceException before any query is sent.
        /// </summary>
        public static DataTable GenelListesi(TebligatBorcListesiSorguKriteri gelenDegiskenler)
        {
            // This is the default result. If BelgeTipi is none of 1, 2, 3, 5 or 6 (for example 4
            // or 0), no query runs and the caller gets this empty table with no columns and no
            // rows, still named TEBLIGAT.
            DataTable dataTable = new DataTable("TEBLIGAT");
            // The branches are separate ifs rather than else-ifs, but since BelgeTipi holds a
            // single value, at most one of them runs. Type 1 reads the BVKTEBIHBARNAME header and
            // detail tables and puts 'Vergi İhbarnamesi' in the TIP column of every row.
            if (gelenDegiskenler.BelgeTipi == 1)
            {
                // The (+) after the detail column is the Oracle outer-join marker, so a header
                // with no detail rows still yields a row, with null SUM columns. The CASE is
                // tested top-down on the summed FN_BVKTAHSILATTOPLAMI values: a debt of 100 with
                // 100 collected gives 100-100=0 and 'Tamamen tahsil edilmiş'; with 40 collected,
                // 40>0 gives 'Kısmen Tahsil Edilmiş'; with 0 collected, the third test applies.
                // Since the first test wins, a debt of 0 with 0 collected reads as fully
                // collected. NVL turns a null collected sum into 0 for the last test.
                string sb = "SELECT 'Vergi İhbarnamesi' AS TIP,B.ID,B.TEBLIGATNO,S.KODU AS SICILKODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI AS ADISOYAD, B.YILI,GONDERILDIGIADRES AS ADRES,TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN,SUM( D.BORCTUTAR) AS BORCTUTAR, SUM(D.BORCKDV) AS BORCKDV , SUM(D.BORCTOPLAM) AS BORCTOPLAM,SUM(D.BORCGECIKME) AS GECIKME,\r\n" +
                       "            CASE  WHEN SUM(D.BORCTUTAR)-SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)) =0 THEN 'Tamamen tahsil edilmiş'  WHEN SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0))>0 THEN 'Kısmen Tahsil Edilmiş' WHEN NVL(SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)),0)=0 THEN 'Hiç Tahsil Edilmemiş'END AS SONUC,DECODE(B.FIRMAYETYOLLANDIMI,1,'EVET') AS SIRKETYETKILIBILGI\r\n" +
                       "            FROM BVKTEBIHBARNAMEBASLIK B,BVKTEBIHBARNAMEDETAY D,BVKSICIL S\r\n" +
                       "            WHERE B.ID=D.BVKTEBIHBARNAMEBASLIKID(+) AND B.BVKSICILID=S.ID ";


                // Each criterion below is appended only when it is set. A numeric criterion of 0
                // means no filter, so the value 0 itself cannot be searched for. Every fragment
                // begins with spaces so it never fuses with the token that ends the text before
                // it.
                if (gelenDegiskenler.SirketYetkilisine != 0)
                    sb += "  AND B.FIRMAYETYOLLANDIMI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SirketYetkilisine);
                // SicilKodu1 must equal the register code exactly; the test is on the BVKSICIL
                // side of the join.
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sb += "  AND S.KODU=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                // This filter tests S.VERGINO from the register, while the VERGINO column in the
                // output comes from the header table B.
                if (gelenDegiskenler.VergiNo != 0)
                    sb += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                // Name filters are substring matches. A value such as ali ends up as S.ADI LIKE
                // '%ali%' (built from whatever KentString returns, with its quotes doubled), so
                // any name containing that text matches. When several name fields are set they are
                // joined with AND, so every one must match.
                if (gelenDegiskenler.Adi.Length != 0)
                    sb += "  AND S.ADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Adi)) + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sb += "  AND S.SOYADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Soyadi)) + "%'";
                // Yetkilisi, AnaAdi and BabaAdi follow the same contains-pattern against their own
                // BVKSICIL columns.
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sb += "  AND S.YETKILISI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi)) + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sb += "  AND S.ANAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.AnaAdi)) + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sb += "  AND S.BABAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.BabaAdi)) + "%'";
                // Both date bounds are inclusive and each is optional. Setting only BslBelgeTarihi
                // gives an open range from that date onward. The value is written into the SQL
                // text by SqlKolonEkle.
                if (gelenDegiskenler.BslBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                // With only this upper bound set, every header dated up to and including it
                // qualifies.
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                // BelgeNo is matched against the header's TEBLIGATNO, and BelgeYili below against
                // its YILI.
                if (gelenDegiskenler.BelgeNo != 0)
                    sb += "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    sb += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                // The file-number range is tested through two separate IN subqueries on
                // BVKSICILDOSYANO. A register qualifies when it has some file number >= DosyaNo1
                // and some, possibly different, file number <= DosyaNo2. With file numbers 5 and
                // 50 and a range of 10 to 20, 50>=10 and 5<=20 both hold, so the register is
                // included.
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";
                // Either end of the range may be given alone; with only DosyaNo2 set, any register
                // owning a file number at or below it passes.
                if (gelenDegiskenler.DosyaNo2 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                // Oracle requires every selected column that is not inside SUM to be grouped,
                // including FIRMAYETYOLLANDIMI used by DECODE and the exact S.ADI||' '||S.SOYADI
                // expression. A non-summed column added to the SELECT must be added here too.
                // Because B.ID is in the list, each header stays its own row even when its other
                // values repeat.
                sb += " GROUP BY B.ID,B.TEBLIGATNO,S.KODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI, B.YILI,GONDERILDIGIADRES,TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN,B.FIRMAYETYOLLANDIMI";
                // Sorts by register code first, so all notices of one register come out next to
                // each other, then by the remaining identity columns.
                sb += "  ORDER BY S.KODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI, b.YILI,GONDERILDIGIADRES";
                // The finished text is run once, and the table it returns replaces the empty
                // default.
                dataTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sb);
                // The name is set again after the call so every branch returns a table called
                // TEBLIGAT, the same name as the default.
                dataTable.TableName = "TEBLIGAT";
            }
            // Type 2 repeats the type 1 query and filters, against the BVKTEBODEMEYECAGRI tables,
            // with TIP fixed to 'Ödemeye Çağrı'.
            if (gelenDegiskenler.BelgeTipi == 2)
            {
                // DECODE(B.FIRMAYETYOLLANDIMI,1,'EVET') yields 'EVET' only when the flag is 1, and
                // null for any other value because no default is given. Here SIRKETYETKILIBILGI
                // comes before the CASE column, unlike in type 1. Reading the result by column
                // name is unaffected, but reading it by position is.
                string sb = "SELECT 'Ödemeye Çağrı' AS TIP,B.ID,B.TEBLIGATNO,S.KODU AS SICILKODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI AS ADISOYAD, B.YILI,GONDERILDIGIADRES AS ADRES,\r\n" +
                                "                                TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN,SUM( D.BORCTUTAR) AS BORCTUTAR, SUM(D.BORCKDV) AS BORCKDV , SUM(D.BORCTOPLAM) AS BORCTOPLAM,SUM(D.BORCGECIKME) AS GECIKME,DECODE(B.FIRMAYETYOLLANDIMI,1,'EVET') AS SIRKETYETKILIBILGI,\r\n" +
                                "                                CASE  \r\n                                WHEN SUM(D.BORCTUTAR)-SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)) =0 THEN 'Tamamen tahsil edilmiş'  \r\n" +
                                "                                WHEN SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0))>0 THEN 'Kısmen Tahsil Edilmiş' \r\n" +
                                "                                WHEN NVL(SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)),0)=0 THEN 'Hiç Tahsil Edilmemiş'\r\n                                END AS SONUC           \r\n                FROM BVKTEBODEMEYECAGRIBASLIK B,BVKTEBODEMEYECAGRIDETAY D,BVKSICIL S\r\n                WHERE B.ID=D.BVKTEBODEMEYECAGRIBASLIKID(+) AND B.BVKSICILID=S.ID ";


                // The filter block is the same in every branch and every union part, so a change
                // to one criterion must be repeated in all eight copies.
                if (gelenDegiskenler.SirketYetkilisine != 0)
                    sb += "  AND B.FIRMAYETYOLLANDIMI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SirketYetkilisine);
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sb += "  AND S.KODU=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.VergiNo != 0)
                    sb += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0)
                    sb += "  AND S.ADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Adi)) + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sb += "  AND S.SOYADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Soyadi)) + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sb += "  AND S.YETKILISI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi)) + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sb += "  AND S.ANAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.AnaAdi)) + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sb += "  AND S.BABAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.BabaAdi)) + "%'";
                if (gelenDegiskenler.BslBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BelgeNo != 0)
                    sb += "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    sb += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";
                if (gelenDegiskenler.DosyaNo2 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                // Grouping and ordering are the same as in type 1, with alias B now standing for
                // the BVKTEBODEMEYECAGRI header.
                sb += " GROUP BY B.ID,B.TEBLIGATNO,S.KODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI, B.YILI,GONDERILDIGIADRES,TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN,B.FIRMAYETYOLLANDIMI";
                sb += "  ORDER BY S.KODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI, b.YILI,GONDERILDIGIADRES";
                dataTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sb);
                dataTable.TableName = "TEBLIGAT";
            }
            // Type 3 uses the BVKTEBODEME header and detail tables and labels its rows 'Ödeme
            // Emri'.
            if (gelenDegiskenler.BelgeTipi == 3)
            {
                string sb = "SELECT 'Ödeme Emri' AS TIP,B.ID,B.TEBLIGATNO,S.KODU AS SICILKODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI AS ADISOYAD,DECODE(B.FIRMAYETYOLLANDIMI,1,'EVET') AS SIRKETYETKILIBILGI, B.YILI,GONDERILDIGIADRES AS ADRES,TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN,SUM( D.BORCTUTAR) AS BORCTUTAR, SUM(D.BORCKDV) AS BORCKDV , SUM(D.BORCTOPLAM) AS BORCTOPLAM,SUM(D.BORCGECIKME) AS GECIKME,\r\n" +
                            "                CASE  WHEN SUM(D.BORCTUTAR)-SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)) =0 THEN 'Tamamen tahsil edilmiş'  WHEN SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0))>0 THEN 'Kısmen Tahsil Edilmiş' WHEN NVL(SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)),0)=0 THEN 'Hiç Tahsil Edilmemiş'END AS SONUC           \r\n                FROM BVKTEBODEMEBASLIK B,BVKTEBODEMEDETAY D,BVKSICIL S\r\n                WHERE B.ID=D.BVKTEBODEMEBASLIKID(+) AND B.BVKSICILID=S.ID ";

                if (gelenDegiskenler.SirketYetkilisine != 0)
                    sb += "  AND B.FIRMAYETYOLLANDIMI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SirketYetkilisine);
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sb += "  AND S.KODU=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.VergiNo != 0)
                    sb += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0)
                    sb += "  AND S.ADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Adi)) + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sb += "  AND S.SOYADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Soyadi)) + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sb += "  AND S.YETKILISI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi)) + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sb += "  AND S.ANAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.AnaAdi)) + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sb += "  AND S.BABAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.BabaAdi)) + "%'";
                if (gelenDegiskenler.BslBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BelgeNo != 0)
                    sb += "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    sb += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";
                if (gelenDegiskenler.DosyaNo2 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                // FIRMAYETYOLLANDIMI sits at a different place in this GROUP BY list than in types
                // 1 and 2; the order of grouped columns does not change which rows are produced.
                sb += " GROUP BY B.ID,B.TEBLIGATNO,S.KODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI,B.FIRMAYETYOLLANDIMI, B.YILI,GONDERILDIGIADRES,TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN";
                sb += "  ORDER BY S.KODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI, b.YILI,GONDERILDIGIADRES";
                dataTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sb);
                dataTable.TableName = "TEBLIGAT";
            }
            // Type 5 uses the BVKTEBHACIZ tables and labels its rows 'Haciz Varakası'.
            if (gelenDegiskenler.BelgeTipi == 5)
            {
                // The join, DECODE and CASE logic match the other branches; only the table pair
                // and the label differ.
                string sb = "SELECT 'Haciz Varakası' AS TIP,B.ID,B.TEBLIGATNO,S.KODU AS SICILKODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI AS ADISOYAD,DECODE(B.FIRMAYETYOLLANDIMI,1,'EVET') AS SIRKETYETKILIBILGI, B.YILI,GONDERILDIGIADRES AS ADRES,TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN,SUM( D.BORCTUTAR) AS BORCTUTAR, SUM(D.BORCKDV) AS BORCKDV , SUM(D.BORCTOPLAM) AS BORCTOPLAM,SUM(D.BORCGECIKME) AS GECIKME,\r\n" +
                            "                CASE  WHEN SUM(D.BORCTUTAR)-SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)) =0 THEN 'Tamamen tahsil edilmiş'  WHEN SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0))>0 THEN 'Kısmen Tahsil Edilmiş' WHEN NVL(SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)),0)=0 THEN 'Hiç Tahsil Edilmemiş'END AS SONUC\r\n                FROM BVKTEBHACIZBASLIK B,BVKTEBHACIZDETAY D,BVKSICIL S\r\n                WHERE B.ID=D.BVKTEBHACIZBASLIKID(+) AND B.BVKSICILID=S.ID ";


                if (gelenDegiskenler.SirketYetkilisine != 0)
                    sb += "  AND B.FIRMAYETYOLLANDIMI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SirketYetkilisine);
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sb += "  AND S.KODU=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.VergiNo != 0)
                    sb += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0)
                    sb += "  AND S.ADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Adi)) + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sb += "  AND S.SOYADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Soyadi)) + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sb += "  AND S.YETKILISI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi)) + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sb += "  AND S.ANAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.AnaAdi)) + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sb += "  AND S.BABAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.BabaAdi)) + "%'";
                if (gelenDegiskenler.BslBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BelgeNo != 0)
                    sb += "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    sb += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";
                if (gelenDegiskenler.DosyaNo2 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                sb += " GROUP BY B.ID,B.TEBLIGATNO,S.KODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI,B.FIRMAYETYOLLANDIMI, B.YILI,GONDERILDIGIADRES,TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN";
                sb += "  ORDER BY S.KODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI, b.YILI,GONDERILDIGIADRES";
                dataTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sb);
                dataTable.TableName = "TEBLIGAT";
            }
            // Type 6 puts all four document kinds into one result by chaining four grouped SELECTs
            // with UNION ALL. Each part carries its own copy of the filters, because a WHERE
            // clause applies only to the SELECT it belongs to.
            if (gelenDegiskenler.BelgeTipi == 6)
            {
                // In this branch SIRKETYETKILIBILGI is the fourth column in every part. UNION ALL
                // matches columns by position and takes their names from this first SELECT, so all
                // four parts must keep the same column count and order. Moving a column in one
                // part means moving it in all of them.
                string sb = "SELECT 'Vergi İhbarnamesi' AS TIP,B.ID,B.TEBLIGATNO,DECODE(B.FIRMAYETYOLLANDIMI,1,'EVET') AS SIRKETYETKILIBILGI,S.KODU AS SICILKODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI AS ADISOYAD, B.YILI,GONDERILDIGIADRES AS ADRES,TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN,SUM( D.BORCTUTAR) AS BORCTUTAR, SUM(D.BORCKDV) AS BORCKDV , SUM(D.BORCTOPLAM) AS BORCTOPLAM,SUM(D.BORCGECIKME) AS GECIKME,\r\n" +
                            "                CASE  WHEN SUM(D.BORCTUTAR)-SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)) =0 THEN 'Tamamen tahsil edilmiş'  WHEN SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0))>0 THEN 'Kısmen Tahsil Edilmiş' WHEN NVL(SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)),0)=0 THEN 'Hiç Tahsil Edilmemiş'END AS SONUC\r\n                FROM BVKTEBIHBARNAMEBASLIK B,BVKTEBIHBARNAMEDETAY D,BVKSICIL S\r\n                WHERE B.ID=D.BVKTEBIHBARNAMEBASLIKID(+) AND B.BVKSICILID=S.ID ";

                // These filters restrict the first part only; they do not carry over to the parts
                // after UNION ALL.
                if (gelenDegiskenler.SirketYetkilisine != 0)
                    sb += "  AND B.FIRMAYETYOLLANDIMI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SirketYetkilisine);
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sb += "  AND S.KODU=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.VergiNo != 0)
                    sb += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0)
                    sb += "  AND S.ADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Adi)) + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sb += "  AND S.SOYADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Soyadi)) + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sb += "  AND S.YETKILISI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi)) + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sb += "  AND S.ANAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.AnaAdi)) + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sb += "  AND S.BABAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.BabaAdi)) + "%'";
                if (gelenDegiskenler.BslBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BelgeNo != 0)
                    sb += "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    sb += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";
                if (gelenDegiskenler.DosyaNo2 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                // Each part needs its own GROUP BY before the next UNION ALL, since grouping
                // applies to that part alone. No ORDER BY is added anywhere in this branch, so
                // rows arrive in whatever order the database produces.
                sb += " GROUP BY B.ID,B.TEBLIGATNO,B.FIRMAYETYOLLANDIMI,S.KODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI, B.YILI,GONDERILDIGIADRES,TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN";
                // The spaces on both sides keep the keyword apart from the GROUP BY list before it
                // and the SELECT after it. UNION ALL keeps duplicate rows instead of removing
                // them, and the TIP label tells the parts apart.
                sb += "  UNION ALL";
                // The second part reads the BVKTEBODEMEYECAGRI tables and labels its rows 'Ödemeye
                // Çağrı'.
                sb += " SELECT 'Ödemeye Çağrı' AS TIP,B.ID,B.TEBLIGATNO,DECODE(B.FIRMAYETYOLLANDIMI,1,'EVET') AS SIRKETYETKILIBILGI,S.KODU AS SICILKODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI AS ADISOYAD, B.YILI,GONDERILDIGIADRES AS ADRES,\r\n" +
                             "                                TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN,SUM( D.BORCTUTAR) AS BORCTUTAR, SUM(D.BORCKDV) AS BORCKDV , SUM(D.BORCTOPLAM) AS BORCTOPLAM,SUM(D.BORCGECIKME) AS GECIKME,\r\n" +
                             "                                CASE  \r\n                                WHEN SUM(D.BORCTUTAR)-SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)) =0 THEN 'Tamamen tahsil edilmiş'  \r\n" +
                             "                                WHEN SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0))>0 THEN 'Kısmen Tahsil Edilmiş' \r\n" +
                             "                                WHEN NVL(SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)),0)=0 THEN 'Hiç Tahsil Edilmemiş'\r\n                                END AS SONUC           \r\n                FROM BVKTEBODEMEYECAGRIBASLIK B,BVKTEBODEMEYECAGRIDETAY D,BVKSICIL S\r\n                WHERE B.ID=D.BVKTEBODEMEYECAGRIBASLIKID(+) AND B.BVKSICILID=S.ID ";
                // These filters bind only to the second part; leaving one out here would let
                // unfiltered rows of this kind into the combined result.
                if (gelenDegiskenler.SirketYetkilisine != 0)
                    sb += "  AND B.FIRMAYETYOLLANDIMI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SirketYetkilisine);
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sb += "  AND S.KODU=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.VergiNo != 0)
                    sb += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0)
                    sb += "  AND S.ADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Adi)) + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sb += "  AND S.SOYADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Soyadi)) + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sb += "  AND S.YETKILISI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi)) + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sb += "  AND S.ANAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.AnaAdi)) + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sb += "  AND S.BABAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.BabaAdi)) + "%'";
                if (gelenDegiskenler.BslBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BelgeNo != 0)
                    sb += "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    sb += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";
                if (gelenDegiskenler.DosyaNo2 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                // Closes the second part's grouping so the next SELECT can follow the UNION ALL.
                sb += " GROUP BY B.ID,B.TEBLIGATNO,B.FIRMAYETYOLLANDIMI,S.KODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI, B.YILI,GONDERILDIGIADRES,TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN";
                sb += "  UNION ALL";
                // The third part reads the BVKTEBODEME tables and labels its rows 'Ödeme Emri';
                // its columns follow the same order as the first part.
                sb += " SELECT 'Ödeme Emri' AS TIP,B.ID,B.TEBLIGATNO,DECODE(B.FIRMAYETYOLLANDIMI,1,'EVET') AS SIRKETYETKILIBILGI,S.KODU AS SICILKODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI AS ADISOYAD, B.YILI,GONDERILDIGIADRES AS ADRES,\r\n" +
                             "                TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN,SUM( D.BORCTUTAR) AS BORCTUTAR, SUM(D.BORCKDV) AS BORCKDV , SUM(D.BORCTOPLAM) AS BORCTOPLAM,SUM(D.BORCGECIKME) AS GECIKME,\r\n" +
                             "                CASE  \r\n                WHEN SUM(D.BORCTUTAR)-SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)) =0 THEN 'Tamamen tahsil edilmiş'  \r\n" +
                             "                WHEN SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0))>0 THEN 'Kısmen Tahsil Edilmiş' WHEN NVL(SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)),0)=0 THEN 'Hiç Tahsil Edilmemiş'END AS SONUC\r\n                FROM BVKTEBODEMEBASLIK B,BVKTEBODEMEDETAY D,BVKSICIL S\r\n                WHERE B.ID=D.BVKTEBODEMEBASLIKID(+) AND B.BVKSICILID=S.ID ";
                // This is the same filter block again, restricting the third part only.
                if (gelenDegiskenler.SirketYetkilisine != 0)
                    sb += "  AND B.FIRMAYETYOLLANDIMI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SirketYetkilisine);
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sb += "  AND S.KODU=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.VergiNo != 0)
                    sb += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0)
                    sb += "  AND S.ADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Adi)) + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sb += "  AND S.SOYADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Soyadi)) + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sb += "  AND S.YETKILISI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi)) + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sb += "  AND S.ANAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.AnaAdi)) + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sb += "  AND S.BABAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.BabaAdi)) + "%'";
                if (gelenDegiskenler.BslBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BelgeNo != 0)
                    sb += "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    sb += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";
                if (gelenDegiskenler.DosyaNo2 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                sb += " GROUP BY B.ID,B.TEBLIGATNO,B.FIRMAYETYOLLANDIMI,S.KODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI, B.YILI,GONDERILDIGIADRES,TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN";
                sb += "  UNION ALL";
                // The fourth and last part reads the BVKTEBHACIZ tables and labels its rows 'Haciz
                // Varakası'.
                sb += " SELECT 'Haciz Varakası' AS TIP,B.ID,B.TEBLIGATNO,DECODE(B.FIRMAYETYOLLANDIMI,1,'EVET') AS SIRKETYETKILIBILGI,S.KODU AS SICILKODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI AS ADISOYAD, B.YILI,GONDERILDIGIADRES AS ADRES,TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN,SUM( D.BORCTUTAR) AS BORCTUTAR, SUM(D.BORCKDV) AS BORCKDV , SUM(D.BORCTOPLAM) AS BORCTOPLAM,SUM(D.BORCGECIKME) AS GECIKME,\r\n" +
                             "                CASE  WHEN SUM(D.BORCTUTAR)-SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)) =0 THEN 'Tamamen tahsil edilmiş'  WHEN SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0))>0 THEN 'Kısmen Tahsil Edilmiş' WHEN NVL(SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)),0)=0 THEN 'Hiç Tahsil Edilmemiş'END AS SONUC\r\n                FROM BVKTEBHACIZBASLIK B,BVKTEBHACIZDETAY D,BVKSICIL S\r\n                WHERE B.ID=D.BVKTEBHACIZBASLIKID(+) AND B.BVKSICILID=S.ID ";

                // This filter copy restricts the fourth part only.
                if (gelenDegiskenler.SirketYetkilisine != 0)
                    sb += "  AND B.FIRMAYETYOLLANDIMI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SirketYetkilisine);
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sb += "  AND S.KODU=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.VergiNo != 0)
                    sb += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0)
                    sb += "  AND S.ADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Adi)) + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sb += "  AND S.SOYADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Soyadi)) + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sb += "  AND S.YETKILISI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi)) + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sb += "  AND S.ANAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.AnaAdi)) + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sb += "  AND S.BABAADI LIKE '%" + TirnakKacir(ObjeDonustur.KentString(gelenDegiskenler.BabaAdi)) + "%'";
                if (gelenDegiskenler.BslBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    sb += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BelgeNo != 0)
                    sb += "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    sb += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";
                if (gelenDegiskenler.DosyaNo2 != 0)
                    sb += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";

                // The text ends after this GROUP BY with no further clause, so the whole union is
                // sent as it stands.
                sb += " GROUP BY B.ID,B.TEBLIGATNO,B.FIRMAYETYOLLANDIMI,S.KODU,S.TCKIMLIKNO,B.VERGINO,S.ADI||' '||S.SOYADI, B.YILI,GONDERILDIGIADRES,TEBLIGTARIHI,TEBLIGEDEN,TEBLIGALAN";

                // A single call runs all four parts, and the returned table's columns take their
                // names from the first SELECT.
                dataTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sb);
                dataTable.TableName = "TEBLIGAT";
            }
            // Returns either the table of the branch that ran or the empty default. No exception
            // is caught here, so if ExecuteReader throws, the exception reaches the caller.
            return dataTable;
        }
    }
}
