/*
 * Reads and saves the emanet general parameters through EmanetGenelParametreCI, checking
 * ServisKontrol with IstekKontrol first on each call.
 */
using Emanet.Lib.CInterface;
using System;

namespace Emanet.WS.EmanetServis
{
    public class EmanetGenelParametreSV : IEmanetGenelParametreSV
    {
        public EmanetGenelParametreType Oku(EmanetGenelParametreType pType)
        {
            EmanetGenelParametreType cevap = new EmanetGenelParametreType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            cevap.GenelParametre = new Emanet.WS.CIslem.EmanetGenelParametreCI().Oku();
            // Oku also adds a vezne list, built by ListeTable(1, 0, ""), to Data.
            var vezneDt = new Tahsilat.WS.CIslem.TahsilatVezneCI().ListeTable(1, 0, "");
            cevap.Data.Tables.Add(vezneDt);
            return cevap;
        }

        public EmanetGenelParametreType Kayit(EmanetGenelParametreType pType)
        {
            EmanetGenelParametreType cevap = new EmanetGenelParametreType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            var logIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.GenelParametre.SetDegisenler(pType.GenelParametre.LogIslemNo = logIslemNo);
            cevap.GenelParametre = new Emanet.WS.CIslem.EmanetGenelParametreCI().Kayit(pType.GenelParametre, pType.ServisKontrol);
            // Kayit reports failure only through a non-empty SonucAciklama on the returned
            // parameters. That message is copied into the reply with IslemSonuc set true, and an
            // empty message means success.
            if (cevap.GenelParametre.SonucAciklama.Length > 0)
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = cevap.GenelParametre.SonucAciklama;
            }
            return cevap;
        }
    }
}
