using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntVergiKalemiOdemePlaniSV : ITntVergiKalemiOdemePlaniSV
    {
        //-cmbType yükleme . 
        public SbtVergiKalemiOdemePlaniType cbYukle(SbtVergiKalemiOdemePlaniType pType)
        {
            // Only the declaration type list is filled; other members of the response stay at
            // their defaults.
            SbtVergiKalemiOdemePlaniType res = new SbtVergiKalemiOdemePlaniType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

         
            //Beyan Tipi yükleme                                      
            res.GelirBeyanListe.BeyanListe = new GelirBeyanTipleri().GelirBeyanTipiGenelListe();           

            return res;
        }

        //Seçilen Beyan Tipine göre vergi kalemi listesi. 
        public SbtVergiKalemiOdemePlaniType BeyanTipiGoreVergiKalemiOku(SbtVergiKalemiOdemePlaniType pType)
        {
            //Grid oluması için bu class kullanıldı.
            SbtVergiKalemiOdemePlaniType res = new SbtVergiKalemiOdemePlaniType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

           
            // The response object is replaced wholesale by the one built for the given year and
            // declaration type, so the instance created above is discarded.
            res = new SbtVergiKalemiOdemePlaniCI().BeyanTipineGoreVergiKalemiOku(pType.Yili, pType.BeyanTipi);
           
                       
            return res;
        }

        //veri setine kaydetme işlemi.
        public SbtVergiKalemiOdemePlaniType Kayit(SbtVergiKalemiOdemePlaniType pType)
        {
            string loid = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The log number goes on the top-level type here, not on a nested record as in the
            // region and yearly-rate services.
            pType.LogIslemNo = loid;

            SbtVergiKalemiOdemePlaniType res = new SbtVergiKalemiOdemePlaniType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            //kayıt işlemi SBTVERGIKALEMIODUNUT.
            new SbtVergiKalemiOdemePlaniCI().Kayit(pType);           

            return res;
        }
       

        /// <summary>
        /// Cancels the payment plan; like Kayit, the response carries nothing back from the call.
        /// </summary>
        public SbtVergiKalemiOdemePlaniType Iptal(SbtVergiKalemiOdemePlaniType pType)
        {
            string loid = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.LogIslemNo = loid;

            SbtVergiKalemiOdemePlaniType res = new SbtVergiKalemiOdemePlaniType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            new SbtVergiKalemiOdemePlaniCI().Iptal(pType);
            
            return res;
        }
    }
}
