/*
 * Reads or saves the general mobile-collection parameters, depending on komut, after passing
 * ServisKontrol to IstekKontrol.
 */
using System;
using System.ServiceModel;
using GenThk.Lib.CInterface;
using Kent.Common;
using GenThk.WS.CIslem;

namespace GenThk.WS.GenThkServis
{
    public class GenThkMobilParametreSV : IGenThkMobilParametreSV
    {
        public GenThkMobilParametreType Islem(string komut, GenThkMobilParametreType pType)
        {
            GenThkMobilParametreType islemTip = new GenThkMobilParametreType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The log number is set on the incoming GenelParametre before komut is checked, so
            // even an OKU request must carry a non-null GenelParametre.
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.GenelParametre.SetDegisenler(pType.GenelParametre.LogIslemNo = logIslemNo);

            if (komut == "OKU")
            {
                islemTip.GenelParametre = new MobilTahsilatM01ParametreCI().Oku();
                return islemTip;
            }
            else if (komut == "KAYIT")
            {
                islemTip.GenelParametre = new MobilTahsilatM01ParametreCI().Kayit(pType.GenelParametre, pType.ServisKontrol);
                return islemTip;
            }

            // Any komut other than OKU or KAYIT returns null instead of an empty reply.
            return null;
        }
    }
}
