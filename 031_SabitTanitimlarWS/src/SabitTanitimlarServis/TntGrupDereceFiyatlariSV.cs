/*
 * Web service entry points for group/grade price data: a constants lookup, loading by year, and
 * saving. Each method runs the BWS access check on ServisKontrol before it touches any data.
 */
using BelmeRo.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Data;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntGrupDereceFiyatlariSV : ITntGrupDereceFiyatlariSV
    {
        public SbtGrupDereceFiyatlariType Sabitler(SbtGrupDereceFiyatlariType pType)
        {
            SbtGrupDereceFiyatlariType tmp = new SbtGrupDereceFiyatlariType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

           // Reads the single BELEDIYETIPI column from the row with ID = 1; the resulting table is
           // appended to Data without a table name.
           string str = "Select BELEDIYETIPI FROM CTVGENELPARAMETRE WHERE ID = 1";
           DataTable dtBeledye = BelmeRo.WS.Vt.VtIslem.ExecuteReader(str);
           tmp.Data.Tables.Add(dtBeledye);

           return tmp;
        }

        public SbtGrupDereceFiyatlariType DataYukle(SbtGrupDereceFiyatlariType pType)
        {
            SbtGrupDereceFiyatlariType tmp = new SbtGrupDereceFiyatlariType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The CI layer builds the whole response object for the given year, which replaces the
            // empty one created above.
            tmp = new SbtGrupDereceFiyatlariCI().DataYukle(pType.Yili);

            return tmp;
        }

        public SbtGrupDereceFiyatlariType Kayit(SbtGrupDereceFiyatlariType pType)
        {
            string islemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            pType.LogIslemNo = islemNo;
            SbtGrupDereceFiyatlariType tmp = new SbtGrupDereceFiyatlariType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            
                // The CI call's result is not kept, so the caller receives the fresh, empty type
                // object.
                new SbtGrupDereceFiyatlariCI().Kayit(pType);

            return tmp;
        }
    }
}
