using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysEvrakHavaleKurum Nesnesi
    ///</summary> 
    public class EbysEvrakHavaleKurumType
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
        /// List< EbysEvrakHavaleKurumBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysEvrakHavaleKurumBean> Liste = new List<EbysEvrakHavaleKurumBean>();
        /// <summary>
        /// List < EbysEvrakHavaleKurumBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysEvrakHavaleKurumBean EbysEvrakHavaleKurumBilgisi = new EbysEvrakHavaleKurumBean();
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
        public EbysEvrakHavaleKurumType()
        {
            // These repeat the field initializer values. Zero and empty string are the starting
            // state of every filter here, aramaGidenBelgeTur has no counterpart in this type, and
            // aramaAktif and aramaKullaniciId are not reset in this body.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaEvrakID = 0;
            aramaBirimID = 0;
            // The single record and the result list start as new empty objects, never null, so a
            // reader can iterate Liste without a null check on a fresh instance.
            EbysEvrakHavaleKurumBilgisi = new EbysEvrakHavaleKurumBean();
            Liste = new List<EbysEvrakHavaleKurumBean>();
            // The caller's service request starts empty and is a separate object for each
            // instance. The grid and gridListe data sets keep the ones made by their initializers.
            ServisKontrol = new ServisIstek();
        }
    }
}
