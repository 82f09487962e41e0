/*
 * Serves region records: Islem maps a command string to a read by Id or code, a save, a cancel or
 * a positioning step, while Liste and BolgeDoldur return search results as a list or as a
 * DataTable. Each method first passes the caller's ServisKontrol to IstekKontrol and answers with
 * a fresh SbtBolgeType, not the request object.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;


namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntBolgeSV : ITntBolgeSV
    {
        public SbtBolgeType Islem(string komut, SbtBolgeType pType)
        {
            // The log number, built from DateTime.Now.Ticks through ObjeDonustur.KentString, is
            // written to the incoming Bolge before any check. So pType.Bolge must be non-null for
            // every command, reads included.
            string loid = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.Bolge.LogIslemNo = loid;

            SbtBolgeType res = new SbtBolgeType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            //istekin tipine göre sunulacak veri setleri ayarlanıyor.
            if (komut == "OKUID")
            {
                res.Bolge = new SbtBolgeCI().OkuId(pType.Bolge.Id);
                
            }
            else if (komut == "OKUKEY")
            {
                res.Bolge = new SbtBolgeCI().OkuKey(pType.Bolge.Kodu);
               
            }
            else if(komut=="KAYIT")
            {
                res.Bolge = new SbtBolgeCI().Kayit(pType.Bolge,pType.ServisKontrol);
            }
            else if(komut=="IPTAL")
            {
                res.Bolge = new SbtBolgeCI().Iptal(pType.Bolge,pType.ServisKontrol);
                // A non-empty SonucAciklama from the cancel is copied up and IslemSonuc is set
                // true. An empty text leaves both at the defaults of the new response.
                if (res.Bolge.SonucAciklama.Length > 0) { res.IslemSonuc = true; res.IslemSonucAciklama = res.Bolge.SonucAciklama; }
            }
            else if (komut=="KAYITILK" || komut=="KAYITONCEKI" || komut=="KAYITSONRAKI" || komut=="KAYITSON")
            {
                // All four positioning commands are passed to KayitKonumlan unchanged, together
                // with the current Kodu.
                res.Bolge = new SbtBolgeCI().KayitKonumlan(komut, pType.Bolge.Kodu);
            }
            else
                return null;


            // Only the listed commands get this far. Any other komut returns null, after the log
            // stamp and the request check have already run.
            return res;

        }

        public SbtBolgeType Liste(SbtBolgeType pType)
        {
             SbtBolgeType res = new SbtBolgeType();


            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);



            

            res.Liste = new SbtBolgeCI().Liste(pType.aramaTuru,pType.aramaKodu,pType.aramaAdi);


         


            return res;

        }

        public SbtBolgeType BolgeDoldur(SbtBolgeType paramIslem)
        {
            SbtBolgeType res = new SbtBolgeType();
           

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);



            

            DataTable dt = new SbtBolgeCI().BolgeListe(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);

          

            res.Data.Tables.Add(dt);


            return res;

        }
    }
}
