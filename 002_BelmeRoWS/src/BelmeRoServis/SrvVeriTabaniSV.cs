/*
 * Returns the text from VtOlustur.GetVtOlustur once the request passes IstekKontrol. One shared
 * instance serves all callers, but each call uses its own VtOlustur.
 */
using System;
using System.Linq;
using System.ServiceModel;
using BelmeRo.Lib.CInterface;
using BelmeRo.WS.CVt;
using BelmeRo.WS.CIslem;

namespace BelmeRo.WS.BelmeRoServis
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SrvVeriTabaniSV : ISrvVeriTabaniSV
    {
        public string VtOlustur(VtOlusturGType gtype)
        {
            ServisIstekIslemCI.IstekKontrol(gtype.Istek);
            VtOlustur vt = new VtOlustur();
            return vt.GetVtOlustur();
        }


    }
}
