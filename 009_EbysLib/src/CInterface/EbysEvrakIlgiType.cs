using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    ///<summary>
    /// Ebys Tablosu ==> EbysEvrakIlgi Nesnesi
    ///</summary> 
    public class EbysEvrakIlgiType
    {
        /// <summary>
        /// long Tipli ArananKodu Değişkeni
        /// </summary>	        
        public long aramaKodu = 0;
        /// <summary>
        /// string Tipli ArananAdi Değişkeni
        /// </summary>	                    
        public string aramaAdi = "";
        /// <summary>
        /// long Tipli ArananBirim Değişkeni
        /// </summary>
        public long aramaBirim = 0;
        /// <summary>
        /// long Tipli ArananYil Değişkeni
        /// </summary>
        public long aramaYil = 0;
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
        /// int Tipli ArananPersonelTuru Değişkeni
        /// </summary>
        public int aramaPersonelTuru = 0;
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
        /// List< EbysEvrakIlgiBean > Tipli Liste Değişkeni
        /// </summary>		
        public List<EbysEvrakIlgiBean> Liste = new List<EbysEvrakIlgiBean>();
        /// <summary>
        /// List < EbysEvrakIlgiBean > Tipli tekliste Değişkeni
        /// </summary>	
        public EbysEvrakIlgiBean EbysEvrakIlgiBilgisi = new EbysEvrakIlgiBean();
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
        public EbysEvrakIlgiType()
        {
            // Every filter on this type, including year, unit, staff and staff kind, is set back
            // to zero or empty here, which matches the field initializers.
            aramaTuru = 0;
            aramaBirim = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaYil = 0;
            aramaEvrakID = 0;
            aramaBirimID = 0;
            aramaPersonelID = 0;
            aramaPersonelTuru = 0;
            // New empty bean and list, so Liste is never null on a new instance and starts with a
            // count of zero.
            EbysEvrakIlgiBilgisi = new EbysEvrakIlgiBean();
            Liste = new List<EbysEvrakIlgiBean>();
            // The service request is a new object per instance. The result flag and message keep
            // their initializer values of false and empty.
            ServisKontrol = new ServisIstek();
        }
    }
}
