/*
 * Reads lists by BeyanTipi and saves records through SbtMuafiyetCI, validating each request's
 * ServisKontrol first.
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
    public class TntMuafiyetSV:ITntMuafiyetSV
    {
        public SbtMuafiyetType BeyanTipiOku(SbtMuafiyetType pType)
        {

            SbtMuafiyetType a = new SbtMuafiyetType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only BeyanTipi selects the list, and the result goes on Liste rather than into Data.
            a.Liste = new SbtMuafiyetCI().BeyanTipiOku(pType.BeyanTipi);

            return a;
        }

        public SbtMuafiyetType Kayit(SbtMuafiyetType pType)
        {
            // logıslemno tespiti yapılıyor
            string logislemno = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The tick-based log number is set on the request itself, which is passed whole to
            // Kayit. The returned reply is a new, empty object.
            pType.LogIslemNo = logislemno;


            SbtMuafiyetType a = new SbtMuafiyetType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            new SbtMuafiyetCI().Kayit(pType);
            return a;
        }
    }

}
