/*
 * Builds Oracle SQL text for tax declaration and accrual records and runs it through VtIslem,
 * returning a yes/no answer, a single id or a named DataTable. The class has no fields, so each
 * method stands alone. Values enter the SQL through SqlVtIslem.SqlKolonEkle, except the tax item
 * list, which GuvenliIdListesi first reduces to integers, and the register code in
 * BeyanAktifPasid. BeyanSicilBorc is the only method that writes: it fills a session temporary
 * table, reads four debt totals from it, then deletes that register's rows again.
 */
namespace Ctv.WS.CIslem
{
    using BelmeRo.Lib.Vt;
    using BelmeRo.WS.Vt;
    using Kent.Common;
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Işyeri Tahakkuk Ek Yönetimi
    /// </summary>
    public class CtvBeyanTahakkukCI
    {
        /// <summary>
        /// Çevre temizlik Vergisinin genel Durumunda Tahakkuk Edilmesi Halinde Çağırılan Fonskiyon
        /// </summary>
        public bool CtvYilTahakkukVarmi(long beyanId, long vergiKalemiId, int yili)
        {
            // Fetches the renew flag and the accrued and cancelled totals for one declaration, tax
            // item and year from the accrual detail view.
            string sorgu = "";
            sorgu += "Select VERGIYENIYILAARTISIYAPILIRMI, TOPLAM, IPTALTOPLAM ";
            sorgu += " FROM V_BVKTAHAKKUKDETAY ";
            sorgu += " WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            sorgu += "       AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(vergiKalemiId);
            sorgu += "       AND YILI = " + SqlVtIslem.SqlKolonEkle(yili);

            decimal dToplam = 0;
            decimal dIptalToplam = 0;
            int vergiYenidenYrlTahakkukYapilabilirmi = 0;
            DataTable Dt = null;
            Dt = VtIslem.ExecuteReader(sorgu);
            if (Dt.Rows.Count > 0)
            {
                // When several rows match, each pass overwrites the three values, so only the last
                // row decides the result.
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    vergiYenidenYrlTahakkukYapilabilirmi = Dt.Rows[i]["VERGIYENIYILAARTISIYAPILIRMI"].KentInt();
                    dToplam = Dt.Rows[i]["TOPLAM"].KentInt();
                    dIptalToplam = Dt.Rows[i]["IPTALTOPLAM"].KentInt();
                }

                // True only when the flag is 1 and the accrued total differs from the cancelled
                // total. For example, flag 1 with TOPLAM 100 and IPTALTOPLAM 100 gives false. No
                // rows at all also gives false.
                if (vergiYenidenYrlTahakkukYapilabilirmi == 1)
                {
                    if (dToplam != dIptalToplam)//Yenilenebilir
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Çevre Temizlik Verig Tahakkuk Ek Vergi Kalemi Liste
        /// </summary>
        public DataTable CtvTahakkukEkleVergiKalemiListe(long paramBeyanTipi)
        {
            DataTable Dt = new DataTable();
            // Joins the extra-accrual item table to the tax item table, so only items configured
            // for the given declaration type are listed, sorted by name.
            string sorgu = " SELECT V.ID, V.KODU, V.ADI \r\n             FROM SBTEKTAKKUKVERGIKALEMI B, SBTVERGIKALEMI V WHERE B.ID > 0 \r\n            AND B.SBTVERGIKALEMIID = V.ID \r\n              AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(paramBeyanTipi);
            sorgu += "  ORDER BY V.ADI ";

            Dt = VtIslem.ExecuteReader(sorgu);
            Dt.TableName = "CTVVERGIGENEL";
            return Dt;

        }
        /// <summary>
        /// Çevre Temizlik Vergisi Kayıt Konumlan
        /// </summary>

        public long KayitKonumlan(string pIslemTuru, long pBolgeId, int pBeyanTipi, long pAdresNo, long pSicilKodu, long pBeyanSira)
        {

            long sonuc = 0;
            string sorgu = "";
            // Each of the four recognised pIslemTuru values appends one query. The ONCEKI forms
            // look backward from the current position and the SONRAKI forms look forward.
            if (pIslemTuru == "KAYITONCEKI")
            {

                sorgu += " WITH X(ID) AS ( ";
                sorgu += " SELECT B.ID ";
                sorgu += " FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S ";
                sorgu += " WHERE B.NUMBAGIMSIZBOLUMID = NB.ID ";
                sorgu += "  AND B.BVKSICILID = S.ID ";
                sorgu += "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);
                sorgu += "  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
                sorgu += "  AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 ";
                sorgu += "  AND ( ";
                // Position is ordered by address number, then by declaration sequence. A row
                // counts as earlier if it has the same address and a lower sequence, or a lower
                // address. With pAdresNo 10 and pBeyanSira 3, rows (10,2) and (9,5) both qualify,
                // and the descending sort puts (10,2) first.
                sorgu += "      ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA < " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + ") OR ";
                sorgu += "      ( NB.ADRESNO < " + SqlVtIslem.SqlKolonEkle(pAdresNo) + ")";
                sorgu += "      ) ";
                sorgu += " ORDER BY NB.ADRESNO DESC, B.BEYANSIRA DESC, S.KODU DESC";
                // The ordering sits inside the WITH clause, so ROWNUM = 1 in the outer select
                // takes the nearest neighbour in that order.
                sorgu += " ) SELECT * FROM X WHERE ROWNUM = 1";

            }
            if (pIslemTuru == "KAYITSONRAKI")
            {
                sorgu += " WITH X(ID) AS ( ";
                sorgu += " SELECT B.ID ";
                sorgu += " FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S ";
                sorgu += " WHERE B.NUMBAGIMSIZBOLUMID = NB.ID ";
                sorgu += "  AND B.BVKSICILID = S.ID ";
                sorgu += "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);
                sorgu += "  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
                sorgu += "  AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 ";
                sorgu += "  AND ( ";
                sorgu += "      ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA > " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + ") OR ";
                sorgu += "      ( NB.ADRESNO > " + SqlVtIslem.SqlKolonEkle(pAdresNo) + ")";
                sorgu += "      ) ";
                // Mirror of the previous case: later rows have a higher sequence at the same
                // address or a higher address. They are sorted ascending so the closest one comes
                // first.
                sorgu += " ORDER BY NB.ADRESNO, B.BEYANSIRA, S.KODU ";
                sorgu += " ) SELECT * FROM X WHERE ROWNUM = 1";

            }
            if (pIslemTuru == "SICILKAYITONCEKI")
            {
                sorgu += " WITH X(ID) AS ( ";
                sorgu += " SELECT B.ID ";
                sorgu += " FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S ";
                sorgu += " WHERE B.NUMBAGIMSIZBOLUMID = NB.ID ";
                sorgu += "  AND B.BVKSICILID = S.ID ";
                sorgu += "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);
                sorgu += "  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
                // The SICIL variants add a filter on the register code, so navigation stays within
                // one register's declarations while using the same address-and-sequence order.
                sorgu += "  AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu);
                sorgu += "  AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 ";
                sorgu += "  AND ( ";
                sorgu += "      ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA < " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + ") OR ";
                sorgu += "      ( NB.ADRESNO < " + SqlVtIslem.SqlKolonEkle(pAdresNo) + ")";
                sorgu += "      ) ";
                sorgu += " ORDER BY NB.ADRESNO DESC, B.BEYANSIRA DESC, S.KODU DESC";
                sorgu += " ) SELECT * FROM X WHERE ROWNUM = 1";

            }
            if (pIslemTuru == "SICILKAYITSONRAKI")
            {
                sorgu += " WITH X(ID) AS ( ";
                sorgu += " SELECT B.ID ";
                sorgu += " FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S ";
                sorgu += " WHERE B.NUMBAGIMSIZBOLUMID = NB.ID ";
                sorgu += "  AND B.BVKSICILID = S.ID ";
                sorgu += "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);
                sorgu += "  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
                sorgu += "  AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu);
                sorgu += "  AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 ";
                sorgu += "  AND ( ";
                sorgu += "      ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA > " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + ") OR ";
                sorgu += "      ( NB.ADRESNO > " + SqlVtIslem.SqlKolonEkle(pAdresNo) + ")";
                sorgu += "      ) ";
                sorgu += " ORDER BY NB.ADRESNO, B.BEYANSIRA, S.KODU ";
                sorgu += " ) SELECT * FROM X WHERE ROWNUM = 1";

            }

            // The ID column of the single row the query can return is converted with KentLong and
            // becomes the result.
            sonuc = VtIslem.ExecuteScalar(sorgu).KentLong();
            return sonuc;
        }
        /// <summary>
        /// Çevre Temizlik Verg Diğer Beyanları Gösterme
        /// </summary>
        public DataTable DigerBeyanlar(long pSicilId, long pBeyanId)
        {
            DataTable Dt = new DataTable();
            // Lists every other declaration of the same register, excluding pBeyanId, and adds
            // AKTIF. DECODE maps 1 from FN_BVKBEYANKAPANMISMI to 'Pasif', 0 to 'Aktif' and any
            // other value to NULL.
            string sorgu = "SELECT B.* ,DECODE(FN_BVKBEYANKAPANMISMI(B.BEYANKAPANMISMI),1,'Pasif',0,'Aktif')AS AKTIF FROM V_CTVBEYAN B  WHERE CTVBEYANID > 0   \r\n                   AND B.BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) + " AND B.CTVBEYANID != " + SqlVtIslem.SqlKolonEkle(pBeyanId) + " ORDER BY B.ADRESNO";
            Dt = VtIslem.ExecuteReader(sorgu);
            Dt.TableName = "CTVDIGERBEYANLAR";
            return Dt;

        }
        /// <summary>
        /// Çevre Temizlik Bey Tahakkuk Detay Okuma
        /// </summary>
        /// <param name="turu">0.Ödenmemiş Borçlar, diğer değerler: Tüm Tahakkuklar</param>
        public DataTable CtvBeyanTahakkukDetayOku(long paramBeyanId, string sVergiler, int turu)
        {
            // TECIL shows the deferral debt from the joined deferral rows, but is 0 when the
            // deferral header has BASVURUIPTAL 1. SIRA numbers rows by year, newest first. The
            // LEFT JOINs keep accrual rows that have no deferral.
            string hList = "   SELECT 0 SEC, CASE WHEN B.BASVURUIPTAL=1 THEN 0 ELSE NVL(e.BORCTOPLAM,0) END TECIL, ROW_NUMBER ()OVER ( ORDER BY YILI DESC) AS SIRA,D.BVKTAHAKKUKBASLIKID,D.BVKTAHAKKUKDETAYID,D.BVKBEYANID,D.SBTVERGIKALEMIID,D.BEYANANAGELIRIMI,\r\n                             D.YILI,D.TAHAKKUKTARIHI,D.VERGIADI,D.TAKSITNO,D.VADETARIHI,D.MATRAH,D.TUTAR,D.IPTALTOPLAM,D.TAHSILATTOPLAM,D.TAHAKKUKNO " +
                          " FROM V_BVKTAHAKKUKTAHSILATDETAY D "+
                          " LEFT JOIN BVKTAHAKKUKTECILDETAY E ON D.BVKTAHAKKUKDETAYID=E.BVKTAHAKKUKDETAYID "+
                          " LEFT JOIN BVKTAHAKKUKTECILBASLIK B ON E.BVKTAHAKKUKTECILBASLIKID=B.ID ";
            hList += " WHERE D.BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(paramBeyanId);
            // The tax item filter is added only for a non-empty list, and the list is first
            // reduced to plain integers.
            if (sVergiler.Length > 0)
                hList += "  AND D.SBTVERGIKALEMIID IN (" + GuvenliIdListesi(sVergiler) + ") ";
            // For turu 0, only open rows remain: either the accrual total differs from the
            // cancelled total, or a deferral debt above zero exists.
            if (turu == 0)
                hList += "  AND (D.TOPLAM<>d.IPTALTOPLAM OR NVL(e.BORCTOPLAM,0)>0)  ";
            // Sorts by due-date year descending, then within a year by tax code, due date and
            // accrual number.
            hList += " ORDER BY TO_NUMBER(TO_CHAR( D.VADETARIHI,'yyyy' ), 9999) DESC, D.VERGIKODU, D.VADETARIHI, D.TAHAKKUKNO";
            

            DataTable DtHesapPlan = VtIslem.ExecuteReader(hList);
            DtHesapPlan.TableName = "CTVTAHAKKUK";
            return DtHesapPlan;
        }

        /// <summary>
        /// Splits a comma-separated list, trims spaces and single quotes from each piece, and keeps
        /// only pieces that parse as long, rewritten in standard form. For example " 3,'7', x"
        /// becomes "3,7". If nothing parses it returns NULL, so the IN list matches no row.
        /// </summary>
        private static string GuvenliIdListesi(string idListesi)
        {
            List<string> idler = new List<string>();
            foreach (string parca in idListesi.Split(','))
            {
                long id;
                if (long.TryParse(parca.Trim().Trim('\''), out id))
                    idler.Add(id.ToString());
            }
            return idler.Count > 0 ? string.Join(",", idler) : "NULL";
        }

        /// <summary>
        /// Çevre Temizlik Verg Aktif Pasif Sayısı
        /// </summary>
        public DataTable BeyanAktifPasid(long pSicilKodu)
        {
            DataTable Dt = new DataTable();
            // Two scalar subqueries selected from DUAL return one row. AKTIF counts open
            // declarations (BEYANKAPANMISMI 0) and PASIF counts closed ones (1), both limited to
            // BOLUMTIPI 3 and the given register code.
            string sorgu = "Select (select count(*)Aktif from V_BVKBEYAN where  BOLUMTIPI=3  and BEYANKAPANMISMI=0 and SICILKODU= " + pSicilKodu.ToString() + ") AKTIF,\r\n                                (select count(*)Aktif from V_BVKBEYAN where  BOLUMTIPI=3  and BEYANKAPANMISMI=1 and SICILKODU=" + pSicilKodu.ToString() + ") PASIF  FROM DUAL";
            Dt = VtIslem.ExecuteReader(sorgu);
            Dt.TableName = "AKTIFPASIF";
            return Dt;
        }
        /// <summary>
        /// Çevre Temizlik Verg Sicil Borçları Okuma
        /// </summary>
        public DataTable BeyanSicilBorc(long pBvkBeyanId, long pSicilId)
        {
            string sorgu = "";
            DataTable Dt = new DataTable();

            VtIslem GelenVt = new VtIslem();
            // The temporary table is created on first use. ON COMMIT PRESERVE ROWS keeps its rows
            // in the session across commits, which is why this register's old rows are deleted
            // before refilling.
            if (GelenVt.VtObjeVarmi("SA_BVKBORCEX"))
            {
                //tablo var ise kayitlari sil ve yeniden ekle
                sorgu = "DELETE FROM SA_BVKBORCEX\r\n                        WHERE  BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId);
                VtIslem.ExecuteScalar(sorgu);
                sorgu = "INSERT INTO SA_BVKBORCEX (BVKSICILID,BVKBEYANID,BEYANTIPI,BORCTOPLAM,GECIKME)\r\n                        SELECT BVKSICILID,BVKBEYANID,BEYANTIPI,BORCTOPLAM,GECIKME\r\n                        FROM V_BVKBORCEX\r\n                        WHERE  BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId);
                VtIslem.ExecuteScalar(sorgu);
            }
            else
            {
                // Creating the table with AS SELECT fills it in the same step, so this path needs
                // no separate insert.
                sorgu = "CREATE GLOBAL TEMPORARY TABLE SA_BVKBORCEX\r\n                     ON COMMIT PRESERVE ROWS\r\n                      AS\r\n                        SELECT BVKSICILID,BVKBEYANID,BEYANTIPI,BORCTOPLAM,GECIKME\r\n                        FROM V_BVKBORCEX\r\n                        WHERE  BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId);
                VtIslem.ExecuteScalar(sorgu);
            }

            // Four rows come back, told apart by TIPI: 1 is debt plus delay charge for the whole
            // register, 2 is for the given declaration, 3 is for declaration type 8, and 4 is for
            // types 1 to 3. A SUM over no rows yields NULL.
            sorgu = " SELECT 1 TIPI, SUM(BORCTOPLAM) +SUM(GECIKME) AS TOPLAM FROM SA_BVKBORCEX WHERE  BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) + " UNION ALL ";
            if (pBvkBeyanId > 0)
            {
                sorgu += "SELECT 2 TIPI,SUM(BORCTOPLAM) +SUM(GECIKME) AS TOPLAM FROM SA_BVKBORCEX WHERE  BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) + " AND BVKBEYANID =" + SqlVtIslem.SqlKolonEkle(pBvkBeyanId) + " UNION ALL ";
            }
            else
            {
                // Without a declaration id, TIPI 2 is still emitted with 0, so the result keeps
                // its four-row shape.
                sorgu += "SELECT 2 TIPI,0 FROM DUAL  UNION ALL  ";
            }
            sorgu += "SELECT 3 TIPI,SUM(BORCTOPLAM) +SUM(GECIKME) AS TOPLAM FROM SA_BVKBORCEX WHERE BEYANTIPI=8 AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) + " UNION ALL ";
            sorgu += "SELECT 4 TIPI,SUM(BORCTOPLAM) +SUM(GECIKME) AS TOPLAM FROM SA_BVKBORCEX WHERE BEYANTIPI IN(1,2,3) AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId);

            Dt = VtIslem.ExecuteReader(sorgu);
            Dt.TableName = "BEYANBORC";

            // This register's rows are removed after reading, so the next call in the session
            // refills them. The delete must come after the ExecuteReader above.
            sorgu = "DELETE FROM SA_BVKBORCEX\r\n                        WHERE  BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId);
            VtIslem.ExecuteScalar(sorgu);
            return Dt;

        }

    }
}
