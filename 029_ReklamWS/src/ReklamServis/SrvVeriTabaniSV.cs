/*
 * Serves one WCF call that runs the request check and then returns the string produced by
 * VtOlustur.GetVtOlustur.
 */
using System.ServiceModel;
using Reklam.WS.CVt;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CVt;
using BelmeRo.WS.CIslem;
using Kent.Common;

namespace Reklam.WS.ReklamServis
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall,
    ConcurrencyMode = ConcurrencyMode.Multiple,
      IncludeExceptionDetailInFaults = true)]
    public class SrvVeriTabaniSV : Reklam.Lib.CInterface.ISrvVeriTabaniSV
    {
        public string VtOlustur(Reklam.Lib.CInterface.VtOlusturType pType)
        {
            // GetVtOlustur runs only when this check passes.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            return new Reklam.WS.CVt.VtOlustur().GetVtOlustur();
        }
    }
}
