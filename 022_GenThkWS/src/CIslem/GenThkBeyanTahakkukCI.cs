/*
 * Reads the assessment detail of one declaration and finds the neighbouring declaration for
 * record-by-record navigation. TahakkukDetayBeyandanOku returns the detail rows of a declaration.
 * Each row carries an early-payment discount, the total after that discount and the deferred
 * amount. KayitKonumlan picks the ID of the previous or next declaration of the same region and
 * type. It orders declarations by address number or by registry code, depending on the declaration
 * form. Both methods build SQL text, with values passed through SqlVtIslem.SqlKolonEkle, run it
 * through VtIslem and share no state.
 */
using System;
using System.Data;
using System.Transactions;
using Oracle.DataAccess.Client;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Common = Kent.Common;

namespace GenThk.WS.CIslem
{
    public class GenThkBeyanTahakkukCI
    {
        /// <summary>
        /// Returns the detail rows of declaration paramBeyanId, sorted by assessment number,
        /// assessment date, tax code, due date and instalment number.
        /// </summary>
        public DataTable TahakkukDetayBeyandanOku(long paramBeyanId)
        {
            DataTable dtReturn = new DataTable();
            string SQLString = "";

            // FN_PESINODEMEINDIRIMIHESAP is called twice per row with the same arguments: once as
            // INDIRIMTUTARI and once subtracted from TOPLAM, so TOPLAM 1000 with a discount of 50
            // gives 50 and 950. The LEFT JOIN subquery sums BORCTOPLAM per detail row, counting 0
            // for records whose header has BASVURUIPTAL = 1. NVL turns a detail with no deferral
            // into TECIL 0. For records of 300 and 200, where the 200 belongs to a cancelled
            // application, TECIL is 300.
            SQLString = " SELECT TTD.*, FN_PESINODEMEINDIRIMIHESAP(TTD.BVKBEYANID,TTD.SBTVERGIKALEMIID, TTD.TAHAKKUKTARIHI, TTD.TOPLAM) AS INDIRIMTUTARI,\r\n" +
                        "                        TTD.TOPLAM-FN_PESINODEMEINDIRIMIHESAP(TTD.BVKBEYANID,TTD.SBTVERGIKALEMIID, TTD.TAHAKKUKTARIHI, TTD.TOPLAM) AS INDIRIMSONRASITOPLAM,NVL(T.TECIL,0) TECIL\r\n" +
                        "                        FROM V_BVKTAHAKKUKTAHSILATDETAY TTD\r\n                         LEFT JOIN (SELECT D.BVKTAHAKKUKDETAYID, SUM(CASE WHEN B.BASVURUIPTAL=1 THEN 0 ELSE NVL(D.BORCTOPLAM,0 ) END)  TECIL FROM BVKTAHAKKUKTECILDETAY D\r\n                             LEFT JOIN BVKTAHAKKUKTECILBASLIK B ON D.BVKTAHAKKUKTECILBASLIKID=B.ID\r\n                             GROUP BY D.BVKTAHAKKUKDETAYID ) T ON TTD.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID \r\n                        WHERE TTD.BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(paramBeyanId) + "\r\n" +
                        "                        ORDER BY TTD.TAHAKKUKNO, TTD.TAHAKKUKTARIHI, TTD.VERGIKODU, TTD.VADETARIHI, TTD.TAKSITNO ";

            dtReturn = VtIslem.ExecuteReader(SQLString);
            // A DataTable needs a TableName to be serialized, so the result is named before it is
            // returned.
            dtReturn.TableName = "GENTHKTAHAKKUK";
            return dtReturn;
        }
        /// <summary>
        /// GenThkBeyanTahakkukAra Sorgusunda Beyanlar arası gece yapabilmek için Numbağımsızbölüm adres bilgisine bakıyor.
        /// </summary>
        public Int64 KayitKonumlan(string pIslemTuru, int pBeyanSekli, Int64 pBolgeId, int pBeyanTipi, Int64 pAdresNo, Int64 pSicilKodu, Int64 pBeyanSira)
        {
            // pIslemTuru selects the direction: KAYITONCEKI for previous and KAYITSONRAKI for
            // next. pBeyanSekli selects the ordering key: form 1 uses the independent unit's
            // address number and form 2 the registry code, with BEYANSIRA breaking ties in both.
            // pAdresNo is read only for form 1 and pSicilKodu only for form 2.
            Int64 lReturn = 0;
            string SQLString = "";

            if (pIslemTuru == "KAYITONCEKI")
            {
                if (pBeyanSekli == 1)
                {
                    // Candidates are form-1 declarations before the current position: a lower
                    // address number, or the same address with a lower BEYANSIRA. Descending order
                    // puts the closest one first, e.g. from address 120, sequence 3, a declaration
                    // at 120/2 wins over any at 119. ROWNUM is filtered in the outer query so it
                    // numbers the already sorted CTE rows; within one query block Oracle assigns
                    // ROWNUM before ORDER BY.
                    SQLString = " WITH X(ID) AS ( \r\n"+
                                "                              SELECT B.ID \r\n"+
                                "                              FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S \r\n"+
                                "                              WHERE B.NUMBAGIMSIZBOLUMID = NB.ID \r\n" +
                                "                               AND B.BVKSICILID = S.ID \r\n" +
                                "                               AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi) + "\r\n" +
                                "                               AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + "\r\n" +
                                "                               AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 \r\n" +
                                "                               AND ( \r\n" +
                                "                                   ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA < " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + ") OR \r\n" +
                                "                                   ( NB.ADRESNO < " + SqlVtIslem.SqlKolonEkle(pAdresNo) + ")\r\n" +
                                "                                   ) \r\n" +
                                "                               ORDER BY NB.ADRESNO DESC, B.BEYANSIRA DESC, S.KODU DESC\r\n" +
                                "                               ) SELECT * FROM X WHERE ROWNUM = 1";
                }
                // Form 2 does not join NUMBAGIMSIZBOLUM, so declarations without an independent
                // unit are candidates too. The position is S.KODU, then BEYANSIRA, both descending
                // for the previous record.
                if (pBeyanSekli == 2)
                {
                    SQLString = " WITH X(ID) AS ( \r\n"+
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
            }

            // These mirror the previous-record queries. Strict greater-than comparisons and
            // ascending order return the closest declaration after the given position, so a
            // declaration sitting exactly at that position is never returned.
            if (pIslemTuru == "KAYITSONRAKI")
            {
                if (pBeyanSekli == 1)
                {
                    SQLString = " WITH X(ID) AS ( \r\n" +
                                "                              SELECT B.ID \r\n" +
                                "                              FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S \r\n" +
                                "                              WHERE B.NUMBAGIMSIZBOLUMID = NB.ID \r\n" +
                                "                               AND B.BVKSICILID = S.ID \r\n" +
                                "                               AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi) + "\r\n" +
                                "                               AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + "\r\n" +
                                "                               AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 \r\n" +
                                "                               AND ( \r\n" +
                                "                                   ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA > " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + ") OR \r\n" +
                                "                                   ( NB.ADRESNO > " + SqlVtIslem.SqlKolonEkle(pAdresNo) + ")\r\n" +
                                "                                   ) \r\n" +
                                "                              ORDER BY NB.ADRESNO, B.BEYANSIRA, S.KODU \r\n" +
                                "                              ) SELECT * FROM X WHERE ROWNUM = 1";
                }
                if (pBeyanSekli == 2)
                {
                    SQLString = " WITH X(ID) AS ( \r\n"+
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
            }

            // The ID selected by ROWNUM = 1 is converted to Int64 with KentLong.
            lReturn = Common.ObjeDonustur.KentLong(VtIslem.ExecuteScalar(SQLString));
            return lReturn;
        }
    }
}
