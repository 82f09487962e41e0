/*
 * Holds three read-only queries. TahakkukDetayBeyandanOku returns rows of
 * V_BVKTAHAKKUKTAHSILATDETAY for one beyan, and SicilTahakkukMahsup returns rows of
 * V_EMANETTAHAKKUK for one sicil with a computed KALAN column. Both of these sort by TAHAKKUKNO,
 * TAHAKKUKTARIHI, VERGIKODU, VADETARIHI and TAKSITNO, then rename the DataTable. KayitKonumlan
 * finds the ID of the BVKBEYAN record just before or just after a given position, ordered by sicil
 * KODU and then BEYANSIRA. No state is shared between the methods.
 */
using System.Data;
using BelmeRo.Lib.Vt;

namespace Emanet.WS.CIslem
{
    public class EmanetBeyanTahakkukCI
    {
        public DataTable TahakkukDetayBeyandanOku(long paramBeyanId)
        {
            DataTable dtReturn = new DataTable();
            string sSql = "";

            sSql = " SELECT * FROM V_BVKTAHAKKUKTAHSILATDETAY" +
                      " WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(paramBeyanId) +
                      " ORDER BY TAHAKKUKNO, TAHAKKUKTARIHI, VERGIKODU, VADETARIHI, TAKSITNO ";

            dtReturn = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sSql);
            // The name is assigned after the read, so the table carries EMANETTAHAKKUK whatever
            // name ExecuteReader gave it.
            dtReturn.TableName = "EMANETTAHAKKUK";
            return dtReturn;
        }

        /// <summary>
        /// KALAN is TOPLAM minus IPTALTOPLAM minus EMANETTAHSILAT; for example 100 - 20 - 50 gives
        /// 30. When pKalanKontrol is 1, only rows with KALAN above zero are kept, and any other
        /// value returns every row of the sicil.
        /// </summary>
        public DataTable SicilTahakkukMahsup(long pSicilId, int pKalanKontrol)
        {
            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri oGBT = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();


            DataTable dtReturn = new DataTable();
            string sSql = "";

            sSql = " SELECT V_EMANETTAHAKKUK.*,\r\n                             (TOPLAM-IPTALTOPLAM-EMANETTAHSILAT) AS KALAN \r\n                      FROM V_EMANETTAHAKKUK" +
                      " WHERE SICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId);

            if (pKalanKontrol == 1)
                sSql += " AND (TOPLAM-IPTALTOPLAM-EMANETTAHSILAT)>0 ";

             // ORDER BY is appended after the optional filter so that it stays the last clause of
             // the statement.
             sSql +=   "                            \r\n ORDER BY TAHAKKUKNO, TAHAKKUKTARIHI, VERGIKODU, VADETARIHI, TAKSITNO ";

            dtReturn = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sSql);
            dtReturn.TableName = "EMANETTAHAKKUKMAHSUP";
            return dtReturn;
        }

        /// <summary>
        /// Only records with BEYANSEKLI = 2 and the given BEYANTIPI and SBTBOLGEID are considered.
        /// For example, with sicil KODU 10 and BEYANSIRA 3, KAYITONCEKI looks at KODU 10 with
        /// BEYANSIRA below 3, or at any KODU below 10.
        /// </summary>
        public long KayitKonumlan(string pIslemTuru, int pBeyanSekli, long pBolgeId, int pBeyanTipi, long pSicilKodu, long pBeyanSira)
        {
            long donulecekDeger = 0;

            string sSql = "";

            if (pIslemTuru == "KAYITONCEKI")
            {
                // The CTE sorts its rows first and the outer query takes ROWNUM = 1. This order
                // matters because ROWNUM in the same query as ORDER BY would be assigned before
                // sorting. Sorting descending makes the first row the nearest earlier record.
                sSql = " WITH X(ID) AS ( \r\n" +
                          "                              SELECT B.ID FROM BVKBEYAN B, BVKSICIL S \r\n" +
                          "                              WHERE B.BVKSICILID = S.ID \r\n" +
                          "                              AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi) + "\r\n" +
                          "                              AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + "\r\n" +
                          "                              AND B.BEYANSEKLI = 2 \r\n" +
                          "                              AND ( \r\n" +
                          "                                  ( S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + " AND B.BEYANSIRA < " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + " ) OR \r\n" +
                          "                                  ( S.KODU < " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + " ) \r\n" +
                          "                                  ) \r\n" +
                          "                              ORDER BY S.KODU DESC, B.BEYANSIRA DESC\r\n" +
                          "                              ) SELECT * FROM X WHERE ROWNUM = 1";
            }

            if (pIslemTuru == "KAYITSONRAKI")
            {
                // This mirrors the KAYITONCEKI query with the comparisons reversed and an
                // ascending sort, so the first row is the nearest later record.
                sSql = " WITH X(ID) AS ( \r\n" +
                          "                              SELECT B.ID FROM BVKBEYAN B, BVKSICIL S \r\n" +
                          "                              WHERE B.BVKSICILID = S.ID \r\n" +
                          "                              AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi) + "\r\n" +
                          "                              AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + "\r\n" +
                          "                              AND B.BEYANSEKLI = 2 \r\n" +
                          "                              AND ( \r\n" +
                          "                                  ( S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + " AND B.BEYANSIRA > " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + " ) OR \r\n" +
                          "                                  ( S.KODU > " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + " ) \r\n" +
                          "                                  ) \r\n" +
                          "                              ORDER BY S.KODU, B.BEYANSIRA\r\n" +
                          "                              ) SELECT * FROM X WHERE ROWNUM = 1";
            }

            // The query returns only the ID column, which ExecuteScalar reads and KentLong
            // converts to long.
            donulecekDeger = Kent.Common.ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(sSql));
            return donulecekDeger;
        }
    }
}
