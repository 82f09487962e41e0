/*
 * Holds the inputs and results of a beyan tahakkuk request as public, mutable fields. It carries
 * numeric identifiers and codes, prices and integer flags, and two result fields, IslemSonuc and
 * IslemSonucAciklama. It also holds one ready-made object for each beyan detail kind, plus lists,
 * two DataSets and a ServisIstek. The type has no behaviour of its own, so whatever code uses it
 * decides which fields are read and which are filled.
 */
using System;
using System.Collections.Generic;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using System.Data;
using GenThk.Lib.CLib;
using BelmeRo.Lib.CIstek;
using Numarataj.Lib.CLib;

namespace GenThk.Lib.CInterface
{
  /// <summary>
  /// Every reference field below is created by its initializer, so on a new instance only
  /// TahakkukTarihi is null, strings are empty, and numbers and flags are zero or false.
  /// </summary>
  public  class GenThkBeyanTahakkukType
    {
      public Int64 BolgeId = 0;
      public Int64 SicilId = 0;
      public Int64 SicilKodu =0;
      public Int64 BinaId = 0;
      public Int64 BinaKodu = 0;
      public Int64 AdresNo = 0;
      public Int64 BagimsizBolumId = 0;
      public Int64 SicilDosyaNo = 0;
      public Int64 BeyanSira = 0;
      public Int64 SonBeyanSira =0;
      public Int64 SicilBeyanSira = 0;
      public Int64 SonSicilBeyanSira = 0;
      public int BeyanSekli = 0;
      public int BeyanTipi = 0;
      public Int64 BeyanId = 0;
      public Int64 VergiKalemiId = 0;
      public Int64 VergiKalemiKodu = 0;
      public Int64 CezaMaddesiId = 0;
      public Int64 CezaMaddesiKodu = 0;
      public string TutanakKodu = "";
      public Int64 KabahatMaddesiId = 0;
      public Int64 KabahatMaddesiKodu = 0;
      /// <summary>
      /// This is the one member with no initializer, so it stays null until a caller assigns a
      /// date.
      /// </summary>
      public DateTime? TahakkukTarihi;
      public Int64 BeyanYili = 0;
      public int Yili = 0;
      public decimal VergiFiyati = 0;
      public decimal MahalleFiyati = 0;
      public int VergiFiyatKontrol = 0;
      public int OtomatikBugununTarihi = 0;
      public Int64 TaksitSayisi = 0;
      public int kontrol = 0;
      public Int64 TahakkukDetayId = 0;
      public string sSatmaIsleminiYapanKullanici = "";
      public int ModulKodu = 0;
      public bool TahakkukDetayKayitEdilsinmi = false;

      public bool IslemSonuc = false;
      public string IslemSonucAciklama = "";
      public BvkSicilCL Sicil = new BvkSicilCL();
      public NumBagimsizBolumCL BagimsizBolum = new NumBagimsizBolumCL();
      public NumBinaCL Bina = new NumBinaCL();
      public BvkBeyanCL Beyan = new BvkBeyanCL();
      public BvkBeyanDetayEkspresVezneCL Vezne = new BvkBeyanDetayEkspresVezneCL();
      public BvkBeyanDetayEglenceCL Eglence = new BvkBeyanDetayEglenceCL();
      public BvkBeyanDetayParaCezalariCL ParaCezalari = new BvkBeyanDetayParaCezalariCL();
      public BvkBeyanDetayKabahatlerCL Kabahatler = new BvkBeyanDetayKabahatlerCL();
      public BvkBeyanDetayIsgaliyeCL Isgaliye = new BvkBeyanDetayIsgaliyeCL();
      public BvkBeyanDetayYanginSigortaCL YanginSigorta = new BvkBeyanDetayYanginSigortaCL();
      public BvkBeyanDetayEcrimisilCL Ecrimisil = new BvkBeyanDetayEcrimisilCL();
      public BvkBeyanDetayOtobusBiletCL Bilet = new BvkBeyanDetayOtobusBiletCL();
      public BvkBeyanDetayYatLimanElektrikCL YatLimanElektrik = new BvkBeyanDetayYatLimanElektrikCL();
      public BvkBeyanDetayYatLimanKiraCL YatLimanKira = new BvkBeyanDetayYatLimanKiraCL();
      public BvkBeyanDetayKoyGarajiCL KoyGaraji = new BvkBeyanDetayKoyGarajiCL();
      public BvkBeyanDetayGenThkCesitliCL CesitliGelir = new BvkBeyanDetayGenThkCesitliCL();
      public BvkBeyanDetayOtoparkHarciCL OtoparkHarci = new BvkBeyanDetayOtoparkHarciCL();
      public GenThkOtoBilParCL OtoBilParCL = new GenThkOtoBilParCL();
      public BvkBeyanDetayMasaSandalyeCL MasaSandalyeCL = new BvkBeyanDetayMasaSandalyeCL();
      public BvkBeyanDetaySulamaSuyuCL SulamaSuyuCL = new BvkBeyanDetaySulamaSuyuCL();
      public BvkBeyanDetayTibbiAtikCL TibbiAtikCL = new BvkBeyanDetayTibbiAtikCL();
      /// <summary>
      /// Starts empty and sits beside the single TibbiAtikCL above, so one object and a list of
      /// rows can be carried at the same time.
      /// </summary>
      public List<BvkBeyanDetayTibbiAtikCL> TibbiAtikListCL = new List<BvkBeyanDetayTibbiAtikCL>();
      public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
      /// <summary>
      /// Starts empty, and nothing in this type adds rows to it.
      /// </summary>
      public List<BvkTahakkukDetayCL> TahakkukDetayList = new List<BvkTahakkukDetayCL>();
      /// <summary>
      /// Data and DataBugun are separate DataSets that start with no tables.
      /// </summary>
      public DataSet Data = new DataSet();
      public DataSet DataBugun = new DataSet();
      public GenThkGenelParametreCL GenThkParametre = new GenThkGenelParametreCL();
      public List<SbtBeyanTipiVergiKalemiCL> BeyanTipiVergiListe = new List<SbtBeyanTipiVergiKalemiCL>();
      public ServisIstek ServisKontrol  = new ServisIstek();

      /// <summary>
      /// Initializers run before this body, so these assignments repeat values the fields already
      /// hold, and a new instance has ModulKodu 0, both flags false and an empty result text.
      /// </summary>
      public GenThkBeyanTahakkukType()
      {
          ModulKodu = 0;
          TahakkukDetayKayitEdilsinmi = false;
          IslemSonuc = false;
          IslemSonucAciklama = "";
          VergiFiyatKontrol = 0;
          OtomatikBugununTarihi = 0;         
      }
       
    }
}
