using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysPersonel Nesnesi
    ///</summary> 
    public class EbysPersonelType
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
        /// int Tipli aramaResimGoster Değişkeni
        /// </summary>
        public int aramaResimGoster = 0;
        /// <summary>
        /// bool Tipli IslemSonuc Değişkeni
        /// </summary>
        public bool IslemSonuc = false;
        /// <summary>
        /// string Tipli IslemMesaji Değişkeni
        /// </summary>		
        public string IslemSonucAciklama = "";
        /// <summary>
        /// List< EbysPersonelBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysPersonelBean> Liste = new List<EbysPersonelBean>();
        /// <summary>
        /// List < EbysPersonelBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysPersonelBean EbysPersonelBilgisi = new EbysPersonelBean();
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
        public EbysPersonelType()
        {
            // aramaResimGoster starts at zero like the other filters. The log date bounds stay
            // null and the log ids stay zero from their initializers.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaResimGoster = 0;
            // The bean and list are replaced with new empty objects, so Liste has a count of zero
            // on a new instance.
            EbysPersonelBilgisi = new EbysPersonelBean();
            Liste = new List<EbysPersonelBean>();
            // The service request starts empty and belongs to this instance only.
            ServisKontrol = new ServisIstek();
        }
    }
}
