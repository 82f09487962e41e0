/*
 * Integration tests that build the property-tax schema once, then drive the declaration,
 * address-move, new-year selection and deed-tariff services against a live database. Each test
 * writes its own taxpayer, unit address chain, region and year setup, using random codes, then
 * calls the service. It checks the result both through the service's reply and through direct SQL
 * on tables, views and functions. EmlakVt is an xUnit class fixture, so its setup runs before any
 * test here. Helpers share one static Random, and every service request carries a fresh
 * ServisIstek from Istek().
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Backend.Tests.NumaratajWS;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.BireyKurumServis;
using Emlak.Lib.CInterface;
using Emlak.Lib.CLib;
using Emlak.WS.EmlakServis;
using Numarataj.Lib.CInterface;
using Numarataj.Lib.CLib;
using Numarataj.WS.NumaratajServis;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using Xunit;

namespace Backend.Tests.EmlakWS
{
    /// <summary>
    /// Creates 002's, 031's, 027's, 033's and 006's objects and then this part's
    /// tables, functions and view through its own SrvVeriTabaniSV, once for the test class.
    /// </summary>
    public class EmlakVt
    {
        /// <summary>
        /// Holds whatever string the schema build returned. Every fixture instance gets the same
        /// value, because the build runs only once.
        /// </summary>
        public string Hata;

        /// <summary>
        /// Lazy with its default thread-safety mode runs this factory at most once per process,
        /// however many fixtures are created. An exception thrown here is cached and rethrown on
        /// each later read of Value. Dependent parts are built first, and this part's own VtOlustur
        /// runs last, so its objects can reference theirs.
        /// </summary>
        static readonly Lazy<string> Olustur = new Lazy<string>(() =>
        {
            // Only the constructor's side effect is wanted, since it runs the numbering part's
            // setup. The instance itself is discarded.
            new NumaratajVt();
            // Accruals are read through 006's V_BVKTAHAKKUKTAHSILATDETAY, which joins 033's tables.
            new Tahsilat.WS.CVt.VtOlustur().GetVtOlustur();
            // The accrual save reads 041's deferral details (BVKTAHAKKUKTECILDETAY).
            new Tecil.WS.CVt.VtOlustur().GetVtOlustur();
            new BireyKurum.WS.CVt.VtOlustur().GetVtOlustur();
            // The land-registry jobs read 035's tables; the mobile job checks 016's institutions.
            new TakbisV1.WS.CVt.VtOlustur().GetVtOlustur();
            new EMobil.WS.CVt.VtOlustur().GetVtOlustur();
            // The service's string result becomes the fixture's Hata.
            return new Emlak.WS.EmlakServis.SrvVeriTabaniSV().VtOlustur(new Emlak.Lib.CInterface.VtOlusturType { ServisKontrol = EmlakWSTests.Istek() });
        });

        public EmlakVt()
        {
            // Reading Value here is what triggers the one-time build.
            Hata = Olustur.Value;
        }
    }

    public partial class EmlakWSTests : IClassFixture<EmlakVt>
    {
        /// <summary>
        /// Read once from the app config. It is null if the key is absent.
        /// </summary>
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        static readonly Random Rnd = new Random();
        readonly EmlakVt vt;

        public EmlakWSTests(EmlakVt vt)
        {
            this.vt = vt;
        }

        /// <summary>
        /// Builds a new request for each call, dated today, with SistemTarih set to the current
        /// time. Reusing one request object across service calls is avoided by calling this every
        /// time.
        /// </summary>
        internal static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", Tarih = DateTime.Today, SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        static long Kod()
        {
            // Gives codes from 700000001 up to 799999998, since Next's upper bound is exclusive.
            // This keeps reruns against the same database unlikely to clash on codes.
            return 700000000L + Rnd.Next(1, 99999999);
        }

        static BvkSicilCL SicilYaz()
        {
            BvkSicilType yaz = new BvkSicilType { ServisKontrol = Istek() };
            // Each field is assigned inside the SetDegisenler call, so the call receives the
            // assigned value.
            yaz.Sicil.SetDegisenler(yaz.Sicil.Kodu = Kod());
            yaz.Sicil.SetDegisenler(yaz.Sicil.MukelefTipi = 1);
            yaz.Sicil.SetDegisenler(yaz.Sicil.Adi = "EMLAK");
            yaz.Sicil.SetDegisenler(yaz.Sicil.Soyadi = "MUKELLEF");
            // Returns the saved taxpayer from the KAYIT reply, so callers get its Id as well as
            // the Kodu set here.
            return new BvkSicilSV().Islem("KAYIT", yaz).Sicil;
        }

        // An independent unit with its whole address, each level written through its own KAYIT;
        // its building may have a land area.
        static NumBagimsizBolumCL BolumYaz(decimal binaArsaAlani = 0)
        {
            NumIlType il = new NumIlType { ServisKontrol = Istek() };
            // KpsKodu is assigned directly rather than through SetDegisenler, unlike Adi, and the
            // same holds at every level below.
            il.İlBilgi.KpsKodu = Kod();
            il.İlBilgi.SetDegisenler(il.İlBilgi.Adi = "IL");
            NumIlceType ilce = new NumIlceType { ServisKontrol = Istek() };
            // The province's KAYIT result supplies the district's parent Id. Each later level
            // repeats this, giving the chain province, district, sub-district, village,
            // neighbourhood, street, building, unit.
            ilce.İlceBilgi.NumIlId = new NumIlSV().Islem("KAYIT", il).İlBilgi.Id;
            ilce.İlceBilgi.KpsKodu = Kod();
            ilce.İlceBilgi.SetDegisenler(ilce.İlceBilgi.Adi = "ILCE");
            NumBucakType bucak = new NumBucakType { ServisKontrol = Istek() };
            bucak.BucakBilgi.NumIlceid = new NumIlceSV().Islem("KAYIT", ilce).İlceBilgi.Id;
            bucak.BucakBilgi.KpsKodu = Kod();
            bucak.BucakBilgi.SetDegisenler(bucak.BucakBilgi.Adi = "BUCAK");
            NumKoyType koy = new NumKoyType { ServisKontrol = Istek() };
            koy.KoyBilgi.NumBucakid = new NumBucakSV().Islem("KAYIT", bucak).BucakBilgi.Id;
            koy.KoyBilgi.KpsKodu = Kod();
            koy.KoyBilgi.SetDegisenler(koy.KoyBilgi.Adi = "KOY");
            NumMahalleType mahalle = new NumMahalleType { ServisKontrol = Istek() };
            mahalle.MahalleBilgi.NumKoyid = new NumKoySV().Islem("KAYIT", koy).KoyBilgi.Id;
            mahalle.MahalleBilgi.KpsKodu = Kod();
            mahalle.MahalleBilgi.SetDegisenler(mahalle.MahalleBilgi.Adi = "MAHALLE");
            NumCsbmType csbm = new NumCsbmType { ServisKontrol = Istek() };
            csbm.CsbmBilgi.NumMahalleid = new NumMahalleSV().Islem("KAYIT", mahalle).MahalleBilgi.Id;
            csbm.CsbmBilgi.KpsKodu = Kod();
            csbm.CsbmBilgi.SetDegisenler(csbm.CsbmBilgi.Adi = "SOKAK");
            // The street Id is kept in a local because the building uses it twice.
            long csbmId = new NumCsbmSV().Islem("KAYIT", csbm).CsbmBilgi.Id;
            NumBinaType bina = new NumBinaType { ServisKontrol = Istek() };
            bina.BinaBilgi.NumCsbmid = csbmId;
            // The same street serves as both the building's street and its NumEmlakFiyatCSBMID.
            bina.BinaBilgi.NumEmlakFiyatCSBMID = csbmId;
            bina.BinaBilgi.KpsKodu = Kod();
            // BinaNo copies the random KpsKodu, so each building number is fresh.
            bina.BinaBilgi.BinaNo = bina.BinaBilgi.KpsKodu;
            bina.BinaBilgi.SetDegisenler(bina.BinaBilgi.DiskapiNo = "7");
            // With the default 0, ArsaAlani is never set. A value such as 250 would be passed
            // through SetDegisenler.
            if (binaArsaAlani > 0)
                bina.BinaBilgi.SetDegisenler(bina.BinaBilgi.ArsaAlani = binaArsaAlani);
            NumBagimsizBolumType bolum = new NumBagimsizBolumType { ServisKontrol = Istek() };
            bolum.BagimsizBolumBilgi.NumBinaid = new NumBinaSV().Islem("KAYIT", bina).BinaBilgi.Id;
            bolum.BagimsizBolumBilgi.KpsKodu = Kod();
            bolum.BagimsizBolumBilgi.SetDegisenler(bolum.BagimsizBolumBilgi.IckapiNo = "1");
            return new NumBagimsizBolumSV().Islem("KAYIT", bolum).BagimsizBolumBilgi;
        }

        // The year's rates and the payment plans of the building tax (1) and culture levy (4),
        // through 031's own saves (its fixed tax items are loaded by its fixture); both instalments
        // due on `vade` if given.
        static void YilTanimla(int yil, DateTime? vade = null)
        {
            // Sets EmlakArtisOrani to 10 for the year before any declaration is saved for it.
            SbtYillikOranlarType oran = new SbtYillikOranlarType { ServisKontrol = Istek() };
            oran.YillikOranlar.Yili = yil;
            oran.YillikOranlar.SetDegisenler(oran.YillikOranlar.EmlakArtisOrani = 10m);
            new TntYillikOranlarSV().Kayit(oran);
            SbtVergiKalemiOdemePlaniType plan = new SbtVergiKalemiOdemePlaniType { ServisKontrol = Istek(), Yili = yil };
            foreach (long kalem in new long[] { 1, 4 })
                plan.Tablo.Add(new SbtVergiKalemiOdemePlaniTablo { VergiKalemiId = kalem, VadeTarihi1 = vade ?? new DateTime(yil, 5, 31), VadeTarihi2 = vade ?? new DateTime(yil, 11, 30) });
            new TntVergiKalemiOdemePlaniSV().Kayit(plan);
        }

        // A dwelling declaration with one yearly assessment, as the declaration form sends it.
        static EmlakBeyanTahakkukType BeyanIstegi(BvkSicilCL sicil, NumBagimsizBolumCL bolum, int yil, decimal vergi)
        {
            // Each call saves a new region with a random code from 10000 to 99998. Two
            // declarations therefore share a region only when a test copies BolgeId, as the move
            // test does.
            SbtBolgeType bolge = new SbtBolgeType { ServisKontrol = Istek() };
            bolge.Bolge.Kodu = Rnd.Next(10000, 99999);
            bolge.Bolge.SetDegisenler(bolge.Bolge.Adi = "BOLGE");
            // SicilKodu and BagimsizBolumId are set on the request itself as well as on Beyan.
            EmlakBeyanTahakkukType t = new EmlakBeyanTahakkukType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu, BagimsizBolumId = bolum.Id };
            t.Beyan.SetDegisenler(t.Beyan.BolgeId = new TntBolgeSV().Islem("KAYIT", bolge).Bolge.Id);
            t.Beyan.SetDegisenler(t.Beyan.SicilId = sicil.Id);
            t.Beyan.SetDegisenler(t.Beyan.BeyanTipi = new GelirBeyanTipleri().BeyanTipi_EmlakMeskenBina);
            t.Beyan.SetDegisenler(t.Beyan.BeyanSekli = 1);
            t.Beyan.SetDegisenler(t.Beyan.HedefId = bolum.Id);
            t.Beyan.SetDegisenler(t.Beyan.BagimsizBolumId = bolum.Id);
            t.Beyan.SetDegisenler(t.Beyan.BeyanTarihi = new DateTime(yil, 1, 10));
            t.Beyan.SetDegisenler(t.Beyan.KabulTarihi = new DateTime(yil, 1, 10));
            // The base is 500 times the tax, so a tax of 1000 gives 500000. The acquisition date
            // falls in the previous year.
            t.EmlakHesapList.Add(new BvkBeyanHesapEmlakCL { Yili = yil, BeyanTuru = 11, IktisapTarihi = new DateTime(yil - 1, 6, 1), VergiMatrahi = vergi * 500, VergiTutari = vergi });
            t.BinaBilgi = null;
            // The first-year flag, with start and end assessment years both equal to yil, limits
            // the assessment to that single year.
            t.IlkYilTahakkukVarmi = true;
            t.BslTahakkukYili = yil;
            t.BtsTahakkukYili = yil;
            return t;
        }

        [Fact]
        public void SrvVeriTabaniSV_tablolari_fonksiyonlari_ve_gorunumu_olusturur()
        {
            System.IO.File.WriteAllText("/tmp/emlak_vt.txt", vt.Hata ?? "<null>");
            // Each name is checked separately, and the failing name is passed as the assertion
            // message.
            foreach (string ad in new[] { "EMLAKGENELPARAMETRE", "BVKBEYANHESAPEMLAK", "EMLAKTAPUTARIFTIPI", "FN_EMLAKBEYANSONYILI", "V_EMLAKBEYANHESAP" })
                Assert.True(new VtIslem().VtObjeVarmi(ad), ad);
        }
    
        [Fact]
        public void EmlakBeyanTahakkukSV_beyani_kaydeder_ve_yilin_taksitlerini_tahakkuk_ettirir()
        {
            // Next's upper bound is exclusive, so yil runs from 2005 to 2029.
            int yil = Rnd.Next(2005, 2030);
            YilTanimla(yil);
            BvkSicilCL sicil = SicilYaz();
            EmlakBeyanTahakkukType sonuc = new EmlakBeyanTahakkukSV().EmlakBeyanHesapKayit(BeyanIstegi(sicil, BolumYaz(), yil, 1000m));
            // The service signals failure with IslemSonuc true. The description then becomes the
            // test's failure message.
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            long beyanId = sonuc.Beyan.Id;
            Assert.True(beyanId > 0);
            // Reads the yearly row back by declaration Id and year.
            Assert.Equal(yil, new Emlak.WS.CIslem.BvkBeyanHesapEmlakCI().OkuKey(beyanId, yil).Yili);

            // Tax 1000 gives two instalments of 500 and a culture levy of 10 percent in two halves.
            DataTable detay = VtIslem.ExecuteReader("SELECT SBTVERGIKALEMIID, TAKSITNO, TOPLAM FROM V_BVKTAHAKKUKTAHSILATDETAY WHERE BVKBEYANID = " + beyanId + " ORDER BY SBTVERGIKALEMIID, TAKSITNO");
            // Ordering by item then instalment puts item 1's two rows before item 4's.
            Assert.Equal(4, detay.Rows.Count);
            Assert.Equal(new[] { 500m, 500m, 50m, 50m }, new[] { 0, 1, 2, 3 }.Select(r => Convert.ToDecimal(detay.Rows[r]["TOPLAM"])));
            // 1100 is the tax of 1000 plus the levy of 100, summed for the year.
            Assert.Equal(1100m, Convert.ToDecimal(VtIslem.ExecuteScalar("SELECT FN_EMLAKTHKBEYANYILTUMVERGILER(" + beyanId + ", " + yil + ") FROM DUAL")));
            Assert.Equal(yil, Convert.ToInt32(VtIslem.ExecuteScalar("SELECT FN_EMLAKBEYANSONYILI(" + beyanId + ") FROM DUAL")));
        }

        // A declaration moved to a unit that already holds one of its region takes the next sequence there (2), and the move's
        // history row records that new sequence.
        [Fact]
        public void EmlakBeyanTahakkukSV_adres_tasimada_yeni_beyan_sirasini_yazar()
        {
            // The first declaration occupies `yeni` in its region. The second is saved on another
            // unit in that same region, then moved onto `yeni`.
            int yil = Rnd.Next(2005, 2030);
            YilTanimla(yil);
            BvkSicilCL sicil = SicilYaz();
            NumBagimsizBolumCL yeni = BolumYaz();
            EmlakBeyanTahakkukType ilk = new EmlakBeyanTahakkukSV().EmlakBeyanHesapKayit(BeyanIstegi(sicil, yeni, yil, 100m));
            EmlakBeyanTahakkukType istek = BeyanIstegi(sicil, BolumYaz(), yil, 100m);
            // Copying the first declaration's BolgeId replaces the new region BeyanIstegi made, so
            // both declarations sit in one region.
            istek.Beyan.SetDegisenler(istek.Beyan.BolgeId = ilk.Beyan.BolgeId);
            long beyanId = new EmlakBeyanTahakkukSV().EmlakBeyanHesapKayit(istek).Beyan.Id;

            EmlakBeyanTahakkukType sonuc = new EmlakBeyanTahakkukSV().AdresTasima(new EmlakBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = beyanId, BagimsizBolumId = yeni.Id });
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // Sequence 2 follows the first declaration's sequence at `yeni`.
            Assert.Equal(2L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT BEYANSIRA FROM BVKBEYAN WHERE ID = " + beyanId)));
            Assert.Equal(2L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT BEYANSIRAYENI FROM BVKBEYANTASIMA WHERE BVKBEYANID = " + beyanId)));
        }

        [Fact]
        public void EmlakYeniYilTahakkukSV_gecen_yil_beyani_olup_borcu_olmayani_secer()
        {
            // The upper bound is 2029 here, so yil+1 is at most 2029.
            int yil = Rnd.Next(2005, 2029);
            YilTanimla(yil);
            EmlakBeyanTahakkukType istek = BeyanIstegi(SicilYaz(), BolumYaz(), yil, 400m);
            long beyanId = new EmlakBeyanTahakkukSV().EmlakBeyanHesapKayit(istek).Beyan.Id;

            EmlakYeniYilTahakkukSV sv = new EmlakYeniYilTahakkukSV();
            // Filtering on the region BeyanIstegi created keeps declarations from other tests out
            // of the result. The table is looked up by name in the returned DataSet.
            Func<int, DataTable> sec = y => sv.YeniYilTahakkukYapilacaklariSec(new EmlakYeniYilTahakkukType { ServisKontrol = Istek(), BolgeId = istek.Beyan.BolgeId, Yili = y }).Data.Tables["YENIYILTAHAKKUKYAPILACAKLAR"];
            DataTable yeniYil = sec(yil + 1);
            // A year-yil declaration with no debt is offered for yil+1, and only once.
            Assert.Equal(1, yeniYil.Rows.Count);
            Assert.Equal(beyanId, Convert.ToInt64(yeniYil.Rows[0]["BVKBEYANID"]));
            // The declaration was saved as the dwelling type, which the selection labels "Mesken".
            Assert.Equal("Mesken", yeniYil.Rows[0]["BEYANTURUADI"]);
            // Its own year is not offered: no assessment stands for the year before.
            Assert.Equal(0, sec(yil).Rows.Count);
        }

        [Fact]
        public void EmlakTapuTarifTipiSV_kaydeder_okur_konumlanir_iptal_eder()
        {
            EmlakTapuTarifTipiSV sv = new EmlakTapuTarifTipiSV();
            // Random codes from 10000 to 99998 give each run its own tariff type.
            long kod = Rnd.Next(10000, 99999);
            EmlakTapuTarifTipiType yaz = new EmlakTapuTarifTipiType { ServisKontrol = Istek() };
            yaz.TapuTarifTipi.Kodu = kod;
            yaz.TapuTarifTipi.Adi = "TARIF " + kod;
            EmlakTapuTarifTipiCL kayit = sv.Islem("KAYIT", yaz).TapuTarifTipi;
            Assert.True(kayit.Id > 0);

            EmlakTapuTarifTipiType oku = new EmlakTapuTarifTipiType { ServisKontrol = Istek() };
            oku.TapuTarifTipi.Kodu = kayit.Kodu;
            // OKUKEY looks up by Kodu, not Id.
            Assert.Equal("TARIF " + kod, sv.Islem("OKUKEY", oku).TapuTarifTipi.Adi);
            // The search text is lowercase while the saved name is uppercase, so the test expects
            // the name search with aramaTuru 3 to ignore case.
            Assert.Contains(sv.Liste(new EmlakTapuTarifTipiType { ServisKontrol = Istek(), aramaTuru = 3, aramaAdi = "tarif " + kod }).Liste, t => t.Id == kayit.Id);

            EmlakTapuTarifTipiType sil = new EmlakTapuTarifTipiType { ServisKontrol = Istek() };
            sil.TapuTarifTipi.Id = kayit.Id;
            // IPTAL reports the cancellation through IptalEdildimi on the returned record.
            Assert.True(sv.Islem("IPTAL", sil).TapuTarifTipi.IptalEdildimi);
            EmlakTapuTarifTipiType yok = new EmlakTapuTarifTipiType { ServisKontrol = Istek() };
            yok.TapuTarifTipi.Id = kayit.Id;
            // After cancelling, an OKUID lookup by the same Id expects no record.
            Assert.False(sv.Islem("OKUID", yok).TapuTarifTipi.KayitVarmi);
        }
    }
}
