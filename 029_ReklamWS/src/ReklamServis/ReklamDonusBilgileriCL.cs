/*
 * Flattens one record into a single class. It holds ids, codes and names that mirror VergiKalemiCL
 * and FiyatGrubuCL, the dimension and area members of the AlanHesaplama types, a date, a byte
 * array, and a bool with a decimal total. The constructor gives every member a non-null value.
 */
using System;

namespace Reklam.WS.ReklamServis
{
    public class ReklamDonusBilgileriCL
    {
        public long ReklamId { get; set; }

        public bool ReklamAktifMi { get; set; }

        public long BeyanId { get; set; }

        public long ReklamSira { get; set; }

        public long FiyatGrubuId { get; set; }

        public long FiyatGrubuKodu { get; set; }

        public string FiyatGrubuAdi { get; set; }

        public long VergiKalemiId { get; set; }

        public long VergiKalemiKodu { get; set; }

        public string VergiKalemiAdi { get; set; }

        public string ReklamAciklama { get; set; }

        public decimal Ebat1 { get; set; }

        public decimal Ebat2 { get; set; }

        public int Yon { get; set; }
        public decimal MuafAlan { get; set; }
        public decimal Yuvarlama { get; set; }
        public decimal HesaplananAlan { get; set; }
        public decimal ReklamAlani { get; set; }
        public decimal ToplamAlan { get; set; }

        /// <summary>
        /// Though nullable, it starts as new DateTime() (DateTime.MinValue), so HasValue is true on
        /// a fresh instance. Copying it into the non-nullable TahakkukHesaplamaGType.AsilisTarihi
        /// still needs a null check in case a caller assigns null.
        /// </summary>
        public DateTime? AsilisTarihi { get; set; }

        /// <summary>
        /// Starts as a zero-length array, so a Length check works without testing for null first.
        /// </summary>
        public Byte[] ReklamGoruntusu { get; set; }

        public bool TahakkukVarMi { get; set; }

        public decimal TahakkukToplam { get; set; }

        public ReklamDonusBilgileriCL()
        {
            ReklamId = 0;
            ReklamAktifMi = false;
            BeyanId = 0;
            ReklamSira = 0;
            FiyatGrubuId = 0;
            FiyatGrubuKodu = 0;
            VergiKalemiId = 0;
            VergiKalemiKodu = 0;
            Ebat1 = 0;
            Ebat2 = 0;
            Yon = 0;
            MuafAlan = 0;
            Yuvarlama = 0;
            HesaplananAlan = 0;
            ReklamAlani = 0;
            ToplamAlan = 0;
            ReklamAciklama = "";
            FiyatGrubuAdi = "";
            VergiKalemiAdi = "";
            AsilisTarihi = new DateTime();
            ReklamGoruntusu = new Byte[] { };
            TahakkukVarMi = false;
            TahakkukToplam = 0;
        }
    }
}
