/*
 * Checks the request's ServisKontrol with ServisIstekIslemCI.IstekKontrol, then returns the string
 * produced by a new VtOlustur's GetVtOlustur.
 */
using BelmeRo.WS.CIslem;
using Tahsilat.Lib.CInterface;
using Tahsilat.WS.CVt;


namespace Tahsilat.WS.TahsilatServis
{
    public class SrvVeriTabaniSV : ISrvVeriTabaniSV
    {
        public string VtOlustur(VtOlusturType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            return new Tahsilat.WS.CVt.VtOlustur().GetVtOlustur();
        }
    }
}
