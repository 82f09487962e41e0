/*
 * Checks the request's ServisKontrol first, then returns whatever string GetVtOlustur on a new
 * VtOlustur instance produces.
 */
using Tecil.Lib.CInterface;
using Tecil.WS.CVt;
using BelmeRo.WS.CIslem;
namespace Tecil.WS.TecilServis
{
    public class SrvVeriTabaniSV : ISrvVeriTabaniSV
    {
        public string VtOlustur(VtOlusturType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            return (new VtOlustur().GetVtOlustur());
        }

    }
}
