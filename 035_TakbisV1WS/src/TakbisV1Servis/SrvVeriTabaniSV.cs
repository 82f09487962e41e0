/*
 * Runs ServisIstekIslemCI.IstekKontrol on the request's ServisKontrol, then creates a VtOlustur
 * and returns the string from GetVtOlustur.
 */
using System.ServiceModel;

using TakbisV1.Lib.CInterface;

using TakbisV1.WS.CVt;
using BelmeRo.WS.CIslem;

namespace TakbisV1.WS.TakbisV1Servis
{
    public class SrvVeriTabaniSV :ISrvVeriTabaniSV
    {
        public string VtOlustur(TakbisV1.Lib.CInterface.VtOlusturType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            return new TakbisV1.WS.CVt.VtOlustur().GetVtOlustur();
        }
    }
}
