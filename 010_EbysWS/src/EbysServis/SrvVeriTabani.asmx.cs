/*
 * Exposes one operation: it runs the request check on pType's ServisKontrol, then returns the
 * string from GetVtOlustur on a new VtOlustur instance, using nothing else from pType.
 */
using System.Web.Services;
using BelmeRo.WS.CIslem;
using Ebys.Lib.CInterface;
using Ebys.WS.CVt;
using VtOlusturType = Ebys.Lib.CInterface.VtOlusturType;

namespace Ebys.WS.EbysServis
{
  
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    
    public class SrvVeriTabani : ISrvVeriTabani
    {
        public string VtOlustur(VtOlusturType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            return new VtOlustur().GetVtOlustur();
        }

    }
}
