/*
 * Reads or saves the GenThkHasarBedeliParametre record, chosen by the command string. After the
 * request check, the incoming parameter is stamped with a tick-based LogIslemNo. Then "OKU"
 * returns what Oku reads and "KAYIT" returns what Kayit saves.
 */
using System;
using GenThk.Lib.CInterface;
using GenThk.WS.CIslem;
using Kent.Common;
using BelmeRo.WS.CIslem;

namespace GenThk.WS.GenThkServis
{
    public class GenThkHasarBedeliParametre : IGenThkHasarBedeliParametre
    {
        #region IGenThkHasarBedeliParametre Üyeleri

        public GenThkHasarBedeliParametreType Islem(string komut, GenThkHasarBedeliParametreType pType)
        {
            GenThkHasarBedeliParametreType GenThkHasarBedeliParametreType = new GenThkHasarBedeliParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.HasarBedeliParametre.SetDegisenler(
               pType.HasarBedeliParametre.LogIslemNo = LogIslemNo
               );

            #region Tahakkuk İşlemleri
            if (komut == "OKU")
            {
                GenThkHasarBedeliParametreType.HasarBedeliParametre = new GenThkHasarBedeliParametreCI().Oku();
                return GenThkHasarBedeliParametreType;
            }

            if (komut == "KAYIT")
            {
                GenThkHasarBedeliParametreType.HasarBedeliParametre = new GenThkHasarBedeliParametreCI().Kayit(pType.HasarBedeliParametre, pType.ServisKontrol);
                return GenThkHasarBedeliParametreType;
            }

            #endregion

            // Any other command yields null, not an empty response. Lowercase forms also fall
            // here, because the comparison is exact.
            return null;
        }

        #endregion
    }
}
