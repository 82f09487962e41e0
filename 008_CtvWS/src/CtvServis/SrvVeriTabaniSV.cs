/*
 * After the request check, returns the string produced by VtOlustur.GetVtOlustur, this service's
 * only operation.
 */
using Ctv.Lib.CInterface;
using Ctv.WS.CVt;
using BelmeRo.WS.CIslem;

namespace Ctv.WS.CtvServis {
    public class SrvVeriTabaniSV : ISrvVeriTabaniSV {
        public string VtOlustur(VtOlusturType pType) {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            return (new VtOlustur()).GetVtOlustur();
        }
    }
}
