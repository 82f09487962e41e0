/*
 * Serves the general-parameter record and province/district lookups over the web service. Every
 * method first runs the BWS access check on the request's ServisKontrol and then hands the work to
 * a new SbtGenelParametreCI instance, while Islem picks its operation from a command string.
 */
using BelmeRo.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Data;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntGenelParametreSV:ITntGenelParametreSV
    {
        public SbtGenelParametreType Islem(string komut,SbtGenelParametreType pType)
        {
            // Operation number built from the current clock ticks and stored in the record's
            // LogIslemNo before any command runs.
            string islemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            pType.genelParametre.LogIslemNo = islemNo;
            SbtGenelParametreType tmp = new SbtGenelParametreType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
               
            // Only "OKUID" and "KAYIT" are handled, compared case-sensitively; any other command
            // returns null rather than an empty object.
            if (komut == "OKUID")
            {
                tmp.genelParametre = new SbtGenelParametreCI().OkuId(pType.genelParametre.Id);

                return tmp;
            }
            if (komut == "KAYIT")
            {

         
                // Saving also passes ServisKontrol along, so the CI layer gets the caller's access
                // data together with the record.
                tmp.genelParametre = new SbtGenelParametreCI().Kayit(pType.genelParametre,pType.ServisKontrol);
                return tmp;
            }
            return null;
        }

        public DataTable IlListe(SbtGenelParametreType paramIslem)
        {
            SbtGenelParametreType tmp = new SbtGenelParametreType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            return new SbtGenelParametreCI().IlDoldur(paramIslem.aramaKodu, paramIslem.aramaAdi);
        }

        public DataTable IlceListe(SbtGenelParametreType paramIslem)
        {
            SbtGenelParametreType tmp = new SbtGenelParametreType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Takes the same search code and name as IlListe, plus aramaId as a third argument.
            return new SbtGenelParametreCI().IlceDoldur(paramIslem.aramaKodu, paramIslem.aramaAdi, paramIslem.aramaId);
        }

    }
}
