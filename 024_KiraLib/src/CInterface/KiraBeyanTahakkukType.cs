/*
 * Carries one rent declaration round trip over WCF: lookup keys and counters, the flags of the
 * requested work, the loaded records and the outcome. Being [Serializable], it is serialized by
 * all of its fields, so adding, renaming or removing a field changes the message shape on both
 * ends. Deserialization runs no field initializers, so the defaults below hold only for objects a
 * caller builds with new; a received object carries whatever the sender had, null included.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using Kira.Lib.CLib;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Rent declaration and its accruals: apart from MesaiTarihi, every operation takes the whole
    /// type and returns one of the same type, with the results in IslemSonuc, IslemSonucAciklama,
    /// the records and GridListe.
    /// </summary>
    [Serializable]
    public class KiraBeyanTahakkukType
    {
        public string sSatmaIsleminiYapanKullanici = "";
        public long BolgeId = 0;
        public long SicilId = 0;
        public long SicilKodu = 0;
        public long AdresNo = 0;
        public long MenkulKodu = 0;
        public long BagimsizBolumId = 0;
        public long BeyanSira = 0;
        public long SonBeyanSira = 0;
        public long SicilBeyanSira = 0;
        public long SicilDosyaNo = 0;
        public int BeyanSekli = 0;
        public int BeyanTipi = 0;
        public string pBeyanTipleri = "";
        public long BeyanId = 0;
        public long VergiKalemiId = 0;
        public long VergiKalemiKodu = 0;
        /// <summary>
        /// Nullable, so an absent accrual date is null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? TahakkukTarihi = null;
        public long FiyatGrubuId = 0;
        public int Yili = 0;
        public int Donemi = 0;
        public long HesapKiraId = 0;
        public long TahakkukDetayId = 0;
        public int ModulKodu = 0;
        public bool MenkulDolumu = false;
        public bool TahakkukDetayKayitEdilsinmi = false;
        /// <summary>
        /// Starts false, so a reply whose handler never sets it reads as a failure.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public KiraGenelParametreCL KiraGenelParametre = new KiraGenelParametreCL();
        public BvkSicilCL Sicil = new BvkSicilCL();
        public NumBagimsizBolumCL BagimsizBolum = new NumBagimsizBolumCL();
        public BvkBeyanCL Beyan = new BvkBeyanCL();
        public BvkBeyanDetayKiraCL Kira = new BvkBeyanDetayKiraCL();
        public BvkBeyanHesapKiraCL HesapKira = new BvkBeyanHesapKiraCL();
        public KiraMenkulTanimiCL KiraMenkulTanimi = new KiraMenkulTanimiCL();
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        public SbtVergiKalemiFiyatlariCL VergiKalemiFiyatlari = new SbtVergiKalemiFiyatlariCL();
        public List<BvkTahakkukDetayCL> TahakkukDetayList = new List<BvkTahakkukDetayCL>();
        public RaporFormatType RaporFormatType = new RaporFormatType();
        /// <summary>
        /// A DataSet is written as XML together with its schema when serialized, so every table put
        /// here adds directly to the size of each message in both directions.
        /// </summary>
        public DataSet GridListe = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
    }
}
