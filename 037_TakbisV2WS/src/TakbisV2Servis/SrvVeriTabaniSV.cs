/*
 * Passes the request's ServisKontrol to ServisIstekIslemCI.IstekKontrol, then returns the string
 * that VtOlustur builds.
 */
using TakbisV2.Lib.CInterface;
using BelmeRo.WS.CIslem;
using TakbisV2.WS.CVt;
using System.ServiceModel;

namespace TakbisV2.WS.TakbisV2Servis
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
