using System;
using System.Data;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Vezne tahsilat listesi  class'ı
    /// </summary>
    public class VezneTahsilatListesiType
    {
        /// <summary>
        /// Vezne Kodu giriş aralığının başlangıç değeri.
        /// </summary>
        public long BslVezneKodu { get; set; }
        /// <summary>
        /// Vezne Kodu giriş aralığının bitiş değeri.
        /// </summary>
        public long BtsVezneKodu { get; set; }
        /// <summary>
        /// Vezneye ait makbuz tarih giriş aralığının başlangıç değeri.
        /// </summary>
        public DateTime? BslMakbuzTarihi { get; set; }
        /// <summary>
        /// Vezneye ait makbuz tarih giriş aralığının bitiş değeri.
        /// </summary>
        public DateTime? BtsMakbuzTarihi { get; set; }
        /// <summary>
        /// Vezneye ait tahsilat tarih giriş aralığının başlangıç değeri.
        /// </summary>
        public DateTime? BslOdemeTarihi { get; set; }
        /// <summary>
        /// Vezneye ait tahsilat tarih giriş aralığının bitiş değeri.
        /// </summary>
        public DateTime? BtsOdemeTarihi { get; set; }
        /// <summary>
        /// Vezneye ait makbuz numaralarının giriş aralığının başlangıç değeri.
        /// </summary>
        public long BslMakbuzNo { get; set; }
        /// <summary>
        /// Vezneye ait makbuz numaralarının giriş aralığının bitiş değeri.
        /// </summary>
        public long BtsMakbuzNo { get; set; }
        /// <summary>
        /// Vezneye ait tahsilat numaralarının giriş aralığının başlangıç değeri.
        /// </summary>
        public long BslOdemeNo { get; set; }
        /// <summary>
        /// Vezneye ait tahsilat numaralarının giriş aralığının bitiş değeri.
        /// </summary>
        public long BtsOdemeNo { get; set; }
        /// <summary>
        /// Vezne Kodu filtreleme değeri.
        /// </summary>
        public long VezneKodu { get; set; }
        /// <summary>
        /// Vezneye ait Vezne Adı filtreleme değeri.
        /// </summary>
        public string VezneAdi { get; set; }
        /// <summary>
        /// Vezneye ait Bolum Tipleri N/P/O değerleri filtreleme değeri.
        /// </summary>
         public string BolumTipleri { get; set; }
        /// <summary>
        /// Tahsilat ödeme şekli nakit olani getirme filtreleme değeri.
        /// </summary>
        public int OdemeSekliNormal { get; set; }
        /// <summary>
        /// Tahsilat ödeme şekli pos olanı getirme filtreleme değeri.
        /// </summary>
        public int OdemeSekliPostaCeki { get; set; }
        /// <summary>
        /// Tahsilat ödeme şekli el makbuzu olanı getirme filtreleme değeri.
        /// </summary>
        public int OdemeSekliElMakbuzu { get; set; }
        /// <summary>
        /// Tahsilat ödeme şekli mahsup olanı getirme filtreleme değeri.
        /// </summary>
        public int OdemeSekliMahsup { get; set; }
        /// <summary>
        /// Tahsilat ödeme şekli icra mahsup olanı getirme filtreleme değeri.
        /// </summary>
        public int OdemeSekliIcraMahsup { get; set; }
        /// <summary>
        /// Tahsilat ödeme şekli kredi kart olanı getirme filtreleme değeri.
        /// </summary>
        public int OdemeSekliKrediKarti { get; set; }
        /// <summary>
        /// Tahsilat ödeme şekli yevmiye olanı getirme filtreleme değeri.
        /// </summary>
        public int OdemeSekliYevmiye { get; set; }
        /// <summary>
        /// Tahsilat ödeme şekli banka olanı getirme filtreleme değeri.
        /// </summary>
        public int OdemeSekliBanka { get; set; }
        /// <summary>
        /// İptal edilmeyen makbuzlar iptal durumu filtreleme değeri.
        /// </summary>
        public int IptalEdilmeyenMakbuzlar { get; set; }

        /// <summary>
        /// İptal edilenleri getir iptal durumu filtreleme değeri.
        /// </summary>
        public int IptalEdilenMakbuzlar { get; set; }

        /// <summary>
        /// Servis Üzerinde Kullanıcı Kaydı Kontrol
        /// </summary>
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        /// <summary>
        /// Data and the result fields carry the report output back to the caller.
        /// </summary>
        public DataSet Data = new DataSet();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        /// <summary>
        /// The constructor sets nothing, so ServisKontrol and every string property stay null until
        /// the caller assigns them; the long and int filters start at zero.
        /// </summary>
        public VezneTahsilatListesiType()
        {
        }

    }
}
