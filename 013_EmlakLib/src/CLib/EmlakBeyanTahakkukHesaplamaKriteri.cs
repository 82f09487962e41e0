/*
 * Carries the inputs and the outcome of one accrual calculation for a declaration. Identifiers, a
 * year range, rate factors, building attributes and restriction dates go in, and the result flag,
 * messages and result table come back on the same instance. The constructor gives the result
 * members and the late-calculation members non-null, zero or empty values, so a fresh instance can
 * be read before any calculation has run.
 */
namespace Emlak.Lib.CLib
{
    public class EmlakBeyanTahakkukHesaplamaKriteri
    {
        public long BeyanId { set; get; }
        public long BagimsizBolumId { get; set; }
        public long SicilKodu { get; set; }
        /// <summary>
        /// BslYili and BtsYili form a pair of year bounds, and nothing here checks that the first
        /// is not after the second.
        /// </summary>
        public int BslYili { get; set; }
        public int BtsYili { get; set; }
        public int Devir { get; set; }
        public int TahakkukTuru { get; set; }
        public string GecBeyanHesaplama { get; set; }
        /// <summary>
        /// Nullable, so a missing acquisition date stays distinct from a real one, unlike the
        /// numeric late-calculation members, which fall back to zero.
        /// </summary>
        public System.DateTime? GecHesapIktisapTarihi { get; set; }
        public int GecHesapBeyanTuru { get; set; }
        public decimal GecHesapArsaAlani { get; set; }
        public decimal GecHesapDistanDisaAlani { get; set; }
        public int GecHesapInsaatMaliyetBedeliTuru { get; set; }
        public long GecHesapBolgeId { get; set; }
        public long GecHesapNumBagimsizId { get; set; }
        public long VergiId { get; set; }
        public decimal  Carpan { get; set; }
        public int Bolen { get; set; }
        public long SbtInsaatTuruId { get; set; }
        public long SbtInsaatSinifiId { get; set; }
        public long SbtKullanimTuruId { get; set; }
        public long SbtAraziTipiId { get; set; }
        public int KaloroferVarmi { get; set; }
        public int AsansorVarmi { get; set; }
        public int HazineArazisiMi { get; set; }
        public int RayicdenmiArtacak { get; set; }
        public System.DateTime? KabulTarihi { get;  set; }
        public System.DateTime? BinaBitisTarihi { get; set; }
        public System.DateTime? KisitlilikBaslangicTarihi { get; set; }
        public System.DateTime? KisitlilikBitisTarihi { get; set; }
        public bool IlkYilTahakkukVarmi { get; set; }
        public BvkBeyanHesapEmlakCL beyanHesapyEmlakCL { get; set; }

        /// <summary>
        /// Output side of the object: the caller reads these after the calculation instead of
        /// catching a return value.
        /// </summary>
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public string UyariMesaji { get; set; }
        public System.Data.DataTable TableSonuc { set; get; }

        /// <summary>
        /// Every member not named here stays at its language default (zero, false or null), so
        /// Carpan, Bolen, the year bounds and the date fields carry no meaning until the caller
        /// sets them.
        /// </summary>
        public EmlakBeyanTahakkukHesaplamaKriteri()
        {
            this.IslemSonuc = false;
            this.IslemSonucAciklama = "";
            this.UyariMesaji = "";
            this.TableSonuc = new System.Data.DataTable();
            this.beyanHesapyEmlakCL = new BvkBeyanHesapEmlakCL();
            this.GecBeyanHesaplama = "";
            this.GecHesapBeyanTuru = 0;
            this.GecHesapArsaAlani = 0;
            this.GecHesapIktisapTarihi = null;
            this.GecHesapInsaatMaliyetBedeliTuru = 0;
            this.GecHesapBolgeId = 0;
            this.GecHesapNumBagimsizId = 0;
        }
    }
}
