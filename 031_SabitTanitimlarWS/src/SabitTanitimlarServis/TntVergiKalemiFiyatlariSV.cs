/*
 * Tax item price service: cbYukle returns the region table, BolgeFiyatGrubuYukle the price groups
 * of one BolgeId, and VergiKalemiFiyatlariListesi the prices for a year, price group and
 * declaration type. Kayit and Iptal set a tick-based LogIslemNo on the request and hand it to
 * SbtVergiKalemiFiyatlariCI. Each method runs the BWS access check before any data access.
 */
using BelmeRo.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Data;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntVergiKalemiFiyatlariSV : ITntVergiKalemiFiyatlariSV
    {
        public SbtVergiKalemiFiyatlariType cbYukle(SbtVergiKalemiFiyatlariType pType)
        {
            SbtVergiKalemiFiyatlariType tmp = new SbtVergiKalemiFiyatlariType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            
            // Regions are read with the fixed arguments 1, 0 and an empty string and appended to
            // Data.
            DataTable dt = new SbtBolgeCI().BolgeListe(1, 0, "");
            tmp.Data.Tables.Add(dt);

            return tmp;
        }

        public SbtVergiKalemiFiyatlariType BolgeFiyatGrubuYukle(SbtVergiKalemiFiyatlariType pType)
        {
            SbtVergiKalemiFiyatlariType tmp = new SbtVergiKalemiFiyatlariType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Price groups are filtered by the requested BolgeId, and the other arguments are
            // fixed as 1, 0 and an empty string.
            DataTable dt = new SbtFiyatGrubuCI().FiyatGrubuTableListe(pType.BolgeId, 1, 0, "");
            tmp.Data.Tables.Add(dt);

            return tmp;
        }



        public SbtVergiKalemiFiyatlariType VergiKalemiFiyatlariListesi(SbtVergiKalemiFiyatlariType pType)
        {
            SbtVergiKalemiFiyatlariType tmp = new SbtVergiKalemiFiyatlariType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The result goes into Tablo rather than Data, unlike the two lookups above.
            tmp.Tablo = new SbtVergiKalemiFiyatlariCI().VergiKalemiFiyatlariListe(pType.Yili, pType.FiyatGrubuId,pType.BeyanTipiId);
            return tmp;
        }

        public SbtVergiKalemiFiyatlariType Kayit(SbtVergiKalemiFiyatlariType pType)
        {
            string islemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            pType.LogIslemNo = islemNo;
            SbtVergiKalemiFiyatlariType tmp = new SbtVergiKalemiFiyatlariType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            new SbtVergiKalemiFiyatlariCI().Kayit(pType);

            return tmp;
        }

        public SbtVergiKalemiFiyatlariType Iptal(SbtVergiKalemiFiyatlariType pType)
        {
            string islemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            pType.LogIslemNo = islemNo;
            SbtVergiKalemiFiyatlariType tmp = new SbtVergiKalemiFiyatlariType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // Returns an empty response object, so cancel results are not passed back.
            new SbtVergiKalemiFiyatlariCI().Iptal(pType);

            return tmp;
        }
    }
}
