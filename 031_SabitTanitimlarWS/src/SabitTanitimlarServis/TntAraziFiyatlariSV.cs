/*
 * Loads and saves land price rows for a year through SbtAraziFiyatlariCI, validating the request's
 * ServisKontrol first. Saving stamps a tick-based LogIslemNo on the request, hands it to the CI
 * layer and returns an empty reply.
 */
using System;

using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;



using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar;
using SabitTanitimlar.WS.CIslem;

using SabitTanitimlar.WS;


namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntAraziFiyatlariSV:ITntAraziFiyatlariSV
    {
        public SbtAraziTipiFiyatlariType DataYukle(SbtAraziTipiFiyatlariType pType)
        {
            SbtAraziTipiFiyatlariType a = new SbtAraziTipiFiyatlariType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            a.Data.Tables.Add(new SbtAraziFiyatlariCI().DataYukle(pType.Yili));
            
            return a;
        }

        public SbtAraziTipiFiyatlariType Kayit(SbtAraziTipiFiyatlariType pType)
        {
            // logıslemno tespiti yapılıyor
            string logislemno = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.LogIslemNo = logislemno;


            SbtAraziTipiFiyatlariType a = new SbtAraziTipiFiyatlariType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The reply is a new, empty object; nothing from the save is copied into it.
            new SbtAraziFiyatlariCI().Kayit(pType);
            return a;
        }
    }

}
