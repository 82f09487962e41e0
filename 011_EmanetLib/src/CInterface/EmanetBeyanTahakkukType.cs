/*
 * Carries the state of one request between a caller and IEmanetBeyanTahakkukSV, whose operations
 * other than MesaiTarihi each take this object and return one of the same type. Ids and codes pick
 * the sicil, beyan and vergi kalemi records, the entity members hold what was read, and IslemSonuc
 * with IslemSonucAciklama report the outcome. The entity objects, lists, DataSet and ServisKontrol
 * are created at construction, so a new instance has empty members rather than nulls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using Emanet.Lib.CLib;

namespace Emanet.Lib.CInterface
{
    public class EmanetBeyanTahakkukType
    {
        public long BolgeId = 0;
        public long SicilId = 0;
        public long SicilKodu = 0;
        public long BeyanSira = 0;
        public long SonBeyanSira = 0;
        public int BeyanSekli = 0;
        public int BeyanTipi = 0;
        public long BeyanId = 0;
        public long VergiKalemiId = 0;
        public long VergiKalemiKodu = 0;
        public int ModulKodu = 0;
        public bool TahakkukDetayKayitEdilsinmi = false;
        public bool IslemSonuc = false;
        /// <summary>
        /// Ilgili has no initializer, so it is null until set, unlike the string field
        /// IslemSonucAciklama, which starts empty.
        /// </summary>
        public string Ilgili { get; set; }
        public DateTime? EmanetTarihi { get; set; }
        public DateTime? TahakkukTarihi;
        public decimal Tutar { get; set; }
        public string IslemSonucAciklama = "";
        public BvkSicilCL Sicil = new BvkSicilCL();
        public BvkBeyanCL Beyan = new BvkBeyanCL();
        public BvkBeyanDetayEmanetCL Emanet = new BvkBeyanDetayEmanetCL();
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        public List<BvkTahakkukDetayCL> TahakkukDetayList = new List<BvkTahakkukDetayCL>();
        public DataSet Data = new DataSet();
        public List<SbtBeyanTipiVergiKalemiCL> BeyanTipiVergiListe = new List<SbtBeyanTipiVergiKalemiCL>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public EmanetBeyanTahakkukType()
        {
            ModulKodu = 0;
            TahakkukDetayKayitEdilsinmi = false;
            IslemSonuc = false;
            IslemSonucAciklama = "";
        }
    }
}
