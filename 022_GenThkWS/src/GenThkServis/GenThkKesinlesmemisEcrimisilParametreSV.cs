/*
 * Dispatches a read or save of the GenThkKesinlesmemisEcrimisilParametre record on the command
 * text. The log number is stamped on pType's parameter before the command is examined. pType must
 * therefore carry a non-null parameter object even for a read, whose result does not use it.
 */
using System;
using GenThk.Lib.CInterface;
using GenThk.WS.CIslem;
using Kent.Common;
using BelmeRo.WS.CIslem;

namespace GenThk.WS.GenThkServis
{
    public class GenThkKesinlesmemisEcrimisilParametreSV : IGenThkKesinlesmemisEcrimisilParametreSV
    {
        #region IGenThkKesinlesmemisEcrimisilParametreSV Üyeleri

        public GenThkKesinlesmemisEcrimisilParametreType Islem(string komut, GenThkKesinlesmemisEcrimisilParametreType pType)
        {
            GenThkKesinlesmemisEcrimisilParametreType genThkKesinlesmemisEcrimisilParametreType = new GenThkKesinlesmemisEcrimisilParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.GenThkKesinlesmemisEcrimisilParametre.SetDegisenler(
               pType.GenThkKesinlesmemisEcrimisilParametre.LogIslemNo = LogIslemNo
               );

            #region Tahakkuk İşlemleri
            if (komut == "OKU")
            {
                // OKU takes nothing from pType beyond the request check, and the parameter it
                // reads is returned in a new response.
                genThkKesinlesmemisEcrimisilParametreType.GenThkKesinlesmemisEcrimisilParametre = new GenThkKesinlesmemisEcrimisilParametreCI().Oku();
                return genThkKesinlesmemisEcrimisilParametreType;
            }

            if (komut == "KAYIT")
            {
                genThkKesinlesmemisEcrimisilParametreType.GenThkKesinlesmemisEcrimisilParametre = new GenThkKesinlesmemisEcrimisilParametreCI().Kayit(pType.GenThkKesinlesmemisEcrimisilParametre, pType.ServisKontrol);
                return genThkKesinlesmemisEcrimisilParametreType;
            }

            #endregion

            // Unknown commands return null, so callers have to null-check the response before
            // using it.
            return null;
        }

        #endregion
    }
}
