/*
 * Holiday data service that loads a year's holidays and saves or cancels entries. Each call passes
 * the BWS access check first, and Kayit and Iptal set a tick-based LogIslemNo on the request
 * before handing it to SbtTatilCI.
 */
using BelmeRo.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;
using System;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntTatilSV : ITntTatilSV
    {
        public SbtTatilType DataYukle(SbtTatilType pType)
        {
            SbtTatilType tmp = new SbtTatilType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // SbtTatilCI.Yukle returns the complete response for pType.Yili, so the object created
            // above is replaced.
            tmp = new SbtTatilCI().Yukle(pType.Yili);

            return tmp;
        }

        public SbtTatilType Kayit(SbtTatilType pType)
        {
            string islemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            pType.LogIslemNo = islemNo;
            SbtTatilType tmp = new SbtTatilType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            
                new SbtTatilCI().Kayit(pType);

            return tmp;
        }

        public SbtTatilType Iptal(SbtTatilType pType)
        {
            string islemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            pType.LogIslemNo = islemNo;
            SbtTatilType tmp = new SbtTatilType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // Cancel, like save, returns a new empty SbtTatilType rather than the CI result.
            new SbtTatilCI().Iptal(pType);

            return tmp;
        }
    }
}
