/*
 * After the request passes ServisIstekIslemCI.IstekKontrol, returns the string produced by
 * GetVtOlustur on a new VtOlustur instance.
 */
using System.Web;
using System.Web.Services;
using Numarataj.Lib.CInterface;
using Numarataj.WS.CVt;
using BelmeRo.WS.CIslem;

namespace Numarataj.WS.NumaratajServis
{
    public class SrvVeriTabaniSV :  ISrvVeriTabaniSV
    {
     
        public string VtOlustur(VtOlusturType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string ret = new VtOlustur().GetVtOlustur();
            return ret;
        }
    }
}
