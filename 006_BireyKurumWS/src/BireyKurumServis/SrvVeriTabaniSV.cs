/*
 * Runs the shared request check on ServisKontrol, then returns the string produced by
 * VtOlustur.GetVtOlustur.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BireyKurum.WS.CVt;
using BireyKurum.Lib.CInterface;

namespace BireyKurum.WS.BireyKurumServis
{
    public class SrvVeriTabaniSV : ISrvVeriTabaniSV
    {
        /// <summary>
        /// Varsayılan iş için veritabanı oluştur
        /// </summary>
        public string VtOlustur(VtOlusturType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            return new VtOlustur().GetVtOlustur();
        }


    }
}
