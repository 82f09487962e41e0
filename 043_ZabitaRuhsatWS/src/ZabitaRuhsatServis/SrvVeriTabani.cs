using System.ServiceModel;
using System.ServiceModel.Web;

namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    /// <summary>
    /// Database creation endpoint; runs after the request check.
    /// </summary>
    public class SrvVeriTabani : ZabitaRuhsat.Lib.CInterface.ISrvVeriTabani
    {
        public string VtOlustur(ZabitaRuhsat.Lib.CInterface.VtOlusturType pType)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            return new ZabitaRuhsat.WS.CVt.VtOlustur().GetVtOlustur();
        }
    }
}
