using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysSdp Nesnesi
    ///</summary> 
    public class EbysSdpType
    {
        /// <summary>
        /// int Tipli ArananTuru Değişkeni
        /// </summary>
        public int aramaTuru = 0;
        /// <summary>
        /// long Tipli ArananID Değişkeni
        /// </summary>	
        public long aramaID = 0;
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
        /// long Tipli ArananKullaniciId Değişkeni
        /// </summary>	
        public long aramaKullaniciId = 0;
        /// <summary>
        /// Bool Tipli IslemSonuc Değişkeni
        /// </summary>
        public bool IslemSonuc = false;
        /// <summary>
        /// string Tipli IslemMesaji Değişkeni
        /// </summary>		
        public string IslemSonucAciklama = "";
        /// <summary>
        /// List< EbysSdpBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysSdpBean> Liste = new List<EbysSdpBean>();
        /// <summary>
        /// List < EbysSdpBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysSdpBean EbysSdpBilgisi = new EbysSdpBean();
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
        public EbysSdpType()
        {
            // aramaID and aramaKodu are separate numeric filters that both start at zero, and
            // aramaTamKodu starts as an empty string. aramaKullaniciId is not reset here.
            aramaTuru = 0;
            aramaID = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaTamKodu = "";
            // The bean and list are recreated empty, so a fresh instance never holds rows.
            EbysSdpBilgisi = new EbysSdpBean();
            Liste = new List<EbysSdpBean>();
            // The service request starts empty and belongs to this instance only.
            ServisKontrol = new ServisIstek();
        }
    }
}
