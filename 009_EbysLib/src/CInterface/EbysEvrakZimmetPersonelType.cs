using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysEvrakZimmetPersonel Nesnesi
    ///</summary> 
    public class EbysEvrakZimmetPersonelType
    {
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
        /// long Tipli ArananPersonelID Değişkeni
        /// </summary>
        public long aramaPersonelID = 0;
        /// <summary>
        /// long Tipli ArananVekaletAlanPersonelID Değişkeni
        /// </summary>
        public long aramaVekaletAlanPersonelID = 0;
        /// <summary>
        /// int Tipli aramaHavaleEdilenBirimiGetir Değişkeni
        /// </summary>
        public int aramaHavaleEdilenBirimiGetir = 0;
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
        /// List< EbysEvrakZimmetPersonelBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysEvrakZimmetPersonelBean> Liste = new List<EbysEvrakZimmetPersonelBean>();
        /// <summary>
        /// List < EbysEvrakZimmetPersonelBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysEvrakZimmetPersonelBean EbysEvrakZimmetPersonelBilgisi = new EbysEvrakZimmetPersonelBean();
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
        public EbysEvrakZimmetPersonelType()
        {
            // This resets every filter, including the proxy staff id and the
            // aramaHavaleEdilenBirimiGetir switch, to zero or empty. aramaKullaniciId is not reset
            // and keeps its initializer of zero.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaEvrakID = 0;
            aramaBirimID = 0;
            aramaPersonelID = 0;
            aramaVekaletAlanPersonelID = 0;
            aramaHavaleEdilenBirimiGetir = 0;
            // The single record and the list are replaced by new empty objects; nothing from the
            // initializers survives this body.
            EbysEvrakZimmetPersonelBilgisi = new EbysEvrakZimmetPersonelBean();
            Liste = new List<EbysEvrakZimmetPersonelBean>();
            // The service request starts empty. grid and gridListe are left as created by their
            // initializers.
            ServisKontrol = new ServisIstek();
        }
    }
}
