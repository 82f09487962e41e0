/*
 * Exposes load, save and cancel operations for grade/step data keyed by activity type. cbYukle
 * fills the activity-type list, DataYukle returns the rows for one activity type and Tip, and
 * Kayit and Iptal set a clock-based operation number on the request before delegating to
 * SbtGrupDereceKademeCI. The access check runs before any data call.
 */
using BelmeRo.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;
using System;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntGrupDereceKademeSV : ITntGrupDereceKademeSV
    {
        public SbtGrupDereceKademeType cbYukle(SbtGrupDereceKademeType pType)
        {
            SbtGrupDereceKademeType tmp = new SbtGrupDereceKademeType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Activity types come from SbtFaaliyetTuruCI.Liste with the fixed arguments 1, 0 and
            // an empty string.
            tmp.FaaliyetTuruListe = new SbtFaaliyetTuruCI().Liste(1, 0, "");
            return tmp;
        }

        public SbtGrupDereceKademeType DataYukle(SbtGrupDereceKademeType pType)
        {
            SbtGrupDereceKademeType tmp = new SbtGrupDereceKademeType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The single table returned for FaaliyetTuruId and Tip is appended to Data.
            tmp.Data.Tables.Add(new SbtGrupDereceKademeCI().DataYukle(pType.FaaliyetTuruId, pType.Tip));

            return tmp;
        }

        public SbtGrupDereceKademeType Kayit(SbtGrupDereceKademeType pType)
        {
            // Operation number from the current tick count, set on pType so the CI layer receives
            // it with the data.
            string islemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            pType.LogIslemNo = islemNo;
            SbtGrupDereceKademeType tmp = new SbtGrupDereceKademeType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            new SbtGrupDereceKademeCI().Kayit(pType);

            return tmp;
        }

        public SbtGrupDereceKademeType Iptal(SbtGrupDereceKademeType pType)
        {
            string islemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            pType.LogIslemNo = islemNo;
            SbtGrupDereceKademeType tmp = new SbtGrupDereceKademeType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // As with Kayit, the response is an empty object and nothing from the cancel is
            // returned.
            new SbtGrupDereceKademeCI().Iptal(pType);

            return tmp;
        }
    }
}
