/*
 * Routes OKUID, KAYIT and IPTAL for EbysEvrakSdp records to EbysEvrakSdpCI after
 * ServisIstekIslemCI.IstekKontrol. The result is stored in EbysEvrakSdpBilgisi and the request is
 * returned; other commands yield null.
 */
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;

namespace Ebys.WS.EbysServis
{
    public class EbysEvrakSdp : IEbysEvrakSdp
    {
        public EbysEvrakSdpType Islem(string komut, EbysEvrakSdpType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysEvrakSdpBilgisi = new EbysEvrakSdpCI().OkuId(paramIslem.EbysEvrakSdpBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysEvrakSdpBilgisi = new EbysEvrakSdpCI().Kayit(paramIslem.EbysEvrakSdpBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysEvrakSdpBilgisi = new EbysEvrakSdpCI().Iptal(paramIslem.EbysEvrakSdpBilgisi, paramIslem.ServisKontrol);
                // Only a non-empty SonucAciklama sets IslemSonuc and IslemSonucAciklama; a null
                // value would throw on Length.
                if (paramIslem.EbysEvrakSdpBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakSdpBilgisi.SonucAciklama;
                }

                return paramIslem;
            }

            return null;
        }

    }
}
