using System;
using System.Data;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Vezne tahsilat irsaliyeleri class'ı
    /// </summary>
    public class VezneTahsilatIrsaliyeType
    {
        /// <summary>
        /// Vezne Kodu Kaydı.
        /// </summary>
        public long VezneKodu { get; set; }
        /// <summary>
        /// Tahsilat Makbuz Tarihi Başlangıç.
        /// </summary>
        public DateTime? BslMakbuzTarihi { get; set; }
        /// <summary>
        /// Tahsilat Makbuz Tarihi Bitiş.
        /// </summary>
        public DateTime? BtsMakbuzTarihi { get; set; }
        /// <summary>
        /// Tahsilat Ödeme Tarihi Başlangıç.
        /// </summary>
        public DateTime? BslOdemeTarihi { get; set; }
        /// <summary>
        /// Tahsilat Ödeme Tarihi Bitiş.
        /// </summary>
        public DateTime? BtsOdemeTarihi { get; set; }
        /// <summary>
        /// Tahsilat Makbuz Başlangıç Numarası.
        /// </summary>
        public long BslMakbuzNo { get; set; }
        /// <summary>
        /// Tahsilat Makbuz Bitiş Numarası.
        /// </summary>
        public long BtsMakbuzNo { get; set; }
        /// <summary>
        /// Makbuz Bölüm Tipleri
        /// </summary>
        public string BolumTipleri { get; set; }
        /// <summary>
        /// Ödeme Tipi Hangi Ödeme Şekillerinin Dahil Edileceği.
        /// </summary>
        public int OdemeTipi { get; set; }
        /// <summary>
        /// Nakit Ödeme Şekli Dahil Edilecek mi ?
        /// </summary>
        public int OdemeSekliNormal { get; set; }
        /// <summary>
        /// Pos Ödeme Şekli Dahil Edilecek mi ?
        /// </summary>
        public int OdemeSekliPostaCeki { get; set; }
        /// <summary>
        /// El Makbuzu Ödeme Şekli Dahil Edilecek mi ?
        /// </summary>
        public int OdemeSekliElMakbuzu { get; set; }
        /// <summary>
        /// Mahsup Ödeme Şekli Dahil Edilecek mi ?
        /// </summary>
        public int OdemeSekliMahsup { get; set; }
        /// <summary>
        /// Icra Mahsup Ödeme Şekli Dahil Edilecek mi ?
        /// </summary>
        public int OdemeSekliIcraMahsup { get; set; }
        /// <summary>
        /// Kredi Kart Ödeme Şekli Dahil Edilecek mi ?
        /// </summary>
        public int OdemeSekliKrediKarti { get; set; }
        /// <summary>
        /// Yevmiye Ödeme Şekli Dahil Edilecek mi ?
        /// </summary>
        public int OdemeSekliYevmiye { get; set; }
        /// <summary>
        /// Banka Ödeme Şekli Dahil Edilecek mi ?
        /// </summary>
        public int OdemeSekliBanka { get; set; }

        /// <summary>
        /// Servis Üzerinde Kullanıcı Kaydı Kontrol
        /// </summary>
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        /// <summary>
        /// The result DataSet; Vezne and GenelParametre give the report its header data.
        /// </summary>
        public DataSet Data = new DataSet();

        public CLib.TahsilatVezneCL Vezne = new CLib.TahsilatVezneCL();
        public CLib.TahsilatGenelParametreCL GenelParametre = new CLib.TahsilatGenelParametreCL();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        /// <summary>
        /// An empty constructor: ServisKontrol and BolumTipleri stay null and every number starts
        /// at zero, so the caller must fill them in.
        /// </summary>
        public VezneTahsilatIrsaliyeType()
        {
        }

    }
}
