/*
 * Builds the data for a log view of one advertisement declaration, chosen by pType.BeyanId.
 * ReklamBilgileriDoldur runs the request check and then two queries. The first fills a header
 * table, USTBILGILER, and the second a row table, GRIDBILGILERI. Both tables are added to the Data
 * set of a new result object, and every date comes back as DD/MM/YYYY text rather than as a date
 * value.
 */
using System.Data;
using System.ServiceModel;

namespace Reklam.WS.ReklamServis
{
    public class ReklamLogSV: Reklam.Lib.CInterface.IReklamLogSV
    {
        public Reklam.Lib.CInterface.ReklamLogType ReklamBilgileriDoldur(Reklam.Lib.CInterface.ReklamLogType pType)
        {
            Reklam.Lib.CInterface.ReklamLogType yeniReklamLogType = new Reklam.Lib.CInterface.ReklamLogType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string strSql = "";

            // The detail table R is joined with LEFT JOIN. A declaration with no detail row still
            // yields a header row, with the *DETAY columns null. A declaration with several detail
            // rows yields one header row per detail row.
            strSql = @"SELECT FN_SERVISKULLANICIADI(B.ILKKAYITKULLANICIID) ILKKAYDEDEN,
                        FN_SERVISKULLANICIADI(B.SONKAYITKULLANICIID) SONKAYDEDEN,
                        TO_CHAR(B.ILKKAYITTARIHI,'DD/MM/YYYY') ILKKAYITTARIHI,TO_CHAR(B.SONKAYITTARIHI,'DD/MM/YYYY') SONKAYITTARIHI,
                        FN_SERVISKULLANICIADI(R.ILKKAYITKULLANICIID) ILKKAYDEDENDETAY,
                        FN_SERVISKULLANICIADI(R.SONKAYITKULLANICIID) SONKAYDEDENDETAY,
                        TO_CHAR(R.ILKKAYITTARIHI,'DD/MM/YYYY') ILKKAYITTARIHIDETAY,TO_CHAR(R.SONKAYITTARIHI,'DD/MM/YYYY') SONKAYITTARIHIDETAY,
                        B.ACIKLAMA,B.BEYANSIRA,TO_CHAR(B.BEYANTARIHI,'DD/MM/YYYY') BEYANTARIHI,S.ADI||' '||S.SOYADI ADSOYAD,
                        B.ID,S.KODU,S.TCKIMLIKNO,FN_NUMADRES(B.NUMBAGIMSIZBOLUMID) BEYANADRES
    
                        FROM BVKBEYAN B
                        LEFT JOIN BVKBEYANDETAYREKLAM R ON B.ID=R.BVKBEYANID
                        LEFT JOIN BVKSICIL S ON S.ID=B.BVKSICILID

                        WHERE B.ID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BeyanId);

            DataTable UstBilgiTablo = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);
            // The table names are the only thing that tells the two tables apart in Data.
            UstBilgiTablo.TableName = "USTBILGILER";

            yeniReklamLogType.Data.Tables.Add(UstBilgiTablo);

            // NETALAN is computed in SQL as TOPLAMALAN minus MUAFALAN, so 12.5 and 2.5 give 10.
            // Rows come sorted by REKLAMSIRA, and a declaration with no rows gives an empty
            // GRIDBILGILERI table.
            strSql = @"SELECT K.REKLAMSIRA,V.ADI,K.EBAT1,K.EBAT2,K.TOPLAMALAN,K.MUAFALAN,K.TOPLAMALAN-K.MUAFALAN NETALAN,K.ADET,
                        TO_CHAR(K.BEYANTARIHI,'DD/MM/YYYY') BEYANTARIHI,
                        TO_CHAR(K.BITISTARIHI,'DD/MM/YYYY') BITISTARIHI,
                        FN_SERVISKULLANICIADI(K.ILKKAYITKULLANICIID) ILKKAYDEDEN,
                        FN_SERVISKULLANICIADI(K.SONKAYITKULLANICIID) SONKAYDEDEN,
                        TO_CHAR(K.ILKKAYITTARIHI,'DD/MM/YYYY') ILKKAYITTARIHI,
                        TO_CHAR(K.SONKAYITTARIHI,'DD/MM/YYYY') SONKAYITTARIHI 

                        FROM BVKBEYANKAPSAMREKLAM K
                        LEFT JOIN SBTVERGIKALEMI V ON V.ID=K.SBTVERGIKALEMIID
    
                        WHERE K.BVKBEYANID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BeyanId) + @"

                        ORDER BY K.REKLAMSIRA";

            DataTable GridTablo = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);
            GridTablo.TableName = "GRIDBILGILERI";

            yeniReklamLogType.Data.Tables.Add(GridTablo);

            return yeniReklamLogType;

        }

    }

}
