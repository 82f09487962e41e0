/*
 * Plain record of user fields, including two password strings, a lock flag and a list of permitted
 * addresses, with no logic.
 */
using System.Collections.Generic;

namespace BelmeRo.Lib.CLib
{
    public class KullaniciBilgileriCL
    {
        public long KullaniciId { get; set; }
        public string KullaniciKod { get; set; }
        public string KullaniciAd { get; set; }
        public string Password { get; set; }
        public bool Kilitli { get; set; }
        public string XPassword { get; set; }
        public short HataTipi { get; set; }
        public bool SunucuLokasyon { get; set; }
        /// <summary>
        /// Not initialized here, so it is null until a caller assigns a list.
        /// </summary>
        public List<ServisKullaniciIzinAdresCL> IzinAdresList { get; set; }
    }
}
