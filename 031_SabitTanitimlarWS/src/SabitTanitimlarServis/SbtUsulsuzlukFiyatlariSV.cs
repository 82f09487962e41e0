/*
 * Loads and saves yearly price rows, keyed by year and VergikalemiId, through
 * SbtUsulsuzlukFiyatlariCI after validating each request's ServisKontrol. DataYukle returns one
 * year's table in Data. Kayit and SabitYukleme stamp a tick-based LogIslemNo on the request, hand
 * the whole request to the CI layer's Kayit and return an empty reply.
 */
using System;
using System.Collections.Generic;

using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;

using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar;
using SabitTanitimlar.WS.CIslem;

using SabitTanitimlar.WS;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class SbtUsulsuzlukFiyatlariSV : ISbtUsulsuzlukFiyatlariSV
    {
        // Servis fonks
        public SbtIUsulsuzlukFiyatlariType DataYukle(SbtIUsulsuzlukFiyatlariType pType)
        {
            SbtIUsulsuzlukFiyatlariType a = new SbtIUsulsuzlukFiyatlariType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only Yili from the request is used to choose the rows returned.
            a.Data.Tables.Add(new SbtUsulsuzlukFiyatlariCI().DataYukle(pType.Yili));
            
            return a;
        }

        public SbtIUsulsuzlukFiyatlariType Kayit(SbtIUsulsuzlukFiyatlariType pType)
        {
            // logıslemno tespiti yapılıyor
            string logislemno = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.LogIslemNo = logislemno;


            SbtIUsulsuzlukFiyatlariType a = new SbtIUsulsuzlukFiyatlariType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            new SbtUsulsuzlukFiyatlariCI().Kayit(pType);
            return a;
        }

        public SbtIUsulsuzlukFiyatlariType SabitYukleme(SbtIUsulsuzlukFiyatlariType pType)
        {
            // logıslemno tespiti yapılıyor
            string logislemno = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.LogIslemNo = logislemno;


            SbtIUsulsuzlukFiyatlariType a = new SbtIUsulsuzlukFiyatlariType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // A fixed set of six rows is built here in code rather than read from the request: two
            // VergikalemiId values for each of three years.
            List<SbtUsulsuzlukFiyatlariTablo> sbtlist = new List<SbtUsulsuzlukFiyatlariTablo>()
            {
                new SbtUsulsuzlukFiyatlariTablo() { Yili = 2025, VergikalemiId = 100  , Fiyati = 5000, UzlasmaLimit = 33000},
                new SbtUsulsuzlukFiyatlariTablo() { Yili = 2025, VergikalemiId = 101  , Fiyati = 3200, UzlasmaLimit = 0},
                new SbtUsulsuzlukFiyatlariTablo() { Yili = 2024, VergikalemiId = 100  , Fiyati = 3500   , UzlasmaLimit = 23000},
                new SbtUsulsuzlukFiyatlariTablo() { Yili = 2024, VergikalemiId = 101  , Fiyati = 2250   , UzlasmaLimit = 0},
                new SbtUsulsuzlukFiyatlariTablo() { Yili = 2023, VergikalemiId = 100  , Fiyati = 95.84M  , UzlasmaLimit = 15000},
                new SbtUsulsuzlukFiyatlariTablo() { Yili = 2023, VergikalemiId = 101  , Fiyati = 55.72M  , UzlasmaLimit = 0}
            };

            
            // Whatever Tablo the caller sent is replaced, so this call always saves exactly these
            // six rows through the same Kayit path that Kayit above uses.
            pType.Tablo = sbtlist;

            new SbtUsulsuzlukFiyatlariCI().Kayit(pType);
            return a;
        }
    }
}
