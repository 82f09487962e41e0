/*
 * Checks the request, stamps a tick-based log number on the incoming parameters, then acts on the
 * command: "OKU" reads the stored parameters plus the tax item and registry record they reference,
 * and "KAYIT" saves the supplied parameters.
 */
using BelmeRo.WS.CIslem;
using BireyKurum.WS.CIslem;
using Kent.Common;
using Kira.Lib.CInterface;
using Kira.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using System;

namespace Kira.WS.KiraServis
{
    public class KiraGenelParametreSV : IKiraGenelParametreSV
    {
        public KiraGenelParametreType Islem(string komut, KiraGenelParametreType pType)
        {
            KiraGenelParametreType sType = new KiraGenelParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The stamp is set before branching, but only "KAYIT" passes these parameters on.
            pType.GenelParametre.LogIslemNo = logIslemNo;
            if (komut == "OKU")
            {
                sType.GenelParametre = new KiraGenelParametreCI().Oku();
                // Both lookups use ids from the record read just above, so they must follow it.
                sType.SbtVergiKalemiCL = new SbtVergiKalemiCI().OkuId(sType.GenelParametre.DamgaVergiKaleniId);
                sType.Sicil = new BvkSicilCI().OkuId(sType.GenelParametre.Belediyebvksicilid);
                return sType;
            }
            else if (komut== "KAYIT")
            {
                sType.GenelParametre = new KiraGenelParametreCI().Kayit(pType.GenelParametre, pType.ServisKontrol);
                return sType;
            }

            // Commands are compared exactly, so "oku" also returns null.
            return null;
        }
    }
}
