/*
 * Loads and saves structure class group prices for one year. Both methods check the request
 * through IstekKontrol. DataYukle returns the CI layer's object for pType.Yili in place of its
 * own.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntYapiSinifiGrubuFiyatlariSV : ITntYapiSinifiGrubuFiyatlariSV
    {
        public SbtYapiSinifiGrubuFiyatlariType DataYukle(SbtYapiSinifiGrubuFiyatlariType pType)
        {
            //Grid oluması için bu class kullanıldı.
            SbtYapiSinifiGrubuFiyatlariType res = new SbtYapiSinifiGrubuFiyatlariType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            res = new SbtYapiSinifiGrubuFiyatlariCI().DataYukle(pType.Yili);


            return res;

        }

        public SbtYapiSinifiGrubuFiyatlariType Kayit(SbtYapiSinifiGrubuFiyatlariType pType)
        {
            string loid = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.LogIslemNo = loid;

            SbtYapiSinifiGrubuFiyatlariType res = new SbtYapiSinifiGrubuFiyatlariType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            new SbtYapiSinifiGrubuFiyatlariCI().Kayit(pType);


            // Kayit always returns a new, empty response. Nothing from the save, success or
            // message, is passed back to the caller.
            return res;
        }
    }
}
