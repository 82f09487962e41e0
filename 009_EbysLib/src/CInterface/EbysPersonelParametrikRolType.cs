using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysPersonelParametrikRol Nesnesi
    ///</summary> 
    public class EbysPersonelParametrikRolType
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
        /// List< EbysPersonelParametrikRolBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysPersonelParametrikRolBean> Liste = new List<EbysPersonelParametrikRolBean>();
        /// <summary>
        /// List < EbysPersonelParametrikRolBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysPersonelParametrikRolBean EbysPersonelParametrikRolBilgisi = new EbysPersonelParametrikRolBean();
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
        public EbysPersonelParametrikRolType()
        {
            // These repeat the initializer defaults; aramaAktif and aramaKullaniciId are left at
            // zero by their initializers.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // New empty single record and result list, so a fresh instance carries no rows.
            EbysPersonelParametrikRolBilgisi = new EbysPersonelParametrikRolBean();
            Liste = new List<EbysPersonelParametrikRolBean>();
            // The service request starts empty. IslemSonuc starts false from its initializer until
            // the service sets it.
            ServisKontrol = new ServisIstek();
        }
    }
}
