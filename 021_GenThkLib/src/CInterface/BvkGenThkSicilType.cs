/*
 * Carries lookup criteria and their results in a single object: numeric and text criteria start at
 * zero or empty, and the result side holds one record, a list of records and two DataSets.
 * [Serializable] lets runtime formatters copy it, but only if every field type is serializable
 * too.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GenThk.Lib.CLib;
using BireyKurum.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class BvkGenThkSicilType
    {
        #region parametreler

        // arama parametreleri

        public DateTime aramaSonOdemeTarihi;

        /// <summary>
        /// Zero and "" serve as the unset values for these criteria, since none of them is
        /// nullable.
        /// </summary>
        public Int32 aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaTcKimlikNo = 0;
        public long aramaID = 0;
        public long aramaVergiNo = 0;

        // sonuç parametreleri
        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        public List<BireyKurum.Lib.CLib.BvkSicilCL> Liste = new List<BireyKurum.Lib.CLib.BvkSicilCL>();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsSicilListesi = new DataSet();
        public DataSet Data = new DataSet();

        //mobil tahsilat kontrol iceceri yılın sicil bilgisi olmadan islem yapabilmek için
        public BvkMobilKullaniciCL MobilTahsilatKullanici = new BvkMobilKullaniciCL();
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public BvkGenThkSicilType()
        {
            // Field initializers run before this body, so these lines set the same values again.
            // The DateTime criterion is not touched here and stays DateTime.MinValue until a
            // caller sets it.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaVergiNo = 0;
            aramaID = 0;
            aramaTcKimlikNo = 0;

            // Each instance gets its own record, list and service object, so adding to Liste never
            // affects another instance.
            Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
            Liste = new List<BireyKurum.Lib.CLib.BvkSicilCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
