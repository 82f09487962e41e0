using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysPersonelSdpYetki Nesnesi
    ///</summary> 
    public class EbysPersonelSdpYetkiType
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
        /// string Tipli ArananAdi Değişkeni
        /// </summary>	                    
        public string aramaAdi = "";
        /// <summary>
        /// string Tipli ArananTamKodu Değişkeni
        /// </summary>	                    
        public string aramaTamKodu = "";
        /// <summary>
        /// long Tipli ArananPersonelId Değişkeni
        /// </summary>	 
        public long aramaPersonelId = 0;
        /// <summary>
        /// long Tipli ArananKullaniciId Değişkeni
        /// </summary>	
        public long aramaKullaniciId = 0;
        /// <summary>
        /// bool Tipli IslemSonuc Değişkeni
        /// </summary>
        public bool IslemSonuc = false;
        /// <summary>
        /// string Tipli IslemMesaji Değişkeni
        /// </summary>		
        public string IslemSonucAciklama = "";
        /// <summary>
        /// List< EbysPersonelSdpYetkiBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysPersonelSdpYetkiBean> Liste = new List<EbysPersonelSdpYetkiBean>();
        /// <summary>
        /// List < EbysPersonelSdpYetkiBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysPersonelSdpYetkiBean EbysPersonelSdpYetkiBilgisi = new EbysPersonelSdpYetkiBean();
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
        public EbysPersonelSdpYetkiType()
        {
            // aramaTamKodu is a string filter that starts empty, unlike the numeric aramaKodu.
            // aramaKullaniciId is not reset here and stays zero.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaTamKodu = "";
            aramaPersonelId = 0;
            // New empty bean and list; Liste starts with a count of zero.
            EbysPersonelSdpYetkiBilgisi = new EbysPersonelSdpYetkiBean();
            Liste = new List<EbysPersonelSdpYetkiBean>();
            // The service request starts empty; the caller fills it before sending.
            ServisKontrol = new ServisIstek();
        }
    }
}
