using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysPersonelKlasor Nesnesi
    ///</summary> 
    public class EbysPersonelKlasorType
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
        /// List< EbysPersonelKlasorBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysPersonelKlasorBean> Liste = new List<EbysPersonelKlasorBean>();
        /// <summary>
        /// List < EbysPersonelKlasorBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysPersonelKlasorBean EbysPersonelKlasorBilgisi = new EbysPersonelKlasorBean();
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
        public EbysPersonelKlasorType()
        {
            // Only three filters are reset, to the same values their initializers already gave.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // The bean and list are replaced with new empty objects; Liste never starts null.
            EbysPersonelKlasorBilgisi = new EbysPersonelKlasorBean();
            Liste = new List<EbysPersonelKlasorBean>();
            // The service request is recreated empty; grid and gridListe remain as created by
            // their initializers.
            ServisKontrol = new ServisIstek();
        }
    }
}
