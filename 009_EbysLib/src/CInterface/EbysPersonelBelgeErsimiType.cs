using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysPersonelBelgeErsimi Nesnesi
    ///</summary> 
    public class EbysPersonelBelgeErsimiType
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
        /// List< EbysPersonelBelgeErsimiBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysPersonelBelgeErsimiBean> Liste = new List<EbysPersonelBelgeErsimiBean>();
        /// <summary>
        /// List < EbysPersonelBelgeErsimiBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysPersonelBelgeErsimiBean EbysPersonelBelgeErsimiBilgisi = new EbysPersonelBelgeErsimiBean();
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
        public EbysPersonelBelgeErsimiType()
        {
            // These match the field initializers; aramaAktif and aramaKullaniciId keep zero from
            // their own initializers.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // The single record and list start as new empty objects and are never null on a fresh
            // instance.
            EbysPersonelBelgeErsimiBilgisi = new EbysPersonelBelgeErsimiBean();
            Liste = new List<EbysPersonelBelgeErsimiBean>();
            // The service request is a new empty object owned by this instance.
            ServisKontrol = new ServisIstek();
        }
    }
}
