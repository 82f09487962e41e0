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
    public class TntGecikmeOranlariSV : ITntGecikmeOranlariSV
    {

        public SbtGecikmeOranlariType Oku(SbtGecikmeOranlariType pType)
        {
            //Grid oluması için bu class kullanıldı.
            SbtGecikmeOranlariType res = new SbtGecikmeOranlariType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // The response is replaced by the data loaded for the requested delay type.
            res = new SbtGecikmeOranlariCI().Yukle(pType.GecikmeTipi);


            return res;
        }

        //veri setine kaydetme işlemi.
        public SbtGecikmeOranlariType Kayit(SbtGecikmeOranlariType pType)
        {
            string loid = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.LogIslemNo = loid;

            SbtGecikmeOranlariType res = new SbtGecikmeOranlariType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            //kayıt işlemi.
            new SbtGecikmeOranlariCI().Kayit(pType);

            return res;
        }


        /// <summary>
        /// Cancels with a fresh log number; the response is always the empty instance.
        /// </summary>
        public SbtGecikmeOranlariType Iptal(SbtGecikmeOranlariType pType)
        {
            string loid = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.LogIslemNo = loid;

            SbtGecikmeOranlariType res = new SbtGecikmeOranlariType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            new SbtGecikmeOranlariCI().Iptal(pType);

            return res;
        }
    }
}
