/*
 * Runs the request check on ServisKontrol, then returns the string that VtOlustur.GetVtOlustur
 * produces for building the database.
 */
using BelmeRo.WS.CIslem;
using EMobil.Lib.CInterface;
using EMobil.WS.CVt;

namespace EMobil.WS.EMobilServis
{
    public class SrvVeriTabaniSV : ISrvVeriTabaniSV
    {

        public string VtOlustur( VtOlusturType pType)
        {

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            return new VtOlustur().GetVtOlustur();
        }
    }
}
