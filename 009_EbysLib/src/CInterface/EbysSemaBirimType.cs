using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysSemaBirim Nesnesi
    ///</summary> 
    public class EbysSemaBirimType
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
        /// List< EbysSemaBirimBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysSemaBirimBean> Liste = new List<EbysSemaBirimBean>();
        /// <summary>
        /// List < EbysSemaBirimBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysSemaBirimBean EbysSemaBirimBilgisi = new EbysSemaBirimBean();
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
        public EbysSemaBirimType()
        {
            // Only three filters are reset; aramaKullaniciId keeps zero from its initializer.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // New empty record and list; Liste is never null on a new instance.
            EbysSemaBirimBilgisi = new EbysSemaBirimBean();
            Liste = new List<EbysSemaBirimBean>();
            // The service request starts empty. grid and gridListe keep the data sets made by
            // their initializers.
            ServisKontrol = new ServisIstek();
        }
    }
}
