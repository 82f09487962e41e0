/*
 * Describes one item of the lists in TahakkukHesaplamaCType, TahakkukOkuCType and
 * TahakkukKayitGType. Each item holds ids, an int flag, a year and an installment number, four
 * decimal amounts and two dates.
 */
using System;

namespace Reklam.WS.ReklamServis
{
    public class ReklamTahakkukCL
    {
        public long TahakkukBaslikId { get; set; }
        public long TahakkukDetayId { get; set; }
        public long VergiKalemiId { get; set; }

        /// <summary>
        /// Typed int rather than bool, so any integer value passes through unchanged.
        /// </summary>
        public int BeyanAnaGelirMi { get; set; }

        public long TahakkukSira { get; set; }

        public long Yili { get; set; }
        public string VergiAdi { get; set; }
        public int TaksitNo { get; set; }

        public decimal Matrah { get; set; }
        public decimal TahakkukTutar { get; set; }
        public decimal IptalTutar { get; set; }
        public decimal TahsilatTutar { get; set; }

        public long TahakkukNo { get; set; }
        /// <summary>
        /// TahakkukTarihi and VadeTarihi are public fields, not properties, so code that reflects
        /// over properties alone will not see them. Both start as DateTime.MinValue wrapped in a
        /// nullable, not as null.
        /// </summary>
        public DateTime? TahakkukTarihi = new DateTime?(new DateTime());
        public DateTime? VadeTarihi = new DateTime?(new DateTime());

        public ReklamTahakkukCL()
        {
            TahakkukBaslikId = 0;
            TahakkukDetayId = 0;
            VergiKalemiId = 0;
            BeyanAnaGelirMi = 0;
            TahakkukSira = 0;
            Yili = 0;
            VergiAdi = "";
            TaksitNo = 0;
            Matrah = 0;
            TahakkukTutar = 0;
            IptalTutar = 0;
            TahsilatTutar = 0;
            TahakkukNo = 0;
            TahakkukTarihi = new DateTime?(new DateTime());
            VadeTarihi = new DateTime?(new DateTime());
        }
    }
}
