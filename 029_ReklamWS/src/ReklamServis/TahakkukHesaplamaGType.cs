/*
 * Input shape with a VergiKalemiId, a decimal ToplamAlan matching AlanHesaplamaCType.ToplamAlan, a
 * date, FiyatGrubuId and ReklamId, plus two strings that start as "".
 */
using System;

namespace Reklam.WS.ReklamServis
{
    public class TahakkukHesaplamaGType
    {
        public long VergiKalemiId { get; set; }
        public decimal ToplamAlan   { get; set;}
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime AsilisTarihi { get; set; }
        public long FiyatGrubuId { get; set; }
        public long ReklamId { get; set; }
        public string KullaniciKodu { get; set; }
        public string KullaniciSifre { get; set; }

        public TahakkukHesaplamaGType()
        {
            VergiKalemiId = 0;
            ToplamAlan = 0;
            AsilisTarihi = new DateTime();
            FiyatGrubuId = 0;
            ReklamId = 0;
            KullaniciKodu = "";
            KullaniciSifre = "";
        }
    }
}
