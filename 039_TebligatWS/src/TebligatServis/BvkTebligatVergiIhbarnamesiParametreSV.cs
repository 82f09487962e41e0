/*
 * Reads or saves the TebligatVergiIhbarnamesiParametre values through
 * CIslem.BvkTebligatVergiIhbarnamesiParametreCI once the request passes
 * ServisIstekIslemCI.IstekKontrol. Islem first stamps a tick-based log number onto the incoming
 * parameters. It then answers in a new object rather than in the caller's.
 */
using BelmeRo.WS.CIslem;
using Kent.Common;
using Tebligat.Lib.CInterface;

namespace Tebligat.WS.TebligatServis
{
    public class BvkTebligatVergiIhbarnamesiParametreSV : IBvkTebligatVergiIhbarnamesiParametreSV
    {
        public TebligatVergiIhbarnamesiParametreType Islem(string komut, TebligatVergiIhbarnamesiParametreType pType)
        {
            TebligatVergiIhbarnamesiParametreType paramIslem = new TebligatVergiIhbarnamesiParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string islemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // The assignment runs first, and its value is what SetDegisenler receives. This
            // happens before the command is checked, so OKU and unknown commands also stamp the
            // incoming object.
            pType.VergiIhbarnamesiParametre.SetDegisenler(pType.VergiIhbarnamesiParametre.LogIslemNo = islemNo);
            if (komut == "OKU")
            {
                // OKU ignores the request's values and returns the stored parameters.
                paramIslem.VergiIhbarnamesiParametre = new CIslem.BvkTebligatVergiIhbarnamesiParametreCI().Oku();
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.VergiIhbarnamesiParametre = new CIslem.BvkTebligatVergiIhbarnamesiParametreCI().Kayit(
                                                                pType.VergiIhbarnamesiParametre, 
                                                                pType.ServisKontrol
                                                                );
                // A non-empty SonucAciklama sets IslemSonuc to true and copies the text. A command
                // other than OKU or KAYIT returns null.
                if (paramIslem.VergiIhbarnamesiParametre.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.VergiIhbarnamesiParametre.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }
    }
}
