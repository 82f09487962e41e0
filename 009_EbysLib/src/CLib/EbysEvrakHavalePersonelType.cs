using System.Collections.Generic;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Request and response container for service calls on routing rows. The caller fills the arama
    /// fields and the bean, and the service returns the result flags and lists.
    /// </summary>
    public class EbysEvrakHavalePersonelType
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
        /// Aramayı yapan kullancının idsi
        /// </summary>
        public long aramaKullaniciId = 0;

        public EbysEvrakHavalePersonelBean EbysEvrakHavalePersonelBilgisi = new EbysEvrakHavalePersonelBean();
        /// <summary>
        /// Resets every search field and creates fresh bean, list and service-check objects, so a
        /// reused type never carries data from a previous call. aramaKullaniciId is not reset here
        /// and keeps its initializer value of 0.
        /// </summary>
        public EbysEvrakHavalePersonelType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            EbysEvrakHavalePersonelBilgisi = new EbysEvrakHavalePersonelBean();
            // Liste is never null after construction, so callers can read Count without a null
            // check.
            this.Liste = new List<EbysEvrakHavalePersonelBean>();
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
        public List<EbysEvrakHavalePersonelBean> Liste = new List<EbysEvrakHavalePersonelBean>();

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
