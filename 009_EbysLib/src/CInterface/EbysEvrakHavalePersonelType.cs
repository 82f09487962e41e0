using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysEvrakHavalePersonel Nesnesi
    ///</summary> 
    public class EbysEvrakHavalePersonelType
    {
        /// <summary>
        /// int Tipli ArananAktif Değişkeni
        /// </summary>	                      
        public int aramaAktif = 0;
        /// <summary>
        /// long Tipli ArananKodu Değişkeni
        /// </summary>	        
        public long aramaKodu = 0;
        /// <summary>
        /// long Tipli ArananKullaniciId Değişkeni
        /// </summary>	                    
        public long aramaKullaniciId = 0;
        /// <summary>
        /// string Tipli ArananAdi Değişkeni
        /// </summary>	                    
        public string aramaAdi = "";
        /// <summary>
        /// int Tipli ArananTuru Değişkeni
        /// </summary>	
        public int aramaTuru = 0;
        /// <summary>
        /// bool Tipli IslemSonuc Değişkeni
        /// </summary>
        public bool IslemSonuc = false;
        /// <summary>
        /// string Tipli IslemMesaji Değişkeni
        /// </summary>		
        public string IslemSonucAciklama = "";
        /// <summary>
        /// List< EbysEvrakHavalePersonelBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysEvrakHavalePersonelBean> Liste = new List<EbysEvrakHavalePersonelBean>();
        /// <summary>
        /// List < EbysEvrakHavalePersonelBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysEvrakHavalePersonelBean EbysEvrakHavalePersonelBilgisi = new EbysEvrakHavalePersonelBean();
        /// <summary>
        /// ComValue Değişkeni
        /// </summary> 
		public ServisIstek ServisKontrol = new ServisIstek(); 
        /// <summary>
        /// DataSet Değişkeni
        /// </summary>     
        public System.Data.DataSet grid = new System.Data.DataSet();
        /// <summary>
        /// DataSet Değişkeni
        /// </summary>
        public System.Data.DataSet gridListe = new System.Data.DataSet();
        /// <summary>
        /// Constructor
        /// </summary>
        public EbysEvrakHavalePersonelType()
        {
            // This type has no document or unit filter; only aramaTuru, aramaKodu and aramaAdi are
            // reset. aramaAktif and aramaKullaniciId keep their initializer value of zero.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // The bean and the list are replaced with new empty ones, so a fresh container never
            // carries records from another instance.
            EbysEvrakHavalePersonelBilgisi = new EbysEvrakHavalePersonelBean();
            Liste = new List<EbysEvrakHavalePersonelBean>();
            // The service request is recreated empty; the caller fills it before the instance is
            // sent.
            ServisKontrol = new ServisIstek();
        }
    }
}
