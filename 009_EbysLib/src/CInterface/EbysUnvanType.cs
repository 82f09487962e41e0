using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysUnvan Nesnesi
    ///</summary> 
    public class EbysUnvanType
    {
        /// <summary>
        /// int Tipli ArananTuru Değişkeni
        /// </summary>	
        public int aramaTuru = 0;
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
        /// bool Tipli IslemSonuc Değişkeni
        /// </summary>
        public bool IslemSonuc = false;
        /// <summary>
        /// string Tipli IslemMesaji Değişkeni
        /// </summary>		
        public string IslemSonucAciklama = "";
        /// <summary>
        /// List< EbysUnvanBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysUnvanBean> Liste = new List<EbysUnvanBean>();
        /// <summary>
        /// List < EbysUnvanBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysUnvanBean EbysUnvanBilgisi = new EbysUnvanBean();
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
        /// DateTime Tipli aramaLogTarih1 Değişkeni
        /// </summary>
        public System.DateTime? aramaLogTarih1 = null;
        /// <summary>
        /// DateTime Tipli aramaLogTarih2 Değişkeni
        /// </summary>
        public System.DateTime? aramaLogTarih2 = null;
        /// <summary>
        /// long Tipli aramalogID Değişkeni
        /// </summary>
        public long aramalogID = 0;
        /// <summary>
        /// long Tipli aramaLogKullaniciID Değişkeni
        /// </summary>
        public long aramaLogKullaniciID = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        public EbysUnvanType()
        {
            // The log date bounds stay null and the log ids stay zero, because only these filters
            // are reset here.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // The bean and list are replaced with new empty objects, so a fresh instance starts
            // with zero rows.
            EbysUnvanBilgisi = new EbysUnvanBean();
            Liste = new List<EbysUnvanBean>();
            // The service request is recreated empty; the caller fills it before use.
            ServisKontrol = new ServisIstek();
        }
    }
}
