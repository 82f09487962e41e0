using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysPersonelRol Nesnesi
    ///</summary> 
    public class EbysPersonelRolType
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
        /// List< EbysPersonelRolBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysPersonelRolBean> Liste = new List<EbysPersonelRolBean>();
        /// <summary>
        /// List < EbysPersonelRolBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysPersonelRolBean EbysPersonelRolBilgisi = new EbysPersonelRolBean();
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
        public EbysPersonelRolType()
        {
            // These match the field initializers; aramaAktif and aramaKullaniciId are not touched
            // here and stay zero.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // The bean and the list are recreated empty, so Liste can be iterated without a null
            // check on a new instance.
            EbysPersonelRolBilgisi = new EbysPersonelRolBean();
            Liste = new List<EbysPersonelRolBean>();
            // The service request is a new empty object; the caller fills it before sending.
            ServisKontrol = new ServisIstek();
        }
    }
}
