/*
 * Gathers the change-log view of a declaration as two tables: one of header and detail audit data,
 * and one of its accrual lines. The first query is built in three pieces: its opening, a detail
 * table chosen by declaration type, and the join and filter. These pieces must stay in that order
 * because the chosen table name sits between "LEFT JOIN" and the alias K. Both queries are keyed
 * on BeyanId, and their results are added to Data as USTBILGILER and GRIDBILGILERI.
 */
using System.ServiceModel;
using System.Data;
using GenThk.Lib.CInterface;
using Kent.Common;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;

namespace GenThk.WS.GenThkServis
{
    public class GenThkLogSV : IGenThkLogSV
    {
        public GenThkLogType GenThkBilgileriDoldur(GenThkLogType pType)
        {
            GenThkLogType islemTip = new GenThkLogType();             
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string komut = "";

            // Audit user ids go through FN_SERVISKULLANICIADI, and dates are rendered as
            // DD/MM/YYYY text. ADSOYAD uses name and surname when MUKELLEFTIPI is 1, and the trade
            // title otherwise.
            komut = @"SELECT FN_SERVISKULLANICIADI(B.ILKKAYITKULLANICIID) ILKKAYDEDEN,
                        FN_SERVISKULLANICIADI(B.SONKAYITKULLANICIID) SONKAYDEDEN,
                        TO_CHAR(B.ILKKAYITTARIHI,'DD/MM/YYYY') ILKKAYITTARIHI,TO_CHAR(B.SONKAYITTARIHI,'DD/MM/YYYY') SONKAYITTARIHI,
                        FN_SERVISKULLANICIADI(K.ILKKAYITKULLANICIID) ILKKAYDEDENDETAY,
                        FN_SERVISKULLANICIADI(K.SONKAYITKULLANICIID) SONKAYDEDENDETAY,
                        TO_CHAR(K.ILKKAYITTARIHI,'DD/MM/YYYY') ILKKAYITTARIHIDETAY,TO_CHAR(K.SONKAYITTARIHI,'DD/MM/YYYY') SONKAYITTARIHIDETAY,
                        B.ACIKLAMA,B.BEYANSIRA,TO_CHAR(B.BEYANTARIHI,'DD/MM/YYYY') BEYANTARIHI,
                        CASE S.MUKELLEFTIPI
                        WHEN 1 THEN S.ADI||' '||S.SOYADI 
                        ELSE S.UNVANI
                        END ADSOYAD,
                        B.ID,S.KODU,S.TCKIMLIKNO,FN_NUMADRES(B.NUMBAGIMSIZBOLUMID) BEYANADRES
    
                        FROM BVKBEYAN B
                        LEFT JOIN ";
            // BeyanTipi selects which declaration detail table is aliased K. Each listed VergiTipi
            // value maps to one table, and a value that is not listed appends no table name.
            switch (pType.BeyanTipi)
            {
                case (long)VergiTipi.GenTicGelir:
                    komut += "BVKBEYANDETAYGENTHKCESITLI";
                    break;
                case (long)VergiTipi.ParaCezalari:
                    komut += "BVKBEYANDETAYPARACEZALARI";
                    break;
                case (long)VergiTipi.MakkabatDamga:
                    komut += "BVKBEYANDETAYKABAHATLER";
                    break;
                case (long)VergiTipi.Isgaliye:
                    komut += "BVKBEYANDETAYISGALIYE";
                    break;
                case (long)VergiTipi.Eglence:
                    komut += "BVKBEYANDETAYEGLENCE";
                    break;
                case (long)VergiTipi.GenThkEmlakRusumu:
                    komut += "BVKBEYANDETAYECRIMISIL";
                    break;
                case (long)VergiTipi.YanginYardimBilet:
                    komut += "BVKBEYANDETAYYANGINSIGORTA";
                    break;
                case (long)VergiTipi.OtobusBilet:
                    komut += "BVKBEYANDETAYOTOBUSBILET";
                    break;
                case (long)VergiTipi.YatliManElektrik:
                    komut += "BVKBEYANDETAYYATLIMANELEKTRIK";
                    break;
                case (long)VergiTipi.YatliMan:
                    komut += "BVKBEYANDETAYYATLIMANKIRA";
                    break;                
                default:
                    break;
            }

            // The detail table joins on BVKBEYANID, so a declaration with several detail rows
            // gives several rows in USTBILGILER.
            komut+= 
                @" K ON B.ID=K.BVKBEYANID
                        LEFT JOIN BVKSICIL S ON S.ID=B.BVKSICILID

                        WHERE B.ID=" + SqlVtIslem.SqlKolonEkle(pType.BeyanId);

            DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(komut);
            dt.TableName = "USTBILGILER";
            islemTip.Data.Tables.Add(dt);

            // Unlike the first query, dates here come back as raw values instead of formatted
            // text. Filtering on B.BVKBEYANID keeps only lines whose accrual header belongs to
            // this declaration. Sorting by due date puts installments in payment order.
            komut = @"SELECT B.YILI,B.TAHAKKUKTARIHI,B.ISLEMTARIHI,D.TUTAR,D.KDV,D.TOPLAM,V.ADI,D.VADETARIHI,D.TAKSITNO,
                            FN_SERVISKULLANICIADI(B.ILKKAYITKULLANICIID) ILKKAYDEDEN,
                            FN_SERVISKULLANICIADI(B.SONKAYITKULLANICIID) SONKAYDEDEN,
                            B.ILKKAYITTARIHI,B.SONKAYITTARIHI

                            FROM BVKTAHAKKUKDETAY D
                            LEFT JOIN BVKTAHAKKUKBASLIK B ON D.BVKTAHAKKUKBASLIKID=B.ID
                            LEFT JOIN SBTVERGIKALEMI V ON V.ID=D.SBTVERGIKALEMIID

                            WHERE B.BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(pType.BeyanId) + @"

                        ORDER BY D.VADETARIHI";


            // dt is reused for the second result. The first table is already in Data, so replacing
            // the local reference does not remove it.
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(komut);
            dt.TableName = "GRIDBILGILERI";
            islemTip.Data.Tables.Add(dt);

            return islemTip;
        }
    }
}
