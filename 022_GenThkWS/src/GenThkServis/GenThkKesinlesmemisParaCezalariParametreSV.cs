/*
 * Reads or saves the GenThkKesinlesmemisParaCezalariParametre record. The choice is made by an
 * exact, case-sensitive match of komut against "OKU" and "KAYIT". Each call checks the request,
 * stamps a tick-based LogIslemNo on the incoming parameter and returns a fresh response.
 */
using System;
using GenThk.Lib.CInterface;
using GenThk.WS.CIslem;
using Kent.Common;
using BelmeRo.WS.CIslem;

namespace GenThk.WS.GenThkServis
{
    public class GenThkKesinlesmemisParaCezalariParametreSV : IGenThkKesinlesmemisParaCezalariParametreSV
    {
        #region IGenThkKesinlesmemisParaCezalariParametreSV Üyeleri

        public GenThkKesinlesmemisParaCezalariParametreType Islem(string komut, GenThkKesinlesmemisParaCezalariParametreType pType)
        {
            GenThkKesinlesmemisParaCezalariParametreType genThkKesinlesmemisParaCezalariParametreType = new GenThkKesinlesmemisParaCezalariParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.GenThkKesinlesmemisParaCezalariParametre.SetDegisenler(
               pType.GenThkKesinlesmemisParaCezalariParametre.LogIslemNo = LogIslemNo
               );

            #region Tahakkuk İşlemleri
            if (komut == "OKU")
            {
                genThkKesinlesmemisParaCezalariParametreType.GenThkKesinlesmemisParaCezalariParametre = new GenThkKesinlesmemisParaCezalariParametreCI().Oku();
                return genThkKesinlesmemisParaCezalariParametreType;
            }

            if (komut == "KAYIT")
            {
                // KAYIT passes the stamped parameter and the caller's ServisKontrol to Kayit and
                // returns the result unchanged. No result flag is set on the response here, so the
                // save outcome can only be read from the returned parameter object.
                genThkKesinlesmemisParaCezalariParametreType.GenThkKesinlesmemisParaCezalariParametre = new GenThkKesinlesmemisParaCezalariParametreCI().Kayit(pType.GenThkKesinlesmemisParaCezalariParametre, pType.ServisKontrol);
                return genThkKesinlesmemisParaCezalariParametreType;
            }

            #endregion

            // Commands other than the two listed return null.
            return null;
        }

        #endregion
    }
}
