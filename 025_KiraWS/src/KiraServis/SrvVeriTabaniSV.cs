using Kira.WS.CVt;
using BelmeRo.WS.CIslem;
using Kent;
using Kent.Common;
using Kira.Lib.CInterface;
namespace Kira.WS.KiraServis
{
    /// <summary>
    /// Kira veri tabanı servisleri
    /// </summary>
    public class SrvVeriTabaniSV : ISrvVeriTabaniSV
    {
        /// <summary>
        /// Veri Tabanı Oluşturur
        /// </summary>
        /// <param name="pType">Tipe</param>
        /// <returns></returns>
        public string VtOlustur(VtOlusturType pType)
        {
            // istek kontrol
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The request is checked first, so the database is created or updated only for a
            // request that passes IstekKontrol. The string that comes back is whatever
            // GetVtOlustur produces.
            return new VtOlustur().GetVtOlustur();
        }
    }
}
