using System.ServiceModel;
using System.ServiceModel.Web;

namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    /// <summary>
    /// Database creation endpoint; the request object is ignored and no request check is made.
    /// </summary>
    public class SrvVeriTabani : ZabitaRuhsat.Lib.CInterface.ISrvVeriTabani
    {
        public string VtOlustur(ZabitaRuhsat.Lib.CInterface.VtOlusturType pType)
        {
            return new ZabitaRuhsat.WS.CVt.VtOlustur().GetVtOlustur();
        }
    }
}
