/*
 * Carries the state of a tecil tahakkuk operation between layers. It holds identifiers of the
 * sicil, beyan and tecil header, faiz, katsayi and taksit inputs, and the loaded Sicil, Beyan and
 * TecilBaslik records. It also holds TecilDetayList, IptalDetayList, TecilYeniTaksitList and
 * TecilTeminatList, and the outcome in IslemSonuc and IslemSonucAciklama. All fields are public
 * and mutable, so each step that receives the instance reads and writes the same state.
 */
using System;
using System.Collections.Generic;
using BireyKurum.Lib.CLib;
using Tecil.Lib.CLib;
using BelmeRo.Lib.CIstek;
using System.Data;
using Kent.Common;
using SabitTanitimlar.Lib.CLib;

namespace Tecil.Lib.CInterface
{
    public class TecilTahakkukType
    {
        /// <summary>
        /// EMobilDilekceId is the only auto-property; it starts at zero because the constructor
        /// does not touch it.
        /// </summary>
        public long EMobilDilekceId { get; set; }

        public long SicilId = 0;
        public long SicilKodu = 0;
        public long AboneKodu = 0;
        public int TecilTipi = 0;
        public long SonIslemNo = 0;
        public long IslemNo = 0;
        public long BeyanId = 0;
        public int BolumTipi = 0;
        public long TecilBaslikId = 0;
        public long BolgeId = 0;
        public decimal TecilFaizOrani = 0;
        public decimal TecilTaksitKatsayisi = 0;
        public int TecilTaksitSayisi = 0;
        /// <summary>
        /// TahakkukDetayIdler holds ids as one string that starts empty; this class sets no format
        /// for it.
        /// </summary>
        public string TahakkukDetayIdler = "";
        public string IslemSonucAciklama = "";
        public bool IslemSonuc = false;
        public string KullanciAdı = "";
        public bool AktifTecilKontrolu = false;
        /// <summary>
        /// TecilFaizTarihi and IslemTarihi are non-nullable and nothing here assigns them, so they
        /// stay at DateTime.MinValue until a caller does.
        /// </summary>
        public DateTime TecilFaizTarihi;
        public DateTime IslemTarihi;
        public int Yil = 0;
        public int Ay = 0;
        public decimal KatSayi = 0;
        public bool PesinOdemeyeCevirmeIslemiMi = false;
        public long PesinOdemeYapilanTecilBaslikId = 0;
        public int OncekiOdenmemisYapilanma = 0;

        public BvkSicilCL Sicil = new BvkSicilCL();
        public BvkBeyanCL Beyan = new BvkBeyanCL();
        public DataSet GridListe = new DataSet();
        public TecilGenelParametreCL TecilGenelParametre = new TecilGenelParametreCL();
        public BvkTahakkukTecilBaslikCL TecilBaslik = new BvkTahakkukTecilBaslikCL();
        public List<BvkTahakkukTecilDetayCL> TecilDetayList = new List<BvkTahakkukTecilDetayCL>();
        public List<BvkTahakkukIptalDetayCL> IptalDetayList = new List<BvkTahakkukIptalDetayCL>();
        public List<TecilTahakkukYeniTaksitler> TecilYeniTaksitList = new List<TecilTahakkukYeniTaksitler>();
        public List<TecilTahakkukTeminatlar> TecilTeminatList = new List<TecilTahakkukTeminatlar>();
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// Resets most fields to the values their initializers already give. TecilTeminatList,
        /// TecilGenelParametre and the numeric ids other than BeyanId are not touched here and keep
        /// their initializer values.
        /// </summary>
        public TecilTahakkukType()
        {
            IslemSonuc = false;
            AktifTecilKontrolu = false;
            PesinOdemeyeCevirmeIslemiMi = false;
            IslemSonucAciklama = "";
            TahakkukDetayIdler = "";
            Sicil = new BvkSicilCL();
            Beyan = new BvkBeyanCL();
            Yil = 0;
            Ay = 0;
            KatSayi = 0;
            BeyanId = 0;
            OncekiOdenmemisYapilanma = 0;
            GridListe = new DataSet();
            TecilBaslik = new BvkTahakkukTecilBaslikCL();
            TecilDetayList = new List<BvkTahakkukTecilDetayCL>();
            IptalDetayList = new List<BvkTahakkukIptalDetayCL>();
            TecilYeniTaksitList = new List<TecilTahakkukYeniTaksitler>();
            BolgeListe = new List<SbtBolgeCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
