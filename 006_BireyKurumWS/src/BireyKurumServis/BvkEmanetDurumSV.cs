/*
 * Answers two requests about a sicil's emanet position. Islem returns only the sicil record for
 * pType.Sicil.Kodu. Rapor also returns the rows of V_EMANETTAHAKKUK for pType.SicilKodu, in a
 * table named EMANETDURUMU.
 */
using System.Data;
using System.ServiceProcess;
using System.ServiceModel;
using Kent.Common;
using BireyKurum.Lib.CInterface;
using BelmeRo.WS.CIslem; //istek kontrol icin gerekli
using BireyKurum.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;
using BelmeRo.Lib.Vt;
namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkEmanetDurumSV : IBvkEmanetDurumSV
    {
        public EmanetDurumType Islem(EmanetDurumType pType)
        {
            EmanetDurumType vd_Type = new EmanetDurumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vd_Type.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);
            
            return vd_Type;
        }

        public EmanetDurumType Rapor(EmanetDurumType pType)
        {
            EmanetDurumType vd_Type = new EmanetDurumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vd_Type.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            string vd_SQL = "";


            // NETTAHAKKUK is TOPLAM minus IPTALTOPLAM, and KALAN also subtracts EMANETTAHSILAT,
            // which is returned as MAHSUP; TOPLAM 100, IPTALTOPLAM 20 and EMANETTAHSILAT 30 give
            // 80 and 50.
            vd_SQL = @"SELECT SICILKODU,SICILADI,SICILSOYADI,ILGILI, TOPLAM, IPTALTOPLAM,TOPLAM-IPTALTOPLAM NETTAHAKKUK,
                            EMANETTAHSILAT MAHSUP,TOPLAM-IPTALTOPLAM-EMANETTAHSILAT KALAN,TAHAKKUKTARIHI,BEYANACIKLAMA,VERGIADI

                            FROM V_EMANETTAHAKKUK

                            WHERE SICILKODU=" + pType.SicilKodu.SqlKolonEkle() + @"";


            DataTable vd_Dt = new DataTable();
            vd_Dt = VtIslem.ExecuteReader(vd_SQL);
            vd_Dt.TableName = "EMANETDURUMU";
            vd_Type.Data.Tables.Add(vd_Dt);



            return vd_Type;

        }



    }
}
