/*
 * Looks up rent-declaration data by building SQL text and running it through VtIslem, returning
 * either a named DataTable or a single declaration id. Three of the methods are plain lookups: the
 * accrual and collection detail of one declaration line, and the tax items linked to a declaration
 * type through one of two link tables. KayitKonumlan does record navigation. From a given address
 * number and declaration sequence it finds the id of the previous or next declaration, optionally
 * only within one registry code. No state is kept between calls, and each method issues exactly
 * one query.
 */
using System.Data;
using BelmeRo.WS.Vt;

using BelmeRo.Lib.Vt;
using Kira.Lib.CLib;
using Kent.Common;

namespace Kira.WS.CIslem
{
    public class KiraBeyanTahakkukCI
    {
        /// <summary>
        /// Returns the view rows for one declaration and sub-sequence pair, ordered by installment
        /// number so rows come back in payment order.
        /// </summary>
        public DataTable KiraTahakkukDetayOku(long paramBeyanId, long paramBeyanAltSiraId)
        {
            DataTable tablo = new DataTable();
            string sorgu = "";

            sorgu = sorgu + " SELECT * FROM V_BVKTAHAKKUKTAHSILATDETAY ";
            sorgu = sorgu + " WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(paramBeyanId);
            sorgu = sorgu + " AND BEYANALTSIRA = " + SqlVtIslem.SqlKolonEkle(paramBeyanAltSiraId);
            sorgu = sorgu + " ORDER BY TAKSITNO";

            tablo = VtIslem.ExecuteReader(sorgu);
            // DataTable XML serialization fails on an unnamed table, so the result is given a
            // fixed name.
            tablo.TableName = "KIRATAHAKKUK";

            return tablo;
        }
        /// <summary>
        /// Lists the tax items allowed for a declaration type by joining the link table to
        /// SBTVERGIKALEMI on SBTVERGIKALEMIID, returning ID, KODU and ADI sorted by name.
        /// </summary>
        public DataTable KiraTahakkukEkleVergiKalemiListe(long paramBeyanTipi)
        {
            DataTable tablo = new DataTable();
            string sorgu = "";

            sorgu = sorgu + " SELECT V.ID, V.KODU, V.ADI ";
            // B.ID > 0 keeps only link rows with a positive id.
            sorgu = sorgu + " FROM SBTBEYANTIPIVERGIKALEMI B, SBTVERGIKALEMI V WHERE B.ID > 0 ";
            sorgu = sorgu + "  AND B.SBTVERGIKALEMIID = V.ID ";
            sorgu = sorgu + "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(paramBeyanTipi);
            sorgu = sorgu + " ORDER BY V.ADI ";

            tablo = VtIslem.ExecuteReader(sorgu);
            tablo.TableName = "KIRAVERGIKALEMI";

            return tablo;
        }
        /// <summary>
        /// Same query shape as KiraTahakkukEkleVergiKalemiListe, but the allowed items come from
        /// the SBTEKTAKKUKVERGIKALEMI link table and the result is named KIRAEKVERGIKALEMI.
        /// </summary>
        public DataTable KiraEkTahakkukEkleVergiKalemiListe(long paramBeyanTipi)
        {
            DataTable tablo = new DataTable();
            string sorgu = "";

            sorgu = sorgu + " SELECT V.ID, V.KODU, V.ADI ";
            sorgu = sorgu + " FROM SBTEKTAKKUKVERGIKALEMI B, SBTVERGIKALEMI V WHERE B.ID > 0 ";
            sorgu = sorgu + "  AND B.SBTVERGIKALEMIID = V.ID ";
            sorgu = sorgu + "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(paramBeyanTipi);
            sorgu = sorgu + " ORDER BY V.ADI ";

            tablo = VtIslem.ExecuteReader(sorgu);
            tablo.TableName = "KIRAEKVERGIKALEMI";

            return tablo;
        }
        /// <summary>
        /// pIslemTuru is matched against four exact strings. The two SICIL variants add an S.KODU =
        /// pSicilKodu filter to the same previous or next search. Every variant keeps only
        /// declarations of the given type and region that have BEYANSEKLI = 1 and a positive
        /// NUMBAGIMSIZBOLUMID.
        /// </summary>
        public long KayitKonumlan(string pIslemTuru, long pBolgeId, int pBeyanTipi, long pAdresNo, long pSicilKodu, long pBeyanSira)
        {
            long mSonuc = 0;
            string sorgu = "";
            if (pIslemTuru == "KAYITONCEKI")
            {
                sorgu = sorgu + " WITH X(ID) AS ( ";

                sorgu = sorgu + " SELECT B.ID ";
                sorgu = sorgu + " FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S ";
                sorgu = sorgu + " WHERE B.NUMBAGIMSIZBOLUMID = NB.ID ";
                sorgu = sorgu + "  AND B.BVKSICILID = S.ID ";
                sorgu = sorgu + "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);
                sorgu = sorgu + "  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
                sorgu = sorgu + "  AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 ";

                // A row comes before the current position if it has the same address with a
                // smaller sequence, or any smaller address. Example with pAdresNo = 10 and
                // pBeyanSira = 3: (10, 2) and (9, 7) qualify, but (10, 3) does not.
                sorgu = sorgu + "  AND ( ";
                sorgu = sorgu + "      ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA < " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + ") OR ";
                sorgu = sorgu + "      ( NB.ADRESNO < " + SqlVtIslem.SqlKolonEkle(pAdresNo) + ")";
                sorgu = sorgu + "      ) ";

                // Sorting descending puts the nearest earlier row first, so (10, 2) wins over (9,
                // 7). S.KODU breaks ties between rows with the same address and sequence.
                sorgu = sorgu + " ORDER BY NB.ADRESNO DESC, B.BEYANSIRA DESC, S.KODU DESC";
                // The ordering sits inside the CTE so that ROWNUM = 1 is applied to the already
                // sorted rows; filtering ROWNUM in the same SELECT as the ORDER BY would pick a
                // row before sorting.
                sorgu = sorgu + " ) SELECT * FROM X WHERE ROWNUM = 1";
            }
            if (pIslemTuru == "KAYITSONRAKI")
            {
                sorgu = sorgu + " WITH X(ID) AS ( ";

                sorgu = sorgu + " SELECT B.ID ";
                sorgu = sorgu + " FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S ";
                sorgu = sorgu + " WHERE B.NUMBAGIMSIZBOLUMID = NB.ID ";
                sorgu = sorgu + "  AND B.BVKSICILID = S.ID ";
                sorgu = sorgu + "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);
                sorgu = sorgu + "  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
                sorgu = sorgu + "  AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 ";

                sorgu = sorgu + "  AND ( ";
                // This mirrors the previous-record case. With address 10 and sequence 3, (10, 4)
                // and (11, 1) qualify, and the ascending sort below makes (10, 4) the result.
                sorgu = sorgu + "      ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA > " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + ") OR ";
                sorgu = sorgu + "      ( NB.ADRESNO > " + SqlVtIslem.SqlKolonEkle(pAdresNo) + ")";
                sorgu = sorgu + "      ) ";
                sorgu = sorgu + " ORDER BY NB.ADRESNO, B.BEYANSIRA, S.KODU ";
                sorgu = sorgu + " ) SELECT * FROM X WHERE ROWNUM = 1";
            }

            if (pIslemTuru == "SICILKAYITONCEKI")
            {
                sorgu = sorgu + " WITH X(ID) AS ( ";

                sorgu = sorgu + " SELECT B.ID ";
                sorgu = sorgu + " FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S ";
                sorgu = sorgu + " WHERE B.NUMBAGIMSIZBOLUMID = NB.ID ";
                sorgu = sorgu + "  AND B.BVKSICILID = S.ID ";
                sorgu = sorgu + "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);
                sorgu = sorgu + "  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
                sorgu = sorgu + "  AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu);
                sorgu = sorgu + "  AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 ";

                sorgu = sorgu + "  AND ( ";
                sorgu = sorgu + "      ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA < " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + ") OR ";
                sorgu = sorgu + "      ( NB.ADRESNO < " + SqlVtIslem.SqlKolonEkle(pAdresNo) + ")";
                sorgu = sorgu + "      ) ";

                sorgu = sorgu + " ORDER BY NB.ADRESNO DESC, B.BEYANSIRA DESC, S.KODU DESC";
                sorgu = sorgu + " ) SELECT * FROM X WHERE ROWNUM = 1";
            }
            if (pIslemTuru == "SICILKAYITSONRAKI")
            {
                sorgu = sorgu + " WITH X(ID) AS ( ";

                sorgu = sorgu + " SELECT B.ID ";
                sorgu = sorgu + " FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S ";
                sorgu = sorgu + " WHERE B.NUMBAGIMSIZBOLUMID = NB.ID ";
                sorgu = sorgu + "  AND B.BVKSICILID = S.ID ";
                sorgu = sorgu + "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);
                sorgu = sorgu + "  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
                sorgu = sorgu + "  AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu);
                sorgu = sorgu + "  AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 ";

                sorgu = sorgu + "  AND ( ";
                sorgu = sorgu + "      ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA > " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + ") OR ";
                sorgu = sorgu + "      ( NB.ADRESNO > " + SqlVtIslem.SqlKolonEkle(pAdresNo) + ")";
                sorgu = sorgu + "      ) ";
                sorgu = sorgu + " ORDER BY NB.ADRESNO, B.BEYANSIRA, S.KODU ";
                sorgu = sorgu + " ) SELECT * FROM X WHERE ROWNUM = 1";
            }
            // The query returns a single ID column, so ExecuteScalar yields the chosen declaration
            // id, and KentLong converts it to long.
            mSonuc = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sorgu));
            return mSonuc;
        }
    }
}
