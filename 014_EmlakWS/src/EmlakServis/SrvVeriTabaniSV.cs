/*
 * Checks the request's ServisKontrol, then returns the string built by VtOlustur.GetVtOlustur.
 */
using BelmeRo.WS.CIslem;
using Emlak.Lib.CInterface;
using Emlak.WS.CVt;

namespace Emlak.WS.EmlakServis
{
    public class SrvVeriTabaniSV : ISrvVeriTabaniSV
    {
        public string VtOlustur(VtOlusturType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            return new VtOlustur().GetVtOlustur();
        }
    }
}
