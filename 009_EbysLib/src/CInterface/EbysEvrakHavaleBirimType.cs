using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysEvrakHavaleBirim Nesnesi
    ///</summary> 
    public class EbysEvrakHavaleBirimType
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
        /// long Tipli ArananEvrakID Değişkeni
        /// </summary>	                    
        public long aramaEvrakID = 0;
        /// <summary>
        /// long Tipli ArananBirimID Değişkeni
        /// </summary>	                    
        public long aramaBirimID = 0;
        /// <summary>
        /// long Tipli ArananGidenBelgeTurID Değişkeni
        /// </summary>	                    
        public long aramaGidenBelgeTur = 0;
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
        /// List< EbysEvrakHavaleBirimBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysEvrakHavaleBirimBean> Liste = new List<EbysEvrakHavaleBirimBean>();
        /// <summary>
        /// List < EbysEvrakHavaleBirimBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysEvrakHavaleBirimBean EbysEvrakHavaleBirimBilgisi = new EbysEvrakHavaleBirimBean();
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
        public EbysEvrakHavaleBirimType()
        {
            // The field initializers have already set these same values before this body runs, so
            // these lines change nothing. They only make the defaults of a fresh instance
            // explicit.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaEvrakID = 0;
            aramaBirimID = 0;
            aramaGidenBelgeTur = 0;
            // This replaces the bean and list made by the initializers with new empty instances,
            // so any caller starts with an empty list and a blank single record.
            EbysEvrakHavaleBirimBilgisi = new EbysEvrakHavaleBirimBean();
            Liste = new List<EbysEvrakHavaleBirimBean>();
            // The service request is created fresh per instance and must be filled by the caller.
            // The filters aramaAktif and aramaKullaniciId, the result flag and both data sets are
            // not reset here and keep their initializer values.
            ServisKontrol = new ServisIstek();
        }
    }
}
