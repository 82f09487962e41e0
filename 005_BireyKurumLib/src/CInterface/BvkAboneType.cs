/*
 * Carries a subscriber search request and its results between layers: the arama* fields hold
 * search criteria, several of them as Bsl/Bts pairs, while Sicil, Liste and the two DataSets
 * receive what comes back, alongside IslemSonuc and IslemSonucAciklama. The constructor sets the
 * numeric criteria back to zero and gives Sicil, Liste and ServisKontrol new instances, so each
 * new request starts empty.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;

using System;

using System.Collections.Generic;
using System.Data;

namespace BireyKurum.Lib.CInterface
{
    public class BvkAboneType
    {
        public bool IslemSonuc { get; set; }

        public int aramaTuru = 0;
        public long aramaAboneKodu = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaTcKimlikNo = 0;
        public long aramaBolumTipi = 0;
        public long aramaBeyanTipi = 0;
        public long aramaBslBeyanSira = 0;
        public long aramaBtsBeyanSira = 0;
        public long aramaBslVadeYili = 0;
        public long aramaBtsVadeYili = 0;
        public long aramaBslTaksitNo = 0;
        public long aramaBtsTaksitNo = 0;
        public long sicilKulanildimi = 0;
        public decimal SicilToplamBorc = 0.0000M;
        /// <summary>
        /// These two dates are not nullable and are never assigned here, so both stay
        /// DateTime.MinValue until a caller sets them. A null check cannot tell "unset" from a real
        /// date.
        /// </summary>
        public DateTime aramaSonOdemeTarihi ;
        public DateTime aramaVadeTarihi ;
        public long aramaID = 0;
        public long aramaVergiNo = 0;


        public BvkSicilCL Sicil = new BvkSicilCL();
        public BvkSicilSubeCL SicilSubeCL = new BvkSicilSubeCL();
        public BvkGenelParametreCL GenelParametre = new BvkGenelParametreCL();

        public List<BvkSicilCL> Liste = new List<BvkSicilCL>();
        public BireyKurumYetkiCL KurumYetki = new BireyKurumYetkiCL();

        /// <summary>
        /// This auto-property has no initializer and the constructor does not set it, so it reads
        /// null on a new instance.
        /// </summary>
        public string IslemSonucAciklama { get; set; }
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsSicilListesi = new DataSet();
        public DataSet Data = new DataSet();

        public string sIlkKaydedenKullanici = "";
        public string sSonKaydedenKullanici = "";
        public long MahalleId = 0;
        public long SokakId = 0;
        public long BinaId = 0;
        public int GuzergahPlakaVarMi = 0;
        public long GuzergahPlaka1 = 0;
        public string GuzergahPlaka2 = "";
        public long GuzergahPlaka3 = 0;
        /// <summary>
        /// Field initializers run before this body, so the reassignments here give the same
        /// defaults. SicilSubeCL, GenelParametre, KurumYetki and both DataSets keep the instances
        /// from their initializers.
        /// </summary>
        public BvkAboneType()
        {
            aramaTuru = 0;
            aramaAboneKodu = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaVergiNo = 0;
            aramaID = 0;
            aramaTcKimlikNo = 0;
            aramaBolumTipi = 0;
            aramaBeyanTipi = 0;
            aramaBslBeyanSira = 0;
            aramaBtsBeyanSira = 0;
            aramaBslVadeYili = 0;
            aramaBtsVadeYili = 0;
            aramaBslTaksitNo = 0;
            aramaBtsTaksitNo = 0;
            SicilToplamBorc = 0.0000M;
            MahalleId = 0;
            SokakId= 0;
            BinaId= 0;
            GuzergahPlakaVarMi = 0;
            GuzergahPlaka1 = 0;
            GuzergahPlaka2 = "";
            GuzergahPlaka3 = 0;
            Sicil = new BvkSicilCL();
            Liste = new List<BvkSicilCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
