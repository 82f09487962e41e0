/*
 * Saves and reads the SMS settings record through SmsParametreCI. Each method checks ServisKontrol
 * with IstekKontrol and returns its result inside a new SmsParametreType.
 */
using BelmeRo.Lib.CInterface;
using BelmeRo.WS.CIslem;
using System;
using System.ServiceModel;

namespace BelmeRo.WS.BelmeRoServis
{
    public class SrvSmsParametreSV : ISrvSmsParametreSV
    {
        public SmsParametreType KayitYaz(SmsParametreType pType)
        {
            // The tick-based LogIslemNo is written onto the incoming settings object before the
            // request check runs.
            string logIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.SmsParametre.LogIslemNo = logIslemNo;
            SmsParametreType s = new SmsParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            s.SmsParametre = new SmsParametreCI().Kayit(pType.SmsParametre, pType.ServisKontrol);
            return s;
        }

        public SmsParametreType KayitOku(SmsParametreType pType)
        {
            SmsParametreType s = new SmsParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Reads always use record id 1; the SmsParametre in the request plays no part in the
            // lookup.
            s.SmsParametre = new SmsParametreCI().OkuId(1);
            return s;
        }

    }
}
