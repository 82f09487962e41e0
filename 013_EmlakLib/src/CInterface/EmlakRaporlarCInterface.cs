/*
 * Defines five serializable request objects for report and listing calls. Each pairs filter
 * values, many of them as Bsl/Bts pairs, with a RaporTipi selector, a DataSet for output and a
 * ServisIstek. All of them except MuafiyetRaporType also carry IslemSonuc and IslemSonucAciklama.
 * The constructors set different date defaults: GenelBeyanListesiType uses today, AnalizType uses
 * DateTime.MinValue for four dates, and EmlakTahakkukListesiSorguKriteri leaves its dates null.
 * Readers must therefore not assume a common default.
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
using SabitTanitimlar.Lib.CLib;

namespace Emlak.Lib.CInterface
{
    [Serializable]
    public class EmlakTahakkukListesiSorguKriteri
    {
        /// <summary>
        /// The sicil filter comes both as a Bsl/Bts pair and as a single SicilKodu. All three
        /// default to 0, and nothing in this type ties them together.
        /// </summary>
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public long SicilKodu { get; set; }
        public long IslemYili { get; set; }
        /// <summary>
        /// All ten date filters are nullable and the constructor leaves them null, so an unset date
        /// can be told apart from any real date.
        /// </summary>
        public DateTime? BslTahakkukTarihi { get; set; }
        public DateTime? BtsTahakkukTarihi { get; set; }
        public DateTime? BslVadeTarihi { get; set; }
        public DateTime? BtsVadeTarihi { get; set; }
        public DateTime? BslIptalTarihi { get; set; }
        public DateTime? BtsIptalTarihi { get; set; }
        public DateTime? BslTahsilatTarihi { get; set; }
        public DateTime? BtsTahsilatTarihi { get; set; }
        public DateTime? BslKabulTarihi { get; set; }
        public DateTime? BtsKabulTarihi { get; set; }
        public long BslVergiKalemi { get; set; }
        public long BtsVergiKalemi { get; set; }
        /// <summary>
        /// The budget codes and the group, section, declaration and payment selectors are strings
        /// with no empty default, so they stay null unless set.
        /// </summary>
        public string BslButceKodu { get; set; }
        public string BtsButceKodu { get; set; }
        public string VergiGrubu { get; set; }
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }
        public string OdemeSekli { get; set; }
        public int IslemTipi { get; set; }
        public int RaporTipi { get; set; }
        public int OnayDurumu { get; set; }
        public int IptalDurumu { get; set; }
        public int BeyanDurumu { get; set; }
        public int RadioBeyanTipi { get; set; }
        public int BslBeyanSira { get; set; }
        public int BtsBeyanSira { get; set; }
        /// <summary>
        /// In each of the Bina, Arsa and Arazi groups, the count, value and amount fields are
        /// strings, while the two area fields are decimals. Any numeric comparison on the string
        /// fields needs parsing by whoever reads them.
        /// </summary>
        public string BinaAdet { get; set; }
        public decimal BinaArsaAlani { get; set; }
        public decimal BinaBinaArsaAlani { get; set; }
        public string BinaRayicBedel { get; set; }
        public string BinaVergiMatrahi { get; set; }
        public string BinaAsgariBeyanTutari { get; set; }
        public string ArsaAdet { get; set; }
        public decimal ArsaArsaAlani { get; set; }
        public decimal ArsaBinaArsaAlani { get; set; }
        public string ArsaRayicBedel { get; set; }
        public string ArsaVergiMatrahi { get; set; }
        public string ArsaAsgariBeyanTutari { get; set; }
        public string AraziAdet { get; set; }
        public decimal AraziArsaAlani { get; set; }
        public decimal AraziBinaArsaAlani { get; set; }
        public string AraziRayicBedel { get; set; }
        public string AraziVergiMatrahi { get; set; }
        public string AraziAsgariBeyanTutari { get; set; }
        /// <summary>
        /// The ServisIstek here is named Istek, not ServisKontrol as in the other four types.
        /// </summary>
        public ServisIstek Istek = new ServisIstek();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        /// <summary>
        /// Sicil is created only by its field initializer, and the constructor does not replace it.
        /// </summary>
        public BvkSicilCL Sicil = new BvkSicilCL();
        public DataSet Data = new DataSet();
        /// <summary>
        /// The field initializers have already created Data and Istek, so the constructor discards
        /// those and builds new ones. The net state is the same.
        /// </summary>
        public EmlakTahakkukListesiSorguKriteri()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            Istek = new ServisIstek();
        }
    }
    [Serializable]
    public class GenelBeyanListesiType
    {
        /// <summary>
        /// Each Bsl/Bts pair here starts at 0, or at an empty string for the parcel pair.
        /// </summary>
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public long IslemYili { get; set; }
        public long BslBeyanSira { get; set; }
        public long BtsBeyanSira { get; set; }
        public long BslAda { get; set; }
        public long BtsAda { get; set; }
        /// <summary>
        /// The parcel bounds are strings, like aramaParsel in EmlakCsbmAdaParselType.
        /// </summary>
        public string BslParsel { get; set; }
        public string BtsParsel { get; set; }
        public long KullanimAlaniKodu { get; set; }
        public long InsaatTuruKodu { get; set; }
        public long InsaatSinifiKodu { get; set; }
        public long AraziTipiKodu { get; set; }
        public long MahalleId { get; set; }
        public long SokakId { get; set; }
        public long BslMuafiyetKodu { get; set; }
        public long BtsMuafiyetKodu { get; set; }
        public long BeyanAdetAltLimit { get; set; }
        public int MukellefTipi { get; set; }
        public int BeyanTipi { get; set; }
        public int SiralamaTipi { get; set; }
        public int RaporTipi { get; set; }   // 1-Rapor 2-Excel
        public int BeyanDurumu { get; set; }
        public int IslemTipi { get; set; }
        public string Pafta { get; set; }
        public DateTime? BslKabulTarihi { get; set; }
        public DateTime? BtsKabulTarihi { get; set; }
        public DateTime? BslBeyanTarihi { get; set; }
        public DateTime? BtsBeyanTarihi { get; set; }
        /// <summary>
        /// This flag defaults to false, and DonusAdi below starts empty.
        /// </summary>
        public bool ArsaBedeliSifirOlanlarMi { get; set; }
        public string DonusAdi { get; set; }
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        /// <summary>
        /// FaaliyetTuruListe and BolgeListe are created only by their initializers and start as
        /// empty lists.
        /// </summary>
        public List<SbtFaaliyetTuruCL> FaaliyetTuruListe = new List<SbtFaaliyetTuruCL>();
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
        public GenelBeyanListesiType()
        {
            // Görünüm Alanları
            BslSicilKodu = 0;
            BtsSicilKodu = 0;
            IslemYili = 0;
            BslBeyanSira = 0;
            BtsBeyanSira = 0;
            BslAda = 0;
            BtsAda = 0;
            BslParsel = "";
            BtsParsel = "";
            KullanimAlaniKodu = 0;
            InsaatTuruKodu = 0;
            InsaatSinifiKodu = 0;
            AraziTipiKodu = 0;
            MahalleId = 0;
            SokakId = 0;
            BslMuafiyetKodu = 0;
            BtsMuafiyetKodu = 0;
            BeyanAdetAltLimit = 0;
            MukellefTipi = 0;
            BeyanTipi = 0;
            SiralamaTipi = 0;
            RaporTipi = 0;   // 1-Rapor 2-Excel
            BeyanDurumu = 0;
            IslemTipi = 0;
            Pafta = "";
            // These four bounds take DateTime.Now.Date, the local date at midnight when the object
            // is built. An untouched request therefore filters on the construction day, and an
            // object built before midnight but used after it still carries the earlier day.
            BslKabulTarihi = DateTime.Now.Date;
            BtsKabulTarihi = DateTime.Now.Date;
            BslBeyanTarihi = DateTime.Now.Date;
            BtsBeyanTarihi = DateTime.Now.Date;
            ArsaBedeliSifirOlanlarMi = false;
            DonusAdi = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
    [Serializable]
    public class AnalizType
    {
        public long BolgeId { get; set; }
        public long Yili { get; set; }
        public string Mahalleler { get; set; }
        public int RaporTipi { get; set; }
        public string Beyanlar { get; set; }
        public int BeyanDurumu { get; set; }
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        /// <summary>
        /// BslVezne and BtsVezne form a numeric pair, next to the single AramaVezneKodu search
        /// value and the DonusVezneAdi text.
        /// </summary>
        public long BslVezne { get; set; }
        public long BtsVezne { get; set; }
        public DateTime? BslTahakkukTarihi { get; set; }
        public DateTime? BtsTahakkukTarihi { get; set; }
        public DateTime? BslTahsilatTarihi { get; set; }
        public DateTime? BtsTahsilatTarihi { get; set; }
        public DateTime? BslKabulTarihi { get; set; }
        public DateTime? BtsKabulTarihi { get; set; }
        public long AramaVezneKodu { get; set; }
        public string DonusVezneAdi { get; set; }
        /// <summary>
        /// Holds SQL text as a plain string, starting empty.
        /// </summary>
        public string SanalTabloSql { get; set; }
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public BvkSicilCL Sicil = new BvkSicilCL();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
        public AnalizType()
        {
            Yili = 0;
            Mahalleler = "";
            BeyanDurumu = 0;
            RaporTipi = 0;   // 1- Aylık Rapor 2- Kümülatif Rapor
            Beyanlar = "";
            BslSicilKodu = 0;
            BtsSicilKodu = 0;
            BslVezne = 0;
            BtsVezne = 0;
            // new DateTime() is DateTime.MinValue, not null, so HasValue is true for these four
            // bounds on a fresh object. The two Kabul dates are never assigned and stay null.
            BslTahakkukTarihi = new DateTime();
            BtsTahakkukTarihi = new DateTime();
            BslTahsilatTarihi = new DateTime();
            BtsTahsilatTarihi = new DateTime();
            AramaVezneKodu = 0;
            DonusVezneAdi = "";
            SanalTabloSql = "";
            Sicil = new BvkSicilCL();
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
    [Serializable]
    public class MuafiyetRaporType
    {
        public long BslYili { get; set; }
        public long BtsYili { get; set; }
        /// <summary>
        /// The selection is a single string kept beside the Muafiyetler list. The constructor sets
        /// the string empty and creates the list empty.
        /// </summary>
        public string SeciliMuafiyetler { get; set; }
        public int RaporTipi { get; set; }//-- ('1-Muafiyet Sebep Bazında Rapor','2-Muafiyet Sebep Bazında Excell','3-Mahalle Bazında Rapor','6-Mahalle Bazında Excell') --
        /// <summary>
        /// BeyanDurumu is not assigned and keeps 0. This type has no IslemSonuc pair.
        /// </summary>
        public int BeyanDurumu { get; set; }
        public List<SbtMuafiyetCL> Muafiyetler { get; set; }
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
        public MuafiyetRaporType()
        {
            BslYili = 0;
            BtsYili = 0;
            SeciliMuafiyetler = "";
            RaporTipi = 0;
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
            Muafiyetler = new List<SbtMuafiyetCL>();
        }
    }
    [Serializable]
    public class DosyaNoListesiEType
    {
        /// <summary>
        /// ServisKontrol is a property here, while the other four types in this group declare it as
        /// a field.
        /// </summary>
        public ServisIstek ServisKontrol { get; set; }
        public long BolgeId { get; set; }
        public long BslDosyaNo { get; set; }
        public long BtsDosyaNo { get; set; }
        /// <summary>
        /// MaxDosyaNo and the Bsl/Bts pair are not set by the constructor and stay 0.
        /// </summary>
        public long MaxDosyaNo { get; set; }
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }
        public int RaporTipi { get; set; }
        /// <summary>
        /// An int flag that the constructor resets to 0 explicitly.
        /// </summary>
        public int IslemIceridenMi { get; set; }
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        public DataSet Data = new DataSet();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public DosyaNoListesiEType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            IslemIceridenMi = 0;
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
