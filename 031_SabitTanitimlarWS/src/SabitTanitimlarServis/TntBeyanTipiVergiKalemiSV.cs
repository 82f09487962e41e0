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
    public class TntBeyanTipiVergiKalemiSV : ITntBeyanTipiVergiKalemiSV
    {
        //-cmbType yükleme . 
        public GelirBeyanListe cbYukle(SbtBeyanTipiVergiKalemiType pType)
        {
            GelirBeyanListe res = new GelirBeyanListe();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            res.BeyanListe = new GelirBeyanTipleri().GelirBeyanTipiGenelListe();
            

            return res;
        }

        //Seçili olan vergi kalemi ve id sine göre ana type ı okunuyor.
        public SbtBeyanTipiVergiKalemiType VergiKalemiOku(SbtBeyanTipiVergiKalemiType pType)
        {
            SbtBeyanTipiVergiKalemiType res = new SbtBeyanTipiVergiKalemiType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Two independent checks rather than else-if; any other reading mode leaves
            // VergiKalemi at its default.
            if (pType.VergiKalemiOkumaSekli == "OKUID")
            {
                res.VergiKalemi = new SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);
            }

            if (pType.VergiKalemiOkumaSekli == "OKUKEY")
            {
                res.VergiKalemi = new SbtVergiKalemiCI().OkuKey(pType.VergiKalemiKodu);
            }        


            return res;
        }

        //Seçilen Beyan tipine göre option serisi dolduruluyor.
        public SbtBeyanTipiVergiKalemiType BeyanTipiOku(SbtBeyanTipiVergiKalemiType pType)
        {
            SbtBeyanTipiVergiKalemiType res = new SbtBeyanTipiVergiKalemiType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Lists tax items for the selected declaration type.
            res.Liste = new SbtBeyanTipiVergiKalemiCI().BeyanTipiOku(pType.BeyanTipi);


            return res;
        }

        //veri setine kaydetme işlemi.
        public SbtBeyanTipiVergiKalemiType Kayit(SbtBeyanTipiVergiKalemiType pType)
        {
            // Stamps a log number and saves; the response carries nothing back.
            string loid = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.LogIslemNo = loid;

            SbtBeyanTipiVergiKalemiType res = new SbtBeyanTipiVergiKalemiType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            new SbtBeyanTipiVergiKalemiCI().Kayit(pType);
            

            return res;
        }



    }
}
