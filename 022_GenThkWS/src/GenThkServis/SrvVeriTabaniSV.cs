/*
 * Passes the request's ServisKontrol to IstekKontrol first, then returns the string from a new
 * VtOlustur instance's GetVtOlustur.
 */
using BelmeRo.WS.CIslem;
using GenThk.Lib.CInterface;
using GenThk.WS.CVt;

namespace GenThk.WS.GenThkServis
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
