/*
 * Request and reply object for sicil-based receipt reports. It filters by the sicil code range and
 * nullable makbuz date range and returns rows in Data.
 */
using System;
using System.Data;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Sicile gore makbuz listesi ,tahsilat bilgisi class'ı
    /// </summary>
    [Serializable]
    public class TahsilatRaporlarType
    {
        /// <summary>
        /// As an auto-property it has no initializer, so SicilCl gets its object only in the
        /// constructor.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkSicilCL SicilCl { get; set; }
        public long BslSicilKodu = 0, BtsSicilKodu = 0;
        /// <summary>
        /// Both dates start as null, which leaves either end of the range unset.
        /// </summary>
        public DateTime? BslMakbuzTarihi = null, BtsMakbuzTarihi = null;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public DataSet Data = new DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        /// <summary>
        /// Recreates Data and ServisKontrol even though their initializers already did.
        /// </summary>
        public TahsilatRaporlarType()
        {
            this.IslemSonuc = false;
            this.IslemSonucAciklama = "";
            this.Data = new DataSet();
            this.ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            this.SicilCl = new BireyKurum.Lib.CLib.BvkSicilCL();
        }
    }
}
