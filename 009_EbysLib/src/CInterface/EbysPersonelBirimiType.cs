using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysPersonelBirimi Nesnesi
    ///</summary> 
    public class EbysPersonelBirimiType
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
        /// List< EbysPersonelBirimiBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysPersonelBirimiBean> Liste = new List<EbysPersonelBirimiBean>();
        /// <summary>
        /// List < EbysPersonelBirimiBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysPersonelBirimiBean EbysPersonelBirimiBilgisi = new EbysPersonelBirimiBean();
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
        public EbysPersonelBirimiType()
        {
            // Only aramaTuru, aramaKodu and aramaAdi are reset; aramaAktif and aramaKullaniciId
            // keep their initializer value of zero.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // New empty record and list; Liste is never null on a fresh instance.
            EbysPersonelBirimiBilgisi = new EbysPersonelBirimiBean();
            Liste = new List<EbysPersonelBirimiBean>();
            // The service request starts empty. The data sets keep the ones built by their
            // initializers.
            ServisKontrol = new ServisIstek();
        }
    }
}
