/*
 * Returns two named tables for one GENTHKHASARBEDELI record. USTBILGILER holds who created and
 * last changed the record, its detail rows and its linked declaration, plus the registry name,
 * TCKIMLIKNO and the declaration address. GRIDBILGILERI holds the accrual lines. These come from
 * the linked declaration's accrual tables when BeyanId is above zero, and from the record's own
 * detail rows otherwise.
 */
using System.Data;

using GenThk.Lib.CInterface;

using GenThk.WS.CIslem;
using GenThk.Lib.CLib;

using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.Lib.Vt;

using Kent.Common;


using Numarataj.WS.CIslem;
using BireyKurum.WS.CIslem;

namespace GenThk.WS.GenThkServis
{
    public class GenThkHasarBedeliLogSV : IGenThkHasarBedeliLogSV
    {
        #region IGenThkHasarBedeliLogSV Üyeleri

        public GenThkHasarBedeliLogType GenThkBilgileriDoldur(GenThkHasarBedeliLogType pType)
        {
            GenThkHasarBedeliLogType entGenThkHasarBedeliLogType = new GenThkHasarBedeliLogType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Left joins keep the record even without details, registry or declaration, and one
            // row comes back per detail row with the header columns repeated. Dates come back as
            // DD/MM/YYYY text. ADSOYAD is ADI and SOYADI joined by a space when MUKELLEFTIPI is 1,
            // else UNVANI.
            string komut = @"SELECT FN_SERVISKULLANICIADI(B.ILKKAYITKULLANICIID) ILKKAYDEDEN,
                        FN_SERVISKULLANICIADI(B.SONKAYITKULLANICIID) SONKAYDEDEN,
                        TO_CHAR(B.ILKKAYITTARIHI,'DD/MM/YYYY') ILKKAYITTARIHI,TO_CHAR(B.SONKAYITTARIHI,'DD/MM/YYYY') SONKAYITTARIHI,
                        FN_SERVISKULLANICIADI(K.ILKKAYITKULLANICIID) ILKKAYDEDENDETAY,
                        FN_SERVISKULLANICIADI(K.SONKAYITKULLANICIID) SONKAYDEDENDETAY,
                        TO_CHAR(K.ILKKAYITTARIHI,'DD/MM/YYYY') ILKKAYITTARIHIDETAY,TO_CHAR(K.SONKAYITTARIHI,'DD/MM/YYYY') SONKAYITTARIHIDETAY,
                        FN_SERVISKULLANICIADI(D.ILKKAYITKULLANICIID) ILKKAYDEDENTEBLIG,
                        FN_SERVISKULLANICIADI(D.SONKAYITKULLANICIID) SONKAYDEDENTEBLIG,
                        TO_CHAR(D.ILKKAYITTARIHI,'DD/MM/YYYY') ILKKAYITTARIHITEBLIG,TO_CHAR(D.SONKAYITTARIHI,'DD/MM/YYYY') SONKAYITTARIHITEBLIG,
                        B.ACIKLAMA,B.SICILBEYANSIRA,TO_CHAR(B.BEYANTARIHI,'DD/MM/YYYY') BEYANTARIHI,
                        CASE S.MUKELLEFTIPI
                        WHEN 1 THEN S.ADI||' '||S.SOYADI 
                        ELSE S.UNVANI
                        END ADSOYAD,
                        B.ID,S.KODU,S.TCKIMLIKNO,FN_NUMADRES(B.NUMBAGIMSIZBOLUMID) BEYANADRES
    
                        FROM GENTHKHASARBEDELI B
                        LEFT JOIN GENTHKHASARBEDELIDETAY K ON B.ID=K.GENTHKHASARBEDELIID
                        LEFT JOIN BVKSICIL S ON S.ID=B.BVKSICILID
                        LEFT JOIN BVKBEYAN D ON D.ID=B.BVKBEYANID

                        WHERE B.ID = " + SqlVtIslem.SqlKolonEkle(pType.GenThkHasarBedeliId);

            DataTable tblUst = VtIslem.ExecuteReader(komut);
            // Setting the table name lets this table be found by name in Data instead of by
            // position.
            tblUst.TableName = "USTBILGILER";

            entGenThkHasarBedeliLogType.Data.Tables.Add(tblUst);

            // A BeyanId above zero switches the grid to the accrual lines of that declaration,
            // ordered by due date. Creator and first-save date come from the GENTHKHASARBEDELI row
            // linked to the declaration, so these scalar subqueries need at most one such row per
            // declaration.
            if (pType.BeyanId > 0)
            {
                 komut = @"SELECT B.YILI,B.TAHAKKUKTARIHI,B.ISLEMTARIHI,D.TUTAR,D.KDV,D.TOPLAM,V.ADI,D.VADETARIHI,D.TAKSITNO,
                            FN_SERVISKULLANICIADI((SELECT H.ILKKAYITKULLANICIID FROM GENTHKHASARBEDELI H WHERE H.BVKBEYANID=B.BVKBEYANID )) ILKKAYDEDEN,
                            FN_SERVISKULLANICIADI(B.SONKAYITKULLANICIID) SONKAYDEDEN,
                            (SELECT H.ILKKAYITTARIHI FROM GENTHKHASARBEDELI H WHERE H.BVKBEYANID=B.BVKBEYANID ) ILKKAYITTARIHI,B.SONKAYITTARIHI

                            FROM BVKTAHAKKUKDETAY D
                            LEFT JOIN BVKTAHAKKUKBASLIK B ON D.BVKTAHAKKUKBASLIKID=B.ID
                            LEFT JOIN SBTVERGIKALEMI V ON V.ID=D.SBTVERGIKALEMIID

                            WHERE B.BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(pType.BeyanId) + @"

                        ORDER BY D.VADETARIHI";
            }
            else
            {
                // Without a declaration, the aliases YILI, ISLEMTARIHI, KDV and ADI give the
                // detail rows the same column names as the accrual query. YILI is the year cut as
                // text from TAHAKKUKTARIHI, and the grid keeps one set of column names either way.
                komut = @"SELECT TO_CHAR(D.TAHAKKUKTARIHI,'YYYY') AS YILI,D.TAHAKKUKTARIHI,B.ILKKAYITTARIHI AS ISLEMTARIHI,D.TUTAR,D.KDVTUTARI AS KDV,D.TOPLAM,
                            (SELECT V.ADI FROM SBTVERGIKALEMI V WHERE ID=D.SBTVERGIKALEMIID) AS ADI,D.VADETARIHI,D.TAKSITNO,
                            FN_SERVISKULLANICIADI(D.ILKKAYITKULLANICIID) ILKKAYDEDEN,
                            FN_SERVISKULLANICIADI(D.SONKAYITKULLANICIID) SONKAYDEDEN,
                            B.ILKKAYITTARIHI,B.SONKAYITTARIHI

                            FROM GENTHKHASARBEDELI B
                            LEFT JOIN GENTHKHASARBEDELIDETAY D ON B.ID=D.GENTHKHASARBEDELIID

                            WHERE B.ID = " + SqlVtIslem.SqlKolonEkle(pType.GenThkHasarBedeliId) + @"

                        ORDER BY D.VADETARIHI";
            }

            DataTable tblGrid = VtIslem.ExecuteReader(komut);
            // The grid table is named like the header table, so both are found by name in the
            // returned Data.
            tblGrid.TableName = "GRIDBILGILERI";

            entGenThkHasarBedeliLogType.Data.Tables.Add(tblGrid);
            return entGenThkHasarBedeliLogType;
        }

        #endregion
    }
}
