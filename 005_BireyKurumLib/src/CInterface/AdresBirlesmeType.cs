/*
 * Carries one address-related request and its response. The caller fills the search fields. The
 * called code returns IslemSonuc, IslemSonucAciklama and rows in Data. Each search filter comes in
 * two forms: a single long id, where 0 is the default, and a string field for several selections,
 * where "" is the default. The consumer decides which form it reads.
 */
using Numarataj.Lib.CLib;
using System.Data;
using BelmeRo.Lib.CIstek;

namespace BireyKurum.Lib.CInterface
{
    /// <summary>
    /// Runtime serialization writes every public field with the object, including Data and the
    /// three nested objects.
    /// </summary>
    [System.Serializable]
    public class AdresBirlesmeType
    {
        // arama parametreleri
        public long yeniId = 0;
        public long eskiId = 0;
        public long aramaKodu = 0;
        public long aramaKpsKodu = 0;
        public int BeyanTipi = 0;
        public int tur = 0;
        public string aramaAdi = "";
        public long aramaBinaId = 0;
        public string aramaMahalleIdler = ""; // Secili mahalleler
        public long aramaMahalleId = 0; //Arama Mahalle Kodu
        public long aramaIlId = 0; //Arama İl Kodu
        public long aramaIlceId = 0; //Arama İlçe Kodu
        public long aramaBucakId = 0; //Arama Bucak Kodu
        public string aramaBucakIdler = ""; // Secili bucaklar
        public string aramaIlceIdler = ""; // Secili ilçeler
        public long aramaCsbmId = 0; //Arama Csbm Kodu
        public long aramaKoyId = 0; //Arama Köy  Kodu
        public string aramaKoyIdler = ""; // Secili köyler
        public bool Emlakvarmi = false;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        /// <summary>
        /// Null means no date was given; the field has no other default.
        /// </summary>
        public System.DateTime? IslemTarihi = null;

        public NumGenelParametreCL genelParametre = new NumGenelParametreCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public RaporNumCL raporDegisken = new RaporNumCL();

        public DataSet Data = new DataSet();

        /// <summary>
        /// Only Data and ServisKontrol are built again here. genelParametre and raporDegisken keep
        /// the objects created by their initializers.
        /// </summary>
        public AdresBirlesmeType()
        {
            Data = new DataSet();
            this.ServisKontrol = new ServisIstek();
        }
    }
}
