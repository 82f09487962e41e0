/*
 * After running IstekKontrol on ServisKontrol, returns the string from GetVtOlustur on a new
 * VtOlustur.
 */
using Emanet.Lib.CInterface;
using Emanet.WS.CVt;

namespace Emanet.WS.EmanetServis
{
    public class SrvVeriTabaniSV : ISrvVeriTabaniSV
    {
        public string VtOlustur(VtOlusturType pType)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            VtOlustur vt = new VtOlustur();
            return vt.GetVtOlustur();
        }
    }
}
