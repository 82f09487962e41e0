/*
 * A serializable bag of inputs and results: identifiers and codes, a nullable date, a decimal
 * price, ModulKodu, a flag for whether detail rows are saved, and a result flag with text. It also
 * holds BvkSicilCL, BvkBeyanCL and SbtVergiKalemiCL objects, two lists and a DataSet. It has no
 * logic; callers fill it and read it back.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Data;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class PostaUcretiTahakkukType
    {

        #region Parametreler

        /// <summary>
        /// It has no initializer and the constructor does not set it, so it starts as null.
        /// </summary>
        public DateTime? TahakkukTarihi;
        public long BolgeId = 0;
        public long SicilId = 0;
        public long SicilKodu = 0;
        public long VergiFiyatiYili = 0;
        public long SonBeyanId = 0;
        public long VergiKalemiId = 0;
        public long VergiKalemiKodu = 0;

        public long PostaTahakkukDetayId = 0;

        /// <summary>
        /// Uses decimal, so the price keeps exact base-10 fractions.
        /// </summary>
        public decimal PostaVergiKalemiFiyati = 0;
        public int ModulKodu = 0; // ( Digerleri icin ) 1 ise (SA) 2 ise (BTS)
        public bool TahakkukDetayKayitEdilsinmi = false;

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        #endregion

        public BvkSicilCL Sicil = new BvkSicilCL();
        public BvkBeyanCL Beyan = new BvkBeyanCL();
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();

        public List<BvkTahakkukDetayCL> TahakkukDetayList = new List<BvkTahakkukDetayCL>();
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        public DataSet Data = new DataSet();

        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// Resets only a few fields, to the same values their initializers gave. TahakkukTarihi
        /// stays null, and every object, list and DataSet comes from its initializer.
        /// </summary>
        public PostaUcretiTahakkukType()
        {
            ModulKodu = 0;
            TahakkukDetayKayitEdilsinmi = false;
            IslemSonuc = false;
            PostaTahakkukDetayId = 0;
            PostaVergiKalemiFiyati = 0;
            IslemSonucAciklama = "";
        }
    }
}
