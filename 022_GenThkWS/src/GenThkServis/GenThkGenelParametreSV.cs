/*
 * Provides one entry point for the general parameters, switched on komut. "OKU" returns the stored
 * parameters together with the tax item referenced by DamgaVergiKaleniId. "KAYIT" saves the
 * supplied parameters. Any other command returns null after the request check.
 */
using System;

namespace GenThk.WS.GenThkServis
{
    public class GenThkGenelParametreSV : GenThk.Lib.CInterface.IGenThkGenelParametreSV
    {
        public GenThk.Lib.CInterface.GenThkGenelParametreType Islem(string komut, GenThk.Lib.CInterface.GenThkGenelParametreType pType)
        {
            GenThk.Lib.CInterface.GenThkGenelParametreType _rType = new GenThk.Lib.CInterface.GenThkGenelParametreType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string _LogIslemNo = (Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks));



            // The log number is set on the incoming parameters before branching, so even OKU
            // relies on pType.GenelParametre being non-null.
            pType.GenelParametre.SetDegisenler(pType.GenelParametre.LogIslemNo = _LogIslemNo);

            if (komut == "OKU")
            {
                _rType.GenelParametre = new GenThk.WS.CIslem.GenThkGenelParametreCI().Oku();

                _rType.SbtVergiKalemiCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(_rType.GenelParametre.DamgaVergiKaleniId);

                return _rType;
            }

            if (komut == "KAYIT")
            {
                _rType.GenelParametre = new GenThk.WS.CIslem.GenThkGenelParametreCI().Kayit(pType.GenelParametre, pType.ServisKontrol);

                return _rType;

            }

            return null;
        }

    }
}
