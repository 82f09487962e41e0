/*
 * Checks the request's ServisKontrol with IstekKontrol, then returns the string produced by
 * CVt.VtOlustur's GetVtOlustur.
 */
namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class SrvVeriTabaniSV : Lib.CInterface.ISrvVeriTabaniSV
    {
        public string VtOlustur(Lib.CInterface.VtOlusturType pType)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            return new CVt.VtOlustur().GetVtOlustur();
        }
    }
}
