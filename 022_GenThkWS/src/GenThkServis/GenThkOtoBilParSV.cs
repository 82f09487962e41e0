/*
 * Offers three operations on GenThkOtoBilParType: reading a year's list, reading one tax item and
 * saving. Each one first passes the request's ServisKontrol to ServisIstekIslemCI.IstekKontrol,
 * then delegates to a CIslem class and returns a new GenThkOtoBilParType.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Transactions;
using GenThk.Lib.CInterface;
using GenThk.WS.CIslem;
using BelmeRo.WS.CIslem;
using BireyKurum.WS.CIslem;
using Numarataj.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using Kent.Common;

namespace GenThk.WS.GenThkServis
{
    public class GenThkOtoBilParSV : IGenThkOtoBilParSV
    {
        #region YILI OKU
        public GenThkOtoBilParType YiliOku(GenThkOtoBilParType pType)
        {
            GenThkOtoBilParType sonuc = new GenThkOtoBilParType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            sonuc.Liste = new GenThk.WS.CIslem.GenThkOtoBilParCI().Yili(pType.Yili);
            return sonuc;
        }
        #endregion

        #region VERGİ KALEM OKU
        public GenThkOtoBilParType VergiKalemiOku(GenThkOtoBilParType pType)
        {
            GenThkOtoBilParType sonuc = new GenThkOtoBilParType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The mode string selects the lookup. OKUID reads by VergiKalemiId and OKUKEY reads by
            // VergiKalemiKodu; any other value returns sonuc with VergiKalemi never assigned.
            if (pType.VergiKalemiOkumaSekli == "OKUID")
            {
                sonuc.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);
            }
            if (pType.VergiKalemiOkumaSekli == "OKUKEY")
            {
                sonuc.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuKey(pType.VergiKalemiKodu);
            }

            return sonuc;

        }
        #endregion

        #region KAYIT
        public GenThkOtoBilParType Kayit(GenThkOtoBilParType pType)
        {
            // The log number is the current tick count converted by ObjeDonustur.KentString. It is
            // written onto the request before IstekKontrol runs, so GenThkOtoBilParCI.Kayit
            // receives it. The returned sonuc is a new empty object, not the saved data.
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.LogIslemNo = logIslemNo;
            GenThkOtoBilParType sonuc = new GenThkOtoBilParType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            new GenThk.WS.CIslem.GenThkOtoBilParCI().Kayit(pType);
            return sonuc;
        }
        #endregion
    }
}
