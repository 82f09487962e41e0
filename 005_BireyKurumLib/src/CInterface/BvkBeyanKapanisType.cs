/*
 * Carries the request and response for closing a beyan. Numeric keys select the region, address,
 * independent unit, sicil and beyan records. The nested objects hold the loaded sicil, unit and
 * beyan. BeyanKapanisBaslik holds the closing header and BeyanKapanisDetayList its detail rows.
 * Tabular results come back in GridListe rather than a field named Data.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;

namespace BireyKurum.Lib.CInterface
{
    public class BvkBeyanKapanisType
    {
        public long BolgeId = 0;
        public long AdresNo = 0;
        public long BagimsizBolumId = 0;
        public long HedefId = 0;
        public long BeyanSira = 0;
        /// <summary>
        /// SonBeyanSira is kept apart from BeyanSira. Both start at 0, and nothing in this class
        /// keeps them in step.
        /// </summary>
        public long SonBeyanSira = 0;
        public int BeyanSekli = 0;
        public int BeyanTipi = 0;
        public int BolumTipi = 0;
        public long SicilId = 0;
        public long SicilKodu = 0;
        public long BeyanKapanisBaslikId = 0;
        public long BeyanId = 0;
        public long IslemNo = 0;
        public int Yili = 0;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public BvkSicilCL Sicil = new BvkSicilCL();
        public NumBagimsizBolumCL BagimsizBolum = new NumBagimsizBolumCL();
        public BvkBeyanCL Beyan = new BvkBeyanCL();
        public DataSet GridListe = new DataSet();
        public BvkBeyanKapanisBaslikCL BeyanKapanisBaslik = new BvkBeyanKapanisBaslikCL();
        /// <summary>
        /// The detail rows sit in a list next to the single header object. This class does not link
        /// the two.
        /// </summary>
        public List<BvkBeyanKapanisDetayCL> BeyanKapanisDetayList = new List<BvkBeyanKapanisDetayCL>();
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();

        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// The constructor does not rebuild BagimsizBolum, so that object comes only from its
        /// initializer. Every other reference field is assigned a new instance again here.
        /// </summary>
        public BvkBeyanKapanisType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            this.Sicil = new BvkSicilCL();
            this.Beyan = new BvkBeyanCL();
            this.GridListe = new DataSet();
            BeyanKapanisBaslik = new BvkBeyanKapanisBaslikCL();
            BeyanKapanisDetayList = new List<BvkBeyanKapanisDetayCL>();
            BolgeListe = new List<SbtBolgeCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
