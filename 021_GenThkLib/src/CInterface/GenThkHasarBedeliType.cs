/*
 * Carries a declaration for one record: keys for the record, unit, region, tax item and penalty
 * item. It also holds the declaration's detail objects and lists of accrual details and type/tax
 * pairs, plus the operation's result. [Serializable] copies all fields and auto-property backing
 * fields, so every referenced class must be serializable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class GenThkHasarBedeliType
    {
        /// <summary>
        /// ServisKontrol is an auto-property with no initializer, so only the constructor gives it
        /// an object.
        /// </summary>
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        public long SicilKodu { get; set; }
        public long SicilId { get; set; }
        public long BagimsizBolumId { get; set; }
        public long BolgeId { get; set; }
        public long BeyanSekli { get; set; }
        /// <summary>
        /// BeyanTipi and BeyanYili are int while the other keys are long, so values copied from
        /// long columns need an explicit cast.
        /// </summary>
        public int BeyanTipi { get; set; }
        public long BeyanSira { get; set; }
        public long GenThkHasarBedeliId { get; set; }
        public long SonBeyanSira { get; set; }
        public long SonSicilBeyanSira { get; set; }
        public long VergiKalemiId { get; set; }
        public long VergiKalemiKodu { get; set; }
        public int BeyanYili { get; set; }
        public long CezaMaddesiId { get; set; }
        public long CezaMaddesiKodu { get; set; }
        /// <summary>
        /// Null means no accrual date has been given.
        /// </summary>
        public DateTime? TahakkukTarihi { get; set; }
        public Boolean IslemSonuc { get; set; }
        /// <summary>
        /// The constructor does not set IslemSonucAciklama, so it starts as null rather than "" and
        /// IslemSonuc starts as false.
        /// </summary>
        public String IslemSonucAciklama { get; set; }
        /// <summary>
        /// ModulKodu starts at 0 as a plain public field.
        /// </summary>
        public int ModulKodu = 0;
        /// <summary>
        /// The flag defaults to false, so callers must set it explicitly for this object to request
        /// it.
        /// </summary>
        public Boolean TahakkukDetayKayitEdilsinmi = false;
        public System.Data.DataSet Data = new DataSet();
        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        public GenThk.Lib.CLib.GenThkHasarBedeliCL GenThkHasarBedeli = new GenThk.Lib.CLib.GenThkHasarBedeliCL();
        public BireyKurum.Lib.CLib.BvkBeyanCL BvkBeyan = new BireyKurum.Lib.CLib.BvkBeyanCL();

        public Numarataj.Lib.CLib.NumBagimsizBolumCL BagimsizBolum = new Numarataj.Lib.CLib.NumBagimsizBolumCL();
        public SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL VergiKalemi = new SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL();
        public SabitTanitimlar.Lib.CLib.SbtCezaMaddesiCL SbtCezaMaddesi = new SabitTanitimlar.Lib.CLib.SbtCezaMaddesiCL();
        public GenThk.Lib.CLib.BvkBeyanDetayHasarBedeliCL BvkBeyanDetayHasarBedeli = new GenThk.Lib.CLib.BvkBeyanDetayHasarBedeliCL();
        /// <summary>
        /// The lists start empty rather than null, so callers can add items or loop over them
        /// without a null check.
        /// </summary>
        public List<BireyKurum.Lib.CLib.BvkTahakkukDetayCL> TahakkukDetayList = new List<BireyKurum.Lib.CLib.BvkTahakkukDetayCL>();

        public GenThk.Lib.CLib.GenThkHasarBedeliDetayCL GenThkHasarBedeliDetay = new GenThk.Lib.CLib.GenThkHasarBedeliDetayCL();
        public List<GenThk.Lib.CLib.GenThkHasarBedeliDetayCL> GenThkHasarBedeliDetayList = new List<GenThk.Lib.CLib.GenThkHasarBedeliDetayCL>();
        public List<SabitTanitimlar.Lib.CLib.SbtBeyanTipiVergiKalemiCL> BeyanTipiVergiListe = new List<SabitTanitimlar.Lib.CLib.SbtBeyanTipiVergiKalemiCL>();

            /// <summary>
            /// Only the service object is created here; every other reference was already created
            /// by a field initializer.
            /// </summary>
            public GenThkHasarBedeliType()
        {
            ServisKontrol = new ServisIstek();
        }
    }
}
