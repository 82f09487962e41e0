/*
 * Builds read-only analysis reports over the BVKSICIL table and the V_BVKBEYAN and
 * V_BVKTAHAKKUKDETAY views. Each public method first hands the request's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol. It then builds one SQL string, adding optional range filters
 * taken from the incoming AnalizlerType, and runs it with VtIslem.ExecuteReader. The resulting
 * DataTable is named and added to the Data of a new AnalizlerType, which is returned. The class
 * keeps no state between calls, and the private SayiListesi helper turns a comma-separated list
 * into numeric SQL literals for TahakkukKontrol.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BireyKurum.Lib.CInterface;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent;
using Kent.Common;
using System.Security.Cryptography;
using BelmeRo.WS.CIslem;
using Numarataj.Lib.CInterface;
namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkAnalizlerSV : IBvkAnalizlerSV
    {
        /// <summary>
        /// Returns, in a table named BOSSICILLER, every KODU present in BVKSICIL within the
        /// requested range, in ascending order. When the caller gives no upper bound, the result
        /// also carries the highest existing code in BtsSicilKodu.
        /// </summary>
        public AnalizlerType BosSicilKodlari(AnalizlerType pType)
        {
            AnalizlerType sonuc = new AnalizlerType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlKomut = "";
            // The base bounds KODU>0 and KODU<=9999999999 always apply, and the optional caller
            // bounds below can only narrow them.
            sqlKomut = "SELECT KODU FROM BVKSICIL WHERE KODU>0 AND KODU<=9999999999";
            // A bound of 0 or 1 counts as not set. For example, BslSicilKodu=1 adds no clause,
            // which changes nothing because KODU>0 already starts the range at 1, while
            // BslSicilKodu=5 adds KODU>=5.
            if (pType.BslSicilKodu > 1)
            {
                sqlKomut += " AND KODU>="+ SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 1)
            {
                sqlKomut += " AND KODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            sqlKomut += " ORDER BY KODU";

            DataTable dt = VtIslem.ExecuteReader(sqlKomut);
            // Callers find the rows by this table name inside the returned DataSet.
            dt.TableName = "BOSSICILLER";
            sonuc.Data.Tables.Add(dt);
            // This runs only when no upper bound was supplied. It fills the result's BtsSicilKodu
            // with the largest KODU under the same 10-digit ceiling, ignoring any start bound, so
            // the caller learns where the listed range ends.
            if (pType.BtsSicilKodu <= 1)
            {
                sqlKomut = "select max(kodu) from bvksicil WHERE KODU<=9999999999";
                sonuc.BtsSicilKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlKomut));
            }
     
            return sonuc;
        }
        /// <summary>
        /// Lists the BVKSICIL rows that have no matching BVKBEYAN row, in a table named
        /// KULLANILMAYANSICILLER.
        /// </summary>
        public AnalizlerType KullanimayanSicilKodlari(AnalizlerType pType)
        {
            AnalizlerType sonuc = new AnalizlerType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlKomut = "";
            // The LEFT JOIN followed by B.BVKSICILID IS NULL keeps only sicil rows with no
            // declaration. ROW_NUMBER is computed after the WHERE filters, so SIRA restarts at 1
            // within the requested code range, for example 1, 2, 3 for codes 40, 57 and 90.
            sqlKomut = @"SELECT ROW_NUMBER() OVER (ORDER BY S.KODU) SIRA,S.KODU,S.ADI,S.SOYADI FROM BVKSICIL S 
                      LEFT JOIN BVKBEYAN B ON S.ID = B.BVKSICILID
                       WHERE S.KODU > 0  AND B.BVKSICILID IS NULL ";
            // These are the same 0/1-means-unset range rules as in BosSicilKodlari, appended after
            // the join conditions.
            if (pType.BslSicilKodu > 1)
            {
                sqlKomut += " AND KODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 1)
            {
                sqlKomut += " AND KODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            sqlKomut += " ORDER BY KODU";

            DataTable dt = VtIslem.ExecuteReader(sqlKomut);
            dt.TableName = "KULLANILMAYANSICILLER";
            sonuc.Data.Tables.Add(dt);
            return sonuc;
        }

        /// <summary>
        /// Lists BVKSICIL rows with MUKELLEFTIPI=1 for which the database function FN_TCNODOGRUMU
        /// returns 0 on TCKIMLIKNO. The rows are numbered by SIRA and returned in a table named
        /// TCOLMAYANGECESIZSICILLER.
        /// </summary>
        public AnalizlerType TcOlayanGecesizSiciler(AnalizlerType pType)
        {
            AnalizlerType sonuc = new AnalizlerType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlKomut = "";
            sqlKomut = @"SELECT ROW_NUMBER() OVER (ORDER BY S.KODU) SIRA, S.KODU,S.ADI,S.SOYADI FROM BVKSICIL S 
                        WHERE S.KODU>0 and S.MUKELLEFTIPI=1  AND FN_TCNODOGRUMU(S.TCKIMLIKNO)=0 ";
            if (pType.BslSicilKodu > 1)
            {
                sqlKomut += " AND KODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 1)
            {
                sqlKomut += " AND KODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            sqlKomut += " ORDER BY KODU";

            DataTable dt = VtIslem.ExecuteReader(sqlKomut);
            dt.TableName = "TCOLMAYANGECESIZSICILLER";
            sonuc.Data.Tables.Add(dt);
            return sonuc;
        }
        /// <summary>
        /// Produces one of four count reports, chosen by RaporTipi. Types 0 and 2 count distinct
        /// sicils, while types 1 and 3 count distinct declarations. Types 0 and 1 group by the six
        /// BOLUMTIPI values, and types 2 and 3 group by BEYANTIPI. RaporTipi must be 0 to 3,
        /// because there is no default case and otherwise sqlKomut stays empty.
        /// </summary>
        public AnalizlerType BeyanSicilSayilari(AnalizlerType pType)
        {
            AnalizlerType sonuc = new AnalizlerType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The optional date bounds are built once and spliced into every inner subquery, so
            // the active, passive and total figures all cover the same period. A bound that
            // KentIsDate rejects is simply left out, and each fragment starts with AND because it
            // follows an existing WHERE.
            string sqlComplete = "";
            if (ObjeDonustur.KentIsDate(pType.BslBeyanTarihi)) sqlComplete += " AND BEYANTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslBeyanTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsBeyanTarihi)) sqlComplete += " AND BEYANTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsBeyanTarihi);
            string sqlKomut = "";

            switch (pType.RaporTipi)
            {
                // The fixed BOLUMLER list gives a row to each of the six groups even when no
                // declarations exist, and NVL turns a missing count into 0. A sicil counts as
                // active in a group if it has any open declaration there, and passive is total
                // minus active. For example, a sicil with one open and one closed EMLAK
                // declaration gives TOPLAM 1 and AKTIFLER 1, so it adds 0 to passive.
                case 0:
                    sqlKomut = @"WITH BOLUMLER AS (SELECT 1 BOLUMTIPI,'EMLAK' BOLUMADI FROM DUAL UNION ALL
                                               SELECT 2 BOLUMTIPI,'SU' BOLUMADI FROM DUAL UNION ALL
                                               SELECT 3 BOLUMTIPI,'ÇTV' BOLUMADI FROM DUAL UNION ALL
                                               SELECT 4 BOLUMTIPI,'REKLAM' BOLUMADI FROM DUAL UNION ALL
                                               SELECT 5 BOLUMTIPI,'GEN THK' BOLUMADI FROM DUAL UNION ALL
                                               SELECT 6 BOLUMTIPI,'KIRA' BOLUMADI FROM DUAL),
                                AKTIFLER AS (SELECT BOLUMTIPI,COUNT(BVKSICILID) ADET FROM (SELECT DISTINCT(BVKSICILID),BOLUMTIPI FROM V_BVKBEYAN WHERE BEYANKAPANMISMI=0 " + sqlComplete + @") GROUP BY BOLUMTIPI),
                                TOPLAM AS (SELECT BOLUMTIPI,COUNT(BVKSICILID) ADET FROM (SELECT DISTINCT(BVKSICILID),BOLUMTIPI FROM V_BVKBEYAN WHERE BVKBEYANID>0  " + sqlComplete + @") GROUP BY BOLUMTIPI)

                                SELECT B.BOLUMTIPI,B.BOLUMADI,NVL(A.ADET,0) AS AKTIFBEYANSAYISI,NVL(T.ADET,0)-NVL(A.ADET,0) AS PASIFBEYANSAYISI,NVL(T.ADET,0) AS TOPLAMSICILSAYISI

                                FROM BOLUMLER B
                                LEFT JOIN AKTIFLER A ON A.BOLUMTIPI=B.BOLUMTIPI
                                LEFT JOIN TOPLAM T ON T.BOLUMTIPI=B.BOLUMTIPI

                                ORDER BY B.BOLUMTIPI ";
                    break;
                // This report counts declarations rather than sicils. Open (BEYANKAPANMISMI=0) and
                // closed (BEYANKAPANMISMI=1) declarations are counted separately, and the total is
                // their sum. A declaration whose BEYANKAPANMISMI is neither 0 nor 1 appears in
                // none of the three columns.
                case 1:
                    sqlKomut = @"WITH BOLUMLER AS (SELECT 1 BOLUMTIPI,'EMLAK' BOLUMADI FROM DUAL UNION ALL
                                               SELECT 2 BOLUMTIPI,'SU' BOLUMADI FROM DUAL UNION ALL
                                               SELECT 3 BOLUMTIPI,'ÇTV' BOLUMADI FROM DUAL UNION ALL
                                               SELECT 4 BOLUMTIPI,'REKLAM' BOLUMADI FROM DUAL UNION ALL
                                               SELECT 5 BOLUMTIPI,'GEN THK' BOLUMADI FROM DUAL UNION ALL
                                               SELECT 6 BOLUMTIPI,'KIRA' BOLUMADI FROM DUAL),
                                AKTIFLER AS (SELECT BOLUMTIPI,COUNT(BVKBEYANID) ADET FROM (SELECT DISTINCT(BVKBEYANID),BOLUMTIPI FROM V_BVKBEYAN WHERE BEYANKAPANMISMI=0 " + sqlComplete + @") GROUP BY BOLUMTIPI),
                                PASIFLER AS (SELECT BOLUMTIPI,COUNT(BVKBEYANID) ADET FROM (SELECT DISTINCT(BVKBEYANID),BOLUMTIPI FROM V_BVKBEYAN WHERE BEYANKAPANMISMI=1" + sqlComplete + @") GROUP BY BOLUMTIPI)

                                SELECT B.BOLUMTIPI,B.BOLUMADI,NVL(A.ADET,0) AS AKTIFBEYANSAYISI,NVL(P.ADET,0) AS PASIFBEYANSAYISI,NVL(A.ADET,0)+NVL(P.ADET,0) AS TOPLAMBEYANSAYISI

                                FROM BOLUMLER B
                                LEFT JOIN AKTIFLER A ON A.BOLUMTIPI=B.BOLUMTIPI
                                LEFT JOIN PASIFLER P ON P.BOLUMTIPI=B.BOLUMTIPI

                                ORDER BY B.BOLUMTIPI";
                    break;
                // This is the sicil-based logic of case 0, keyed by BEYANTIPI over a fixed list of
                // 31 codes. Codes 21, 22 and 23 share one label but still give three rows, and any
                // BEYANTIPI missing from the list never appears, because rows are driven by
                // BOLUMLER.
                case 2:
                    sqlKomut = @"WITH BOLUMLER AS (
                                SELECT 1 BEYANTIPI,'Emlak Bina Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 2 BEYANTIPI,'Emlak Arsa Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 3 BEYANTIPI,'Emlak Arazi Beyanı' BEYANTIPIADI FROM DUAL UNION ALL

                                SELECT 8 BEYANTIPI,'ÇTV Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 9 BEYANTIPI,'İlan Reklam Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 10 BEYANTIPI,'Kira Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 11 BEYANTIPI,'Yatırımlara Katılım' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 12 BEYANTIPI,'Çalışma Ruhsat Bedeli' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 13 BEYANTIPI,'Çalışma Ruhsat Bedeli Kabahatler Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 14 BEYANTIPI,'Hal Rusum Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 15 BEYANTIPI,'Emanet' BEYANTIPIADI FROM DUAL UNION ALL

                                SELECT 21 BEYANTIPI,'Su Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 22 BEYANTIPI,'Su Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 23 BEYANTIPI,'Su Beyanı' BEYANTIPIADI FROM DUAL UNION ALL

                                SELECT 51 BEYANTIPI,'Çeşitli Gelir Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 52 BEYANTIPI,'Para Cezası Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 53 BEYANTIPI,'Kabahatler Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 54 BEYANTIPI,'İşgaliye Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 55 BEYANTIPI,'Eğlence Vergisi Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 56 BEYANTIPI,'Ecrimisil Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 57 BEYANTIPI,'Yangın Sigorta Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 58 BEYANTIPI,'Otobüs Bilet Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 59 BEYANTIPI,'Pazaryeri Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 60 BEYANTIPI,'Tecil Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 61 BEYANTIPI,'Ekspres Vezne' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 62 BEYANTIPI,'Yat Limanı Elektrik Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 63 BEYANTIPI,'Yat Limanı Kira Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 64 BEYANTIPI,'Çöp İmha Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 65 BEYANTIPI,'Aykome' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 66 BEYANTIPI,'Köy Garajı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 67 BEYANTIPI,'Hasar Bedeli' BEYANTIPIADI FROM DUAL),

                                AKTIFLER AS (SELECT BEYANTIPI,COUNT(BVKSICILID) ADET FROM (SELECT DISTINCT(BVKSICILID),BEYANTIPI FROM V_BVKBEYAN WHERE BEYANKAPANMISMI=0" + sqlComplete + @") GROUP BY BEYANTIPI),
                                TOPLAM AS (SELECT BEYANTIPI,COUNT(BVKSICILID) ADET FROM (SELECT DISTINCT(BVKSICILID),BEYANTIPI FROM V_BVKBEYAN  WHERE BVKBEYANID>0 " + sqlComplete + @") GROUP BY BEYANTIPI)

                                SELECT B.BEYANTIPI,B.BEYANTIPIADI,NVL(A.ADET,0) AS AKTIFBEYANSAYISI,NVL(T.ADET,0)-NVL(A.ADET,0) AS PASIFBEYANSAYISI,NVL(T.ADET,0) AS TOPLAMSICILSAYISI

                                FROM BOLUMLER B
                                LEFT JOIN AKTIFLER A ON A.BEYANTIPI=B.BEYANTIPI
                                LEFT JOIN TOPLAM T ON T.BEYANTIPI=B.BEYANTIPI

                                ORDER BY B.BEYANTIPI ";
                    break;
                // This is the declaration-based open/closed logic of case 1, keyed by the same 31
                // BEYANTIPI codes as case 2.
                case 3:
                    sqlKomut = @"WITH BOLUMLER AS (
                                SELECT 1 BEYANTIPI,'Emlak Bina Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 2 BEYANTIPI,'Emlak Arsa Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 3 BEYANTIPI,'Emlak Arazi Beyanı' BEYANTIPIADI FROM DUAL UNION ALL

                                SELECT 8 BEYANTIPI,'ÇTV Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 9 BEYANTIPI,'İlan Reklam Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 10 BEYANTIPI,'Kira Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 11 BEYANTIPI,'Yatırımlara Katılım' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 12 BEYANTIPI,'Çalışma Ruhsat Bedeli' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 13 BEYANTIPI,'Çalışma Ruhsat Bedeli Kabahatler Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 14 BEYANTIPI,'Hal Rusum Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 15 BEYANTIPI,'Emanet' BEYANTIPIADI FROM DUAL UNION ALL

                                SELECT 21 BEYANTIPI,'Su Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 22 BEYANTIPI,'Su Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 23 BEYANTIPI,'Su Beyanı' BEYANTIPIADI FROM DUAL UNION ALL

                                SELECT 51 BEYANTIPI,'Çeşitli Gelir Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 52 BEYANTIPI,'Para Cezası Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 53 BEYANTIPI,'Kabahatler Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 54 BEYANTIPI,'İşgaliye Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 55 BEYANTIPI,'Eğlence Vergisi Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 56 BEYANTIPI,'Ecrimisil Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 57 BEYANTIPI,'Yangın Sigorta Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 58 BEYANTIPI,'Otobüs Bilet Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 59 BEYANTIPI,'Pazaryeri Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 60 BEYANTIPI,'Tecil Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 61 BEYANTIPI,'Ekspres Vezne' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 62 BEYANTIPI,'Yat Limanı Elektrik Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 63 BEYANTIPI,'Yat Limanı Kira Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 64 BEYANTIPI,'Çöp İmha Beyanı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 65 BEYANTIPI,'Aykome' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 66 BEYANTIPI,'Köy Garajı' BEYANTIPIADI FROM DUAL UNION ALL
                                SELECT 67 BEYANTIPI,'Hasar Bedeli' BEYANTIPIADI FROM DUAL),
                                AKTIFLER AS (SELECT BEYANTIPI,COUNT(BVKBEYANID) ADET FROM (SELECT DISTINCT(BVKBEYANID),BEYANTIPI FROM V_BVKBEYAN WHERE BEYANKAPANMISMI=0" + sqlComplete + @") GROUP BY BEYANTIPI),
                                PASIFLER AS (SELECT BEYANTIPI,COUNT(BVKBEYANID) ADET FROM (SELECT DISTINCT(BVKBEYANID),BEYANTIPI FROM V_BVKBEYAN WHERE BEYANKAPANMISMI=1" + sqlComplete + @") GROUP BY BEYANTIPI)

                                SELECT B.BEYANTIPI,B.BEYANTIPIADI,NVL(A.ADET,0) AS AKTIFBEYANSAYISI,NVL(P.ADET,0) AS PASIFBEYANSAYISI,NVL(A.ADET,0)+NVL(P.ADET,0) AS TOPLAMBEYANSAYISI

                                FROM BOLUMLER B
                                LEFT JOIN AKTIFLER A ON A.BEYANTIPI=B.BEYANTIPI
                                LEFT JOIN PASIFLER P ON P.BEYANTIPI=B.BEYANTIPI

                                ORDER BY B.BEYANTIPI";
                    break;

            }
            // Every report type returns a single table named RAPOR, but the last column differs.
            // Types 0 and 2 call it TOPLAMSICILSAYISI and types 1 and 3 call it TOPLAMBEYANSAYISI,
            // so readers must pick the column by RaporTipi.
            DataTable dt = VtIslem.ExecuteReader(sqlKomut);
            dt.TableName = "RAPOR";
            sonuc.Data.Tables.Add(dt);
            return sonuc;
        }
        /// <summary>
        /// Lists open declarations that had a positive net accrual, TOPLAM minus IPTALTOPLAM, in
        /// the year before IslemYili but a zero or missing net accrual in IslemYili itself. The
        /// rows are returned in a table named RAPOR, ordered by sicil, type and sequence.
        /// </summary>
        public AnalizlerType TahakkukKontrol(AnalizlerType pType)
        {
            AnalizlerType sonuc = new AnalizlerType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // For an IslemYili of N, T1 sums year N and T2 sums year N-1, each grouped per
            // declaration. For example, a declaration with 150 accrued and 150 cancelled in year N
            // has TOPLAM1 0. It is therefore listed if TOPLAM2 is above 0, and NVL also lets
            // declarations with no year-N rows through.
            string sqlKomut = @"SELECT B.SICILKODU,B.SICILADI,SICILSOYADI,FN_BVKBEYANBOLUMTIPIADI(B.BEYANTIPI) BOLUMTIPIADI,FN_BVKBEYANTIPIADI(B.BEYANTIPI) BEYANTIPIADI,B.SICILBEYANSIRA,T1.TOPLAM1,T2.TOPLAM2 FROM V_BVKBEYAN B
            LEFT JOIN(SELECT BVKBEYANID, SUM(TOPLAM-IPTALTOPLAM) TOPLAM1 FROM  V_BVKTAHAKKUKDETAY WHERE YILI = " + ObjeDonustur.KentLong(pType.IslemYili).ToString() + @" GROUP BY BVKBEYANID )  T1 ON B.BVKBEYANID = T1.BVKBEYANID
            LEFT JOIN(SELECT BVKBEYANID, SUM(TOPLAM-IPTALTOPLAM) TOPLAM2 FROM  V_BVKTAHAKKUKDETAY WHERE YILI = " + ObjeDonustur.KentLong(pType.IslemYili - 1).ToString() + @" GROUP BY BVKBEYANID )  T2 ON B.BVKBEYANID = T2.BVKBEYANID
            WHERE B.BEYANKAPANMISMI = 0 AND NVL(T2.TOPLAM2,0)> 0  AND NVL(T1.TOPLAM1,0)= 0 ";

            // These range filters apply to B.SICILKODU and follow the same rule that a value of 0
            // or 1 means no bound.
            if (pType.BslSicilKodu > 1)
            {
                sqlKomut += " AND  B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 1)
            {
                sqlKomut += " AND  B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            if (pType.BtsSicilKodu > 1)
            {
                sqlKomut += " AND  B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            // BeyanTipi is a comma-separated string that goes through SayiListesi before reaching
            // SQL. If none of its parts is numeric, the clause becomes IN (NULL), which matches no
            // rows, so the report comes back empty.
            if (pType.BeyanTipi.Length > 0) sqlKomut += " AND B.BEYANTIPI IN  (" + SayiListesi(pType.BeyanTipi) + ")";

            // The ordering groups each sicil's declarations together by type and then by the
            // sicil's own declaration sequence.
            sqlKomut += " ORDER BY B.SICILKODU,B.BEYANTIPI,B.SICILBEYANSIRA";
            DataTable dt = VtIslem.ExecuteReader(sqlKomut);
            dt.TableName = "RAPOR";
            sonuc.Data.Tables.Add(dt);
            return sonuc;
        }

        /// <summary>
        /// Splits the text on commas, trims each part and keeps only the parts that parse as long,
        /// re-rendered with ToString so that only numeric text is joined. For example, "3, x,12"
        /// becomes "3,12" and "x" becomes "NULL". Duplicates are kept and the order is preserved.
        /// </summary>
        private static string SayiListesi(string pListe)
        {
            List<string> sayilar = new List<string>();
            foreach (string parca in pListe.Split(','))
            {
                long deger;
                if (long.TryParse(parca.Trim(), out deger)) sayilar.Add(deger.ToString());
            }
            // The text NULL stands in for an empty list, because an empty IN () would make the SQL
            // invalid.
            if (sayilar.Count == 0) return "NULL";
            return string.Join(",", sayilar);
        }
    }
}
