/*
 * Holds, as public fields, the values one operation works with: numeric ids, sequence counters and
 * year bounds, a nullable date, a muafiyet total, result flags, and entity objects for the sicil,
 * bağımsız bölüm, reklam detail and kapsam, şube, beyan, vergi kalemi with its prices and payment
 * plans, general parameters, detail rows and fiyat grupları, plus a DataSet, a service request and
 * a report format. It has no methods, so callers read and write the fields directly. Every
 * reference field starts as a fresh, empty instance, so newly constructed objects share no list or
 * DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;

namespace Reklam.Lib.CInterface
{
    public class ReklamKesilesmemisTahakkukType
    {
        public long Id = 0;
        public long BolgeId = 0;
        public long SicilId = 0;
        public long SicilKodu = 0;
        public Int64 AdresNo = 0;
        public Int64 BagimsizBolumId = 0;
        public Int64 BeyanSira = 0;
        public Int64 SonBeyanSira = 0;
        public Int64 SicilBeyanSira = 0;
        /// <summary>
        /// kapsamReklamId and the KapsamReklamId field further down differ only in letter case and
        /// are separate fields; writing one leaves the other at its own value.
        /// </summary>
        public long kapsamReklamId = 0;
        public Int64 ReklamSiraId = 0;
        public Int64 SonReklamSira = 0;
        public Int64 SicilDosyaNo = 0;
        public int BeyanSekli = 0;
        public string pBeyanTipleri = "";
        public int BeyanTipi = 0;
        public Int64 BeyanId = 0;
        public Int64 VergiKalemiId = 0;
        public Int64 VergiKalemiKodu = 0;
        public Int64 KapsamReklamId = 0;
        public Int64 TahakkukDetayId = 0;
        public Int64 FiyatGrubuId = 0;
        public Int32 Yili = 0;
        public Int32 BslYili = 0;
        public Int32 BtsYili = 0;
        public Int32 AcikOlanBeyanSayisi = 0;
        public Int32 SicilAktifBeyanSayisi = 0;
        public Int32 SicilPasifBeyanSayisi = 0;
        /// <summary>
        /// The only date field has no initializer, so it stays null until a caller sets it.
        /// </summary>
        public DateTime? TahakkukTarihi;
        public decimal AdresToplamMuafiyet = 0;
        public Int64 BvkKesDetayReklamBeyanId = 0;
        public Int32 ModulKodu = 0;
        public Boolean TahakkukDetayKayitEdilsinmi = false;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        /// <summary>
        /// Field initializers run before the constructor body, so the objects created here for
        /// Sicil, Reklam, KapsamReklam, Data, VergiKalemi, FiyatGrubuListe and ServisKontrol are
        /// replaced at once by the constructor; the other reference fields keep their initializer
        /// instances.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        public Numarataj.Lib.CLib.NumBagimsizBolumCL BagimsizBolum = new Numarataj.Lib.CLib.NumBagimsizBolumCL();
        public Reklam.Lib.CLib.BvkKesDetayReklamCL Reklam = new Reklam.Lib.CLib.BvkKesDetayReklamCL();
        public Reklam.Lib.CLib.BvkKesKapsamReklamCL KapsamReklam = new Reklam.Lib.CLib.BvkKesKapsamReklamCL();
        public BireyKurum.Lib.CLib.BvkSicilSubeCL SicilSube = new BireyKurum.Lib.CLib.BvkSicilSubeCL();
        public BireyKurum.Lib.CLib.BvkBeyanCL BeyanCL = new BireyKurum.Lib.CLib.BvkBeyanCL();
        public DataSet Data = new DataSet();
        public SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL VergiKalemi = new SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL();
        public SabitTanitimlar.Lib.CLib.SbtVergiKalemiFiyatlariCL VergiKalemiFiyatlari = new SabitTanitimlar.Lib.CLib.SbtVergiKalemiFiyatlariCL();
        public List<SabitTanitimlar.Lib.CLib.SbtVergiKalemiFiyatlariCL> VergiKalemiFiyatlariListe = new List<SabitTanitimlar.Lib.CLib.SbtVergiKalemiFiyatlariCL>();
        public List<SabitTanitimlar.Lib.CLib.SbtVergiKalemiOdemePlaniCL> VergiKalemiOdemePlaniListe = new List<SabitTanitimlar.Lib.CLib.SbtVergiKalemiOdemePlaniCL>();
        public Reklam.Lib.CLib.ReklamGenelParametreCL GenelParametre = new Reklam.Lib.CLib.ReklamGenelParametreCL();
        public Reklam.Lib.CLib.ReklamThkKesDetayCL ReklamThkKesDetayCL = new Reklam.Lib.CLib.ReklamThkKesDetayCL();
        public List<Reklam.Lib.CLib.ReklamThkKesDetayCL> ReklamThkKesDetayList = new List<Reklam.Lib.CLib.ReklamThkKesDetayCL>();        
        public List<SabitTanitimlar.Lib.CLib.SbtFiyatGrubuCL> FiyatGrubuListe = new List<SabitTanitimlar.Lib.CLib.SbtFiyatGrubuCL>();       
        public ServisIstek ServisKontrol = new ServisIstek();
        public RaporFormatType RaporFormatType = new RaporFormatType();

        /// <summary>
        /// Re-applies defaults the initializers already gave: ModulKodu 0, both flags false, empty
        /// result text, and new instances for seven reference fields. Removing either set of
        /// assignments alone leaves the starting state the same.
        /// </summary>
        public ReklamKesilesmemisTahakkukType()
        {
            ModulKodu = 0;
            TahakkukDetayKayitEdilsinmi = false;
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
            Reklam = new Reklam.Lib.CLib.BvkKesDetayReklamCL();
            KapsamReklam = new Reklam.Lib.CLib.BvkKesKapsamReklamCL();
            Data = new DataSet();
            VergiKalemi = new SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL();
            FiyatGrubuListe = new List<SabitTanitimlar.Lib.CLib.SbtFiyatGrubuCL>();          
            ServisKontrol = new ServisIstek();
        }
    }
}
