using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysPersonelGrup Nesnesi
    ///</summary> 
    public class EbysPersonelGrupType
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
        /// List< EbysPersonelGrupBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysPersonelGrupBean> Liste = new List<EbysPersonelGrupBean>();
        /// <summary>
        /// List < EbysPersonelGrupBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysPersonelGrupBean EbysPersonelGrupBilgisi = new EbysPersonelGrupBean();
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
        public EbysPersonelGrupType()
        {
            // These repeat the initializer values; aramaAktif and aramaKullaniciId stay at zero
            // without being touched here.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // New empty record and list, so a new instance starts with zero rows.
            EbysPersonelGrupBilgisi = new EbysPersonelGrupBean();
            Liste = new List<EbysPersonelGrupBean>();
            // The service request starts empty and must be filled by the caller.
            ServisKontrol = new ServisIstek();
        }
    }
}
