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
    public class TntInsaatMaliyetBedeliSV : ITntInsaatMaliyetBedeliSV
    {
        /// <summary>
        /// Takes the construction cost type only for its client check data and returns the usage
        /// type list.
        /// </summary>
        public SbtKullanimTuruType KullanimTuruYukle(SbtInsaatMaliyetBedeliType pType)
        {
            //Grid oluması için bu class kullanıldı.
            SbtKullanimTuruType res = new SbtKullanimTuruType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            res.Liste = new SbtKullanimTuruCI().Liste();


            return res;
        }

        public SbtInsaatMaliyetBedeliType DataYukle(SbtInsaatMaliyetBedeliType pType)
        {
            //Grid oluması için bu class kullanıldı.
            SbtInsaatMaliyetBedeliType res = new SbtInsaatMaliyetBedeliType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // The response is replaced by the data for the given year and usage type.
            res = new SbtInsaatMaliyetBedeliCI().DataYukle(pType.Yili, pType.KullanimTuruId);

            return res;

        }

        //veri setine kaydetme işlemi.
        public SbtInsaatMaliyetBedeliType Kayit(SbtInsaatMaliyetBedeliType pType)
        {
            string loid = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.LogIslemNo = loid;

            SbtInsaatMaliyetBedeliType res = new SbtInsaatMaliyetBedeliType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            //kayıt işlemi.
            new SbtInsaatMaliyetBedeliCI().Kayit(pType);

            return res;
        }

        /// <summary>
        /// Returns nothing, so callers get no confirmation; the load uses only the year and the
        /// client details.
        /// </summary>
        public void SabitInsaatMaliyetBedeliYukle(SbtInsaatMaliyetBedeliType paramIslem)
        {
            SbtInsaatMaliyetBedeliType res = new SbtInsaatMaliyetBedeliType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            new SbtInsaatMaliyetBedeliCI().SabitInsaatMaliyetBedeliYukle(paramIslem.Yili, paramIslem.ServisKontrol);
        }
    }
}
