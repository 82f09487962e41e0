using System.Collections.Generic;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Search and result container for document references. aramaBirim and aramaYil narrow the
    /// search by unit and year in addition to the fields shared with the routing type.
    /// </summary>
    public class EbysEvrakIlgiType
    {
        /// <summary>
        /// Aranmak istenilen tablonun ID'si.
        /// </summary>
        public long aramaKodu = 0;

        /// <summary>
        /// Arama yapılacak parametre 0=Tüm liste,1=ID,3=Ad(genelde anototolaji araması yapılacksa)
        /// 5=Böyle bir kayıt mevcut mu sorgusu yapılır.
        /// </summary>
        public int aramaTuru = 0;

        /// <summary>
        /// Aranmak istenilen  Tablonun ismi
        /// </summary>
        public string aramaAdi = "";

        /// <summary>
        /// Aranmak istenilen Bulunulan birim ID'si
        /// </summary>
        public long aramaBirim = 0;

        /// <summary>
        /// Aranmak istenilen Bulunulan Yıl
        /// </summary>
        public long aramaYil = 0;

        public EbysEvrakIlgiBean EbysEvrakIlgiBilgisi = new EbysEvrakIlgiBean();
        /// <summary>
        /// Resets every search field and creates new bean, list and service-check objects, so Liste
        /// is never null after construction.
        /// </summary>
        public EbysEvrakIlgiType()
        {
            aramaTuru = 0;
            aramaBirim = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaYil = 0;
            EbysEvrakIlgiBilgisi = new EbysEvrakIlgiBean();
            this.Liste = new List<EbysEvrakIlgiBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
        #region IslemlerinSonucu
        /// <summary>
        /// Yapılan servis isteğinin işlem sonucu: True ise istek başarılı
        /// </summary>
        public bool IslemSonuc = false;
        /// <summary>
        /// Servis isteğinin başarısız ise açıklaması
        /// </summary>
        public string IslemSonucAciklama = "";
        /// <summary>
        /// WCF şlemi sonucu ortaya çıkan hata.
        /// Not: Eğer bu alan dolu ise IslemSonuc false olarak dönüş yapar.
        /// </summary>
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        #endregion
       
        /// <summary>
        /// Çekilen Liste
        /// </summary>
        public List<EbysEvrakIlgiBean> Liste = new List<EbysEvrakIlgiBean>();

        /// <summary>
        /// Grid'de göstermek için.
        /// </summary>
        public System.Data.DataSet grid = new System.Data.DataSet();

        /// <summary>
        /// Grid'de göstermek için.
        /// </summary>
        public System.Data.DataSet gridListe = new System.Data.DataSet();
    }
}
