using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysKurum Nesnesi
    ///</summary> 
    public class EbysKurumType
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
        /// long Tipli ArananEvrakId Değişkeni
        /// </summary>	                    
        public long aramaEvrakID = 0;
        /// <summary>
        /// string Tipli ArananAdi Değişkeni
        /// </summary>	                    
        public string aramaAdi = "";
        /// <summary>
        /// string Tipli ArananKepAdres Değişkeni
        /// </summary>	
        public string aramaKepAdres = "";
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
        /// List< EbysKurumBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysKurumBean> Liste = new List<EbysKurumBean>();
        /// <summary>
        /// List < EbysKurumBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysKurumBean EbysKurumBilgisi = new EbysKurumBean();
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
        /// string Tipli user Değişkeni
        /// </summary>
        public string user = "";
        /// <summary>
        /// string Tipli pass Değişkeni
        /// </summary>
        public string pass = "";

        /// <summary>
        /// DateTime Tipli aramaLogTarih1 Değişkeni
        /// </summary>
        public System.DateTime? aramaLogTarih1 = null;
        /// <summary>
        /// DateTime Tipli aramaLogTarih2 Değişkeni
        /// </summary>
        public System.DateTime? aramaLogTarih2 = null;
        /// <summary>
        /// long Tipli aramalogTur Değişkeni
        /// </summary>
        public long aramalogTur = 0;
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
        public EbysKurumType()
        {
            // user and pass start empty on every new instance. Only these and the search filters
            // below are reset; the log filters are not.
            user = "";
            pass = "";
            aramaTuru = 0;
            aramaKodu = 0;
            aramaEvrakID = 0;
            aramaAdi = "";
            // The KEP address filter starts as an empty string, the same as the initializer.
            aramaKepAdres = "";
            // aramaAktif starts at zero here. The nullable log date bounds aramaLogTarih1 and
            // aramaLogTarih2 stay null, meaning no bound until a caller sets them.
            aramaAktif = 0;
            // New empty record and list, so Liste is never null on a fresh instance.
            EbysKurumBilgisi = new EbysKurumBean();
            Liste = new List<EbysKurumBean>();
            // The service request is recreated empty; the caller fills it before use.
            ServisKontrol = new ServisIstek();
        }
    }
}
