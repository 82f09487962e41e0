/*
 * Checks the request's ServisKontrol, then returns the string produced by VtOlustur.GetVtOlustur;
 * the check always runs before that call.
 */
using BelmeRo.WS.CIslem;
using Evlendirme.Lib.CInterface;
using Evlendirme.WS.CVt;

namespace Evlendirme.WS.EvlendirmeServis
{
    public class SrvVeriTabani : ISrvVeriTabani
    {
        public string VtOlustur(global::Evlendirme.Lib.CInterface.VtOlusturType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            return new VtOlustur().GetVtOlustur();
        }
    }
}
