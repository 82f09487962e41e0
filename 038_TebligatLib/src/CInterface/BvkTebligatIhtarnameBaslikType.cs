/*
 * Carrier for ihtarname header work. It holds arama-prefixed scalar fields plus BeyanId,
 * BvkTahakkukDetayId, MaxTebligatNo and TebligatTekrari, along with a result flag and its text. It
 * also holds a header record and list, a detail record and list, two DataSets, a query criteria
 * object, user, tax notice and general parameter objects, a BvkSicilCL and a nested BorcOkuType.
 * The only code is the constructor, which resets most fields.
 */
using System.Data;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using Tebligat.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    public class BvkTebligatIhtarnameBaslikType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// Auto-properties with initializers that the constructor does not touch, so a new instance
        /// reports false and an empty string until a caller sets them.
        /// </summary>
        public bool IslemSonuc { get; set; } = false;
        public string IslemSonucAciklama { get; set; } = "";
        public bool IlkKayitMi = false;
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaID = 0;
        public long BeyanId = 0;
        public long BvkTahakkukDetayId = 0;
        public long aramaYil = 0;
        public long aramaSicilNo = 0;
        public string aramaSonOdemeTarih = "";
        public string aramaTablo = "";
        public string aramaTahakkukDetayIdler = "";
        public long aramaGonderim = 0;
        public int aramaBelgeTipi = 0;
        public long aramaKullaniciID = 0;
        public long MaxTebligatNo = 0;
        public long TebligatTekrari = 0;
        public long butonId = 0L;

        public DataSet dsTebligatBaslikListesi = new DataSet();
        public BvkTebligatIhtarnameBaslikCL ihtarnameBaslik = new BvkTebligatIhtarnameBaslikCL();
        public List<BvkTebligatIhtarnameBaslikCL> Liste = new List<BvkTebligatIhtarnameBaslikCL>();

        public BvkTebligatIhtarnameDetayCL ihtarnameDetay = new BvkTebligatIhtarnameDetayCL();
        /// <summary>
        /// A second DataSet, separate from dsTebligatBaslikListesi; each instance gets its own, so
        /// filling one leaves the other unchanged.
        /// </summary>
        public DataSet Data = new DataSet();
        public TebligatBorcListesiSorguKriteri BorcListesiSorguKriteri = new TebligatBorcListesiSorguKriteri();
        public BvkTebligatKullaniciParametreCL KullaniciParametreCL = new BvkTebligatKullaniciParametreCL();
        public BvkTebligatVergiIhbarnamesiParametreCL VergiIhbarnamesiParametreCL = new BvkTebligatVergiIhbarnamesiParametreCL();
        public BvkTebligatGenelParametreCL GenelParametre = new BvkTebligatGenelParametreCL();

        public BvkSicilCL Sicil = new BvkSicilCL();
        public BorcOkuType DetayliAramaType = new BorcOkuType(); 
        /// <summary>
        /// Starts as an empty list and is not recreated by the constructor.
        /// </summary>
        public List<BvkTebligatIhtarnameDetayCL> DetayList = new List<BvkTebligatIhtarnameDetayCL>();
        /// <summary>
        /// Runs after the field initializers and sets the same defaults again, so the result
        /// matches either way. ihtarnameDetay, Data, dsTebligatBaslikListesi,
        /// VergiIhbarnamesiParametreCL, GenelParametre, DetayList and aramaGonderim are left to
        /// their initializers.
        /// </summary>
        public BvkTebligatIhtarnameBaslikType()
        {
            IlkKayitMi = false;
            aramaTuru = 0;
            aramaKodu = 0L;
            aramaAdi = "";
            aramaID = 0L;
            BeyanId = 0L;
            BvkTahakkukDetayId = 0L;
            aramaYil = 0L;
            aramaSicilNo = 0L;
            aramaTablo = "";
            aramaTahakkukDetayIdler = "";
            butonId = 0L;
            aramaSonOdemeTarih = "";
            aramaBelgeTipi = 0;
            aramaKullaniciID = 0L;
            MaxTebligatNo = 0L;
            TebligatTekrari = 0L;

            ihtarnameBaslik = new BvkTebligatIhtarnameBaslikCL();
            Liste = new List<BvkTebligatIhtarnameBaslikCL>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            BorcListesiSorguKriteri = new TebligatBorcListesiSorguKriteri();
            KullaniciParametreCL = new BvkTebligatKullaniciParametreCL();
            Sicil = new BvkSicilCL();
            DetayliAramaType = new BorcOkuType();
        }
    }
}
