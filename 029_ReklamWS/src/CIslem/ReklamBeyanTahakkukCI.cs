/*
 * Answers questions about declaration and accrual records by building SQL text and running it
 * through VtIslem. Each filter value is passed through SqlVtIslem.SqlKolonEkle before it is
 * appended. Some methods hand back the DataTable as read, some reduce it to a bool, a count or a
 * record id. The class holds no fields, so the methods share no state and can be called in any
 * order. The SQL uses Oracle forms such as ROWNUM, TO_CHAR and TO_NUMBER.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Data;

namespace Reklam.WS.CIslem
{
    public class ReklamBeyanTahakkukCI
    {
        /// <summary>
        /// Filters the detail view on all four keys and returns true at the first row whose
        /// VERGIYENIYILAARTISIYAPILIRMI is 1 and whose TOPLAM differs from IPTALTOPLAM. For
        /// example, rows (1, 100, 100) and (1, 100, 40) return true on the second row. Rows with
        /// the flag at 0, or an empty result, end in false.
        /// </summary>
        public bool ReklamYilTahakkukVarmi(Int64 beyanId, int reklamSira, Int64 vergiKalemiId, int yili)
        {
            string SqlStr1 = "";
            SqlStr1 = "";
            SqlStr1 = SqlStr1 + "Select VERGIYENIYILAARTISIYAPILIRMI, TOPLAM, IPTALTOPLAM ";
            SqlStr1 = SqlStr1 + " FROM V_BVKTAHAKKUKDETAY ";

            SqlStr1 = SqlStr1 + " WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            SqlStr1 = SqlStr1 + "       AND BEYANALTSIRA = " + SqlVtIslem.SqlKolonEkle(reklamSira);
            SqlStr1 = SqlStr1 + "       AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(vergiKalemiId);
            SqlStr1 = SqlStr1 + "       AND VADEYILI = " + SqlVtIslem.SqlKolonEkle(yili);

            decimal toplam = 0;
            decimal iptalToplam = 0;
            int yenidenTahakkukKesilmezMi = 0;

            DataTable dt1 = null;
            dt1 = VtIslem.ExecuteReader(SqlStr1);

            if (dt1.Rows.Count > 0)
            {
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    yenidenTahakkukKesilmezMi = ObjeDonustur.KentInt(dt1.Rows[i]["VERGIYENIYILAARTISIYAPILIRMI"]);
                    toplam = ObjeDonustur.KentDecimal(dt1.Rows[i]["TOPLAM"]);
                    iptalToplam = ObjeDonustur.KentDecimal(dt1.Rows[i]["IPTALTOPLAM"]);
                    // Each matching row is checked, so any one not fully cancelled counts.
                    if (yenidenTahakkukKesilmezMi == 1 && toplam != iptalToplam)
                        return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Returns every column of the accrual and collection view for one declaration and
        /// sub-sequence, and names the table REKLAMTAHAKKUK.
        /// </summary>
        public DataTable ReklamSiraTahakkukDetayOku(Int64 paramBeyanId, Int64 paramReklamSira)
        {
            DataTable dt = new DataTable();
            string SqlStr = "";

            SqlStr = SqlStr + " SELECT V.* FROM V_BVKTAHAKKUKTAHSILATDETAY V ";
            SqlStr = SqlStr + " WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(paramBeyanId);
            SqlStr = SqlStr + " AND   BEYANALTSIRA = " + SqlVtIslem.SqlKolonEkle(paramReklamSira);
            // The year is cut from VADETARIHI and turned into a number, so later years come first.
            // Within a year, rows run ascending by tax code, then due date, then accrual number.
            // For example, all 2023 rows precede 2022 rows, but a January 2023 row still precedes
            // a March 2023 row.
            SqlStr = SqlStr + " ORDER BY TO_NUMBER(TO_CHAR( VADETARIHI,'yyyy' ), 9999) DESC, VERGIKODU, VADETARIHI, TAHAKKUKNO";

            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SqlStr);
            dt.TableName = "REKLAMTAHAKKUK";
            return dt;
        }

        /// <summary>
        /// Sums TOPLAM over every row of the declaration, across all sub-sequences, and returns
        /// true only when that sum is above zero.
        /// </summary>
        public bool ReklamBeyandaTahakkukVarmi(Int64 paramBeyanId)
        {
            string SqlStr1 = "";
            SqlStr1 = "";
            SqlStr1 = SqlStr1 + " SELECT SUM(TOPLAM) AS TOPLAM FROM V_BVKTAHAKKUKTAHSILATDETAY ";

            SqlStr1 = SqlStr1 + " WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(paramBeyanId);

            decimal toplam = 0;            

            DataTable dt1 = null;
            dt1 = VtIslem.ExecuteReader(SqlStr1);

            if (dt1.Rows.Count > 0)
            {
                // An ungrouped SUM yields a single row, so this loop sets toplam once. A sum of
                // zero or below leaves the answer false.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    toplam = ObjeDonustur.KentDecimal(dt1.Rows[i]["TOPLAM"]);                    
                }
            }
            if (toplam > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Lists the tax items linked to the given declaration type, as ID, KODU and ADI sorted by
        /// name. Only items whose YENIYILAARTISIYAPILIRMI is 0 are kept; that is the flag
        /// ReklamYilTahakkukVarmi tests for 1.
        /// </summary>
        public DataTable ReklamTahakkukEkleVergiKalemiListe(Int64 paramBeyanTipi)
        {
            DataTable dt = new DataTable();
            string SqlStr = "";

            SqlStr = SqlStr + " SELECT V.ID, V.KODU, V.ADI ";
            SqlStr = SqlStr + " FROM SBTBEYANTIPIVERGIKALEMI B, SBTVERGIKALEMI V WHERE B.ID > 0 ";
            SqlStr = SqlStr + "  AND B.SBTVERGIKALEMIID = V.ID ";
            SqlStr = SqlStr + "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(paramBeyanTipi);
            SqlStr = SqlStr + "  AND V.YENIYILAARTISIYAPILIRMI = 0 ";
            SqlStr = SqlStr + " ORDER BY V.ADI ";
            

            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SqlStr);
            dt.TableName = "REKLAMVERGIGENEL";
            return dt;
        }

        /// <summary>
        /// Finds the id of the record next to a given position, where position orders records by
        /// address number and then BEYANSIRA. Only records of the type and region with
        /// NUMBAGIMSIZBOLUMID above 0 and BEYANSEKLI 1 are searched. A pIslemTuru other than the
        /// four handled values leaves the query text empty when it reaches ExecuteScalar.
        /// </summary>
        public Int64 KayitKonumlan(string pIslemTuru, Int64 pBolgeId, int pBeyanTipi, Int64 pAdresNo, Int64 pSicilKodu, Int64 pBeyanSira)
        {
            Int64 varmi = 0;
            string SqlStr = "";
            // Takes records strictly before the position: a lower address, or the same address
            // with a lower BEYANSIRA. These are sorted descending so the first row is the nearest
            // one. From (10,3), the candidates (9,7), (10,2) and (11,1) give (10,2).
            if (pIslemTuru == "KAYITONCEKI")
            {
                SqlStr = SqlStr + " WITH X(ID) AS ( ";
                SqlStr = SqlStr + " SELECT B.ID ";
                SqlStr = SqlStr + " FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S ";
                SqlStr = SqlStr + " WHERE B.NUMBAGIMSIZBOLUMID = NB.ID ";
                SqlStr = SqlStr + "  AND B.BVKSICILID = S.ID ";
                SqlStr = SqlStr + "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);
                SqlStr = SqlStr + "  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
                SqlStr = SqlStr + "  AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 ";
                SqlStr = SqlStr + "  AND ( ";
                SqlStr = SqlStr + "      ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA < " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + ") OR ";
                SqlStr = SqlStr + "      ( NB.ADRESNO < " + SqlVtIslem.SqlKolonEkle(pAdresNo) + ")";
                SqlStr = SqlStr + "      ) ";
                SqlStr = SqlStr + " ORDER BY NB.ADRESNO DESC, B.BEYANSIRA DESC, S.KODU DESC";
                // The sort sits inside the WITH block and ROWNUM is applied outside it. In Oracle,
                // ROWNUM in the same query block as ORDER BY is assigned before sorting, so
                // without the wrapper ROWNUM = 1 could pick an arbitrary row.
                SqlStr = SqlStr + " ) SELECT * FROM X WHERE ROWNUM = 1";
            }
            // Mirror of the previous branch: it takes records after the position and sorts
            // ascending. From (10,3), the candidates (10,5) and (11,1) give (10,5).
            if (pIslemTuru == "KAYITSONRAKI")
            {
                SqlStr = SqlStr + " WITH X(ID) AS ( ";
                SqlStr = SqlStr + " SELECT B.ID ";
                SqlStr = SqlStr + " FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S ";
                SqlStr = SqlStr + " WHERE B.NUMBAGIMSIZBOLUMID = NB.ID ";
                SqlStr = SqlStr + "  AND B.BVKSICILID = S.ID ";
                SqlStr = SqlStr + "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);
                SqlStr = SqlStr + "  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
                SqlStr = SqlStr + "  AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 ";
                SqlStr = SqlStr + "  AND ( ";
                SqlStr = SqlStr + "      ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA > " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + ") OR ";
                SqlStr = SqlStr + "      ( NB.ADRESNO > " + SqlVtIslem.SqlKolonEkle(pAdresNo) + ")";
                SqlStr = SqlStr + "      ) ";
                SqlStr = SqlStr + " ORDER BY NB.ADRESNO, B.BEYANSIRA, S.KODU ";
                SqlStr = SqlStr + " ) SELECT * FROM X WHERE ROWNUM = 1";
            }
            // Same as KAYITONCEKI but restricted to one register code, so navigation stays within
            // that register's records.
            if (pIslemTuru == "SICILKAYITONCEKI")
            {
                SqlStr = SqlStr + " WITH X(ID) AS ( ";
                SqlStr = SqlStr + " SELECT B.ID ";
                SqlStr = SqlStr + " FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S ";
                SqlStr = SqlStr + " WHERE B.NUMBAGIMSIZBOLUMID = NB.ID ";
                SqlStr = SqlStr + "  AND B.BVKSICILID = S.ID ";
                SqlStr = SqlStr + "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);
                SqlStr = SqlStr + "  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
                SqlStr = SqlStr + "  AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu);
                SqlStr = SqlStr + "  AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 ";
                SqlStr = SqlStr + "  AND ( ";
                SqlStr = SqlStr + "      ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA < " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + ") OR ";
                SqlStr = SqlStr + "      ( NB.ADRESNO < " + SqlVtIslem.SqlKolonEkle(pAdresNo) + ")";
                SqlStr = SqlStr + "      ) ";
                SqlStr = SqlStr + " ORDER BY NB.ADRESNO DESC, B.BEYANSIRA DESC, S.KODU DESC";
                SqlStr = SqlStr + " ) SELECT * FROM X WHERE ROWNUM = 1";
            }
            // Same as KAYITSONRAKI, restricted to the given register code.
            if (pIslemTuru == "SICILKAYITSONRAKI")
            {
                SqlStr = SqlStr + " WITH X(ID) AS ( ";
                SqlStr = SqlStr + " SELECT B.ID ";
                SqlStr = SqlStr + " FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S ";
                SqlStr = SqlStr + " WHERE B.NUMBAGIMSIZBOLUMID = NB.ID ";
                SqlStr = SqlStr + "  AND B.BVKSICILID = S.ID ";
                SqlStr = SqlStr + "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);
                SqlStr = SqlStr + "  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
                SqlStr = SqlStr + "  AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu);
                SqlStr = SqlStr + "  AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 ";
                SqlStr = SqlStr + "  AND ( ";
                SqlStr = SqlStr + "      ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA > " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + ") OR ";
                SqlStr = SqlStr + "      ( NB.ADRESNO > " + SqlVtIslem.SqlKolonEkle(pAdresNo) + ")";
                SqlStr = SqlStr + "      ) ";
                SqlStr = SqlStr + " ORDER BY NB.ADRESNO, B.BEYANSIRA, S.KODU ";
                SqlStr = SqlStr + " ) SELECT * FROM X WHERE ROWNUM = 1";
            }
            varmi = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(SqlStr));
            return varmi;
        }

        /// <summary>
        /// Counts matching records for one HEDEFID for which FN_BVKBEYANKAPANMISMI returns 0. The
        /// function is evaluated per row in the inner query, and only its 0 results survive the
        /// outer filter.
        /// </summary>
        public int ReklamBeyanAcikSayisi(Int64 pBolgeId, int pBeyanSekli, Int64 pBagimsizBolumId, int pBeyanTipi)
        {

            string SqlStr = "";
            SqlStr = @" SELECT COUNT(X.BEYANKAPANMISMI) AS ADET
                       FROM ( 
                       Select FN_BVKBEYANKAPANMISMI(BVKBEYAN.ID) AS BEYANKAPANMISMI                        
                       FROM BVKBEYAN 
                       WHERE ID > 0 
                             AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"
                             AND BEYANSEKLI = " + SqlVtIslem.SqlKolonEkle(pBeyanSekli) + @"
                             AND HEDEFID = " + SqlVtIslem.SqlKolonEkle(pBagimsizBolumId) + @"
                             AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi) + @"
                            ) X 
                       WHERE X.BEYANKAPANMISMI = 0 
                        ";
            int varmi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(SqlStr));
            return varmi;
        }

        /// <summary>
        /// Returns one row with two columns: AKTIFSAYISI counts records where FN_BVKBEYANKAPANMISMI
        /// is 0, and PASIFSAYISI counts those where it is 1, for one register.
        /// </summary>
        public DataTable ReklamSicilAktifSayisi(Int64 pBolgeId, int pBeyanSekli, Int64 pSicilId, int pBeyanTipi)
        {
            string SqlStr = "";

            // Each UNION ALL branch yields one row with the other count fixed at 0, and the outer
            // SUM folds them together. For example, (3,0) and (0,2) become (3,2). A record for
            // which the function returns anything but 0 or 1 is counted in neither column.
            SqlStr = " SELECT SUM(X.AKTIF) AS AKTIFSAYISI, SUM(X.PASIF) AS PASIFSAYISI\r\n" +
                @"                       FROM (
                       Select COUNT(ID) AS AKTIF, 0 AS PASIF
                       FROM BVKBEYAN 
                       WHERE ID > 0 
                             AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"
                             AND BEYANSEKLI = " + SqlVtIslem.SqlKolonEkle(pBeyanSekli) + @"
                             AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) + @"
                             AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi) + @"
                             AND FN_BVKBEYANKAPANMISMI(BVKBEYAN.ID) = 0
                       UNION ALL
                       Select 0 AS AKTIF, COUNT(ID) AS PASIF
                       FROM BVKBEYAN 
                       WHERE ID > 0 
                             AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"
                             AND BEYANSEKLI = " + SqlVtIslem.SqlKolonEkle(pBeyanSekli) + @"
                             AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) + @"
                             AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi) + @"
                             AND FN_BVKBEYANKAPANMISMI(BVKBEYAN.ID) = 1
                            ) X                        
                        ";

            var varmi = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SqlStr);
            return varmi;
        }

    }
}
