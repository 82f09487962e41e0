/*
 * Carries the inputs, working state and outcome of a declaration accrual request as one
 * serializable object, with scalar keys and flags first and nested records after them. The
 * constructor creates most nested records, both lists and the DataSet up front, so a caller can
 * set inner fields without creating parents first. A few reference properties and every nullable
 * date still start out null and must be assigned before use. The outcome comes back through
 * IslemSonuc, IslemSonucAciklama and UyariMesaji, which start as false and empty.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Data;
using BelmeRo.Lib.CIstek;
using Emlak.Lib.CLib;
using BireyKurum.Lib.CLib;
using BireyKurum.Lib;
using Numarataj.Lib;
using Numarataj.Lib.CLib;
using BireyKurum.Lib.CInterface;
using Emlak.Lib.CInterface;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
namespace Emlak.Lib.CInterface
{
    /// <summary>
    /// The attribute lets the runtime serializer write the whole object graph. With the binary
    /// serializer, each nested type reached from here must be serializable too, or serialization
    /// throws at run time.
    /// </summary>
    [Serializable]
    public class EmlakBeyanTahakkukType
    {
        public long BolgeId { get; set; }
        public long TurksatTasinmazBeyanId { get; set; }
        public long SicilKodu { get; set; }
        public long AdresNo { get; set; }
        public long BeyanSira { get; set; }
        public long SicilDosyaNo { get; set; }
        public long BagimsizBolumId { get; set; }
        public long SicilBeyanSira { get; set; }
        public long SonBeyanSira { get; set; }
        public int BeyanSekli { get; set; }
        public int BeyanTipi { get; set; }
        public long BeyanId { get; set; }
        public long EskliBeyanId { get; set; }
        public long EmlakHesapId { get; set; }
        public long MufiyetId { get; set; }
        public long TahakkukDetayId { get; set; }
        /// <summary>
        /// Despite its plural name, this is a single string, and nothing in this type splits or
        /// checks its contents.
        /// </summary>
        public string pBeyanTipleri { get; set; }
        public string sSatmaIsleminiYapanKullanici { get; set; }
        public long VergiKalemiId { get; set; }
        public string VergiKalemileri { get; set; }
        public long VergiKalemiKodu { get; set; }
        public int TahakkukTuru { get; set; }
        public int Tur { get; set; }
        public int Yili { get; set; }
        public int DegisimYili { get; set; }
        public int BslYili { get; set; }
        public int BtsYili { get; set; }
        public int BslTahakkukYili { get; set; }
        public int BtsTahakkukYili { get; set; }
        public bool IlkYilTahakkukVarmi { get; set; }
        public bool DigerBilgilerVarmi { get; set; }
        public bool TahakkukHesaplanacakmı { get; set; }
        public bool CezaTasınacakmı { get; set; }
        public decimal GecHesapAsgariBeyanTutari { get; set; }
        public decimal BosArsaAlani { get; set; }
        public int ModulKodu { get; set; }
        public bool TahakkukDetayKayitEdilsinmi { get; set; }
        public bool HesapYapılacakmi { get; set; }
        public long Kodu { get; set; }
        public long IntikalSicilKodu { get; set; }
        public bool emeklilikVarmi { get; set; }
        public bool IslemSonuc { get; set; }
        /// <summary>
        /// Stored as an int, so it can hold the -1 and 0 settings described in the constructor.
        /// </summary>
        public int BorcGelecekmi { get; set; }
        public string IslemSonucAciklama { get; set; }
        public string UyariMesaji { get; set; }
        /// <summary>
        /// These three dates are nullable and the constructor leaves them null, so readers must
        /// handle a missing value rather than expect a default date.
        /// </summary>
        public DateTime? KabulTarihi { get; set; }
        public DateTime? TahakkukTarihi { get; set; }
        public DateTime? IktisapTarihi { get; set; }

        /// <summary>
        /// Sicil and SatinKisi get separate BvkSicilCL instances in the constructor, so changing
        /// one never affects the other.
        /// </summary>
        public BvkSicilCL Sicil { get; set; }
        public BvkSicilCL SatinKisi { get; set; }
        public NumBagimsizBolumCL BagimsizBolum { get; set; }
        public NumBinaCL BinaBilgi { get; set; }
        public BvkBeyanCL Beyan { get; set; }
        public EmlakGenelParametreCL EmlakParametre { get; set; }
        public EmlakYetkiCL EmlakYetki { get; set; }
        public BvkBeyanDetayEmlakCL EmlakDetay { get; set; }
        public BvkBeyanHesapEmlakCL EmlakHesap { get; set; }
        /// <summary>
        /// InsaatSinifi, InsaatTuru, KullanimTuru and AraziTipi are not created by the constructor
        /// and stay null until a caller assigns them.
        /// </summary>
        public SbtInsaatSinifiCL InsaatSinifi { get; set; }
        public SbtInsaatTuruCL InsaatTuru { get; set; }
        public SbtKullanimTuruCL KullanimTuru { get; set; }
        public SbtAraziTipiCL AraziTipi { get; set; }
        /// <summary>
        /// This list sits beside the single EmlakHesap record, and the constructor starts it empty
        /// rather than null.
        /// </summary>
        public List<BvkBeyanHesapEmlakCL> EmlakHesapList { get; set; }
        public DataSet Data { get; set; }
        public SbtVergiKalemiCL VergiKalemi { get; set; }
        public BvkTakbisBilgileriCL TakbisBilgileri { get; set; }
        public List<BvkTahakkukDetayCL> TahakkukDetayList { get; set; }
        public List<EmlakMustereklerCL> EmlakMustereklerListe { get; set; }
        /// <summary>
        /// TasinmazBeyan and TasinmazBeyanEmlak are also left null by the constructor.
        /// </summary>
        public TasinmazBeyanCL TasinmazBeyan { get; set; }
        public TasinmazBeyanEmlakCL TasinmazBeyanEmlak { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        /// <summary>
        /// Numeric and bool properties already default to zero or false, so those assignments
        /// restate defaults. The strings would otherwise be null, and setting them empty lets
        /// callers compare or append without a null check.
        /// </summary>
        public EmlakBeyanTahakkukType()
        {
            ModulKodu = 0;
            TahakkukDetayKayitEdilsinmi = false;
            IslemSonuc = false;
            IslemSonucAciklama = "";
            UyariMesaji = "";
            // Bu Alan -1 ise beyan bilgilerinde kesme tarihi varsa onu,
            // yoksa TActinter'deki gunu kullanır. Salt Görüntüleme ve Konsolidasyon işlemlerinde bu alana 0 atanmalı.
            BorcGelecekmi = 0;
            // Each request object gets its own nested instances, so two EmlakBeyanTahakkukType
            // objects never share inner state.
            Sicil = new BvkSicilCL();
            SatinKisi = new BvkSicilCL();
            BagimsizBolum = new NumBagimsizBolumCL();
            BinaBilgi = new NumBinaCL();
            Beyan = new BvkBeyanCL();
            EmlakParametre = new EmlakGenelParametreCL();
            EmlakYetki = new EmlakYetkiCL();
            EmlakDetay = new BvkBeyanDetayEmlakCL();
            EmlakHesap = new BvkBeyanHesapEmlakCL();
            EmlakHesapList = new List<BvkBeyanHesapEmlakCL>();
            EmlakMustereklerListe = new List<EmlakMustereklerCL>();
            // The DataSet starts with no tables, so code reading Data must check Tables.Count
            // before indexing.
            Data = new DataSet();
            VergiKalemi = new SbtVergiKalemiCL();
            TakbisBilgileri = new BvkTakbisBilgileriCL();
            TahakkukDetayList = new List<BvkTahakkukDetayCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
