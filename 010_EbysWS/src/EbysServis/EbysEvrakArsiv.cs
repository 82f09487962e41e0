/*
 * Routes OKUID, KAYIT and IPTAL for archive records to a new EbysEvrakArsivCI after the request
 * check. The result replaces EbysEvrakArsivBilgisi and the request is returned; any other command
 * returns null.
 */
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;

namespace Ebys.WS.EbysServis
{
    public class EbysEvrakArsiv : IEbysEvrakArsiv
    {
        public EbysEvrakArsivType Islem(string komut, EbysEvrakArsivType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                // Reads by Id alone, without passing ServisKontrol on.
                paramIslem.EbysEvrakArsivBilgisi = new EbysEvrakArsivCI().OkuId(paramIslem.EbysEvrakArsivBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysEvrakArsivBilgisi = new EbysEvrakArsivCI().Kayit(paramIslem.EbysEvrakArsivBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysEvrakArsivBilgisi = new EbysEvrakArsivCI().Iptal(paramIslem.EbysEvrakArsivBilgisi, paramIslem.ServisKontrol);
                // IslemSonuc is only ever set to true here, on a non-empty result text; it is
                // never cleared.
                if (paramIslem.EbysEvrakArsivBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakArsivBilgisi.SonucAciklama;
                }
                return paramIslem;
            }

            return null;
        }
    }
}
