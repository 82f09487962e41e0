/*
 * xUnit tests of the rent services, run in process against the database. KiraVt, shared by the
 * class, builds the objects of the parts these services read and then calls VtOlustur, keeping its
 * returned text in Hata for failure messages. Helpers chain the test data: GrupYaz feeds
 * MenkulYaz, and BeyanYaz adds an address, a property, a taxpayer and a region, saves a
 * declaration and then one period with a single accrual line. Some tests set a column directly
 * with SQL to reach a case. Most queries filter by the new taxpayer or property code, so only that
 * test's rows match.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Backend.Tests.NumaratajWS;
using Backend.Tests.SabitTanitimlarWS;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.BireyKurumServis;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using Kira.CInterface;
using Kira.Lib.CInterface;
using Kira.Lib.CLib;
using Kira.WS.KiraServis;
using Xunit;

namespace Backend.Tests.KiraWS
{
    /// <summary>
    /// Creates 002's, 031's, 027's and 006's objects (through 027's fixture), then this part's
    /// tables, functions and view through its own SrvVeriTabaniSV, once for the test class.
    /// </summary>
    public class KiraVt
    {
        /// <summary>
        /// VtOlustur's returned text. The object check adds it to its assertion message, so a
        /// failure shows it.
        /// </summary>
        public string Hata;

        /// <summary>
        /// Dependency objects are created first, and this part's own VtOlustur runs last.
        /// </summary>
        public KiraVt()
        {
            // Constructed only for the objects its constructor creates; the AdresYaz calls in the
            // helpers below need them.
            new NumaratajVt();
            // The mobile service checks the calling institution against 016's EMOBKURUM, whose
            // cash desk refers to 033's TAHSVEZNE.
            new Tahsilat.WS.CVt.VtOlustur().GetVtOlustur();
            // 006's views over accruals and their payments (V_BVKTAHAKKUKTAHSILATDETAY, V_BVKBORCEX) need 033's tables.
            new BireyKurum.WS.CVt.VtOlustur().GetVtOlustur();
            // Creates, through VtObjeOlustur, the objects that VtEMobKurum's DorlezaVtObje lists;
            // EMobKurumSV.Kayit in the mobile test writes into them.
            new VtIslem().VtObjeOlustur(new EMobil.WS.CVt.VtEMobKurum().DorlezaVtObje());
            // KiraWSTests.Istek is static, so the fixture can build a request before any test
            // instance exists; the result is kept rather than asserted.
            Hata = new Kira.WS.KiraServis.SrvVeriTabaniSV().VtOlustur(new Kira.Lib.CInterface.VtOlusturType { ServisKontrol = KiraWSTests.Istek() });
        }
    }

    public class KiraWSTests : IClassFixture<KiraVt>
    {
        /// <summary>
        /// Sent both as each request's KurumLisans and as the institution query's LisansNo in the
        /// mobile test.
        /// </summary>
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        /// <summary>
        /// Shared by the helpers and tests for codes and years. A lookup by code finds this run's
        /// record as long as the random code is new.
        /// </summary>
        static readonly Random Rnd = new Random();
        readonly KiraVt vt;

        public KiraWSTests(KiraVt vt)
        {
            this.vt = vt;
        }

        /// <summary>
        /// Returns a new request on each call. A test that calls a service twice takes a second
        /// one, as the ServisKontrol reset in the activity test does.
        /// </summary>
        internal static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", Tarih = DateTime.Today, SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        [Fact]
        public void SrvVeriTabaniSV_tablolari_fonksiyonlari_ve_gorunumu_olusturur()
        {
            // The list mixes tables with the function FN_KIRASURESI and the view V_KIRABEYAN, so
            // VtObjeVarmi is used for all of them.
            foreach (string ad in new[] { "KIRAGENELPARAMETRE", "KIRAGRUPTANIMI", "KIRAMENKULTANIMI", "KIRAFALIYETTURU", "BVKBEYANDETAYKIRA", "BVKBEYANHESAPKIRA", "KIRAYETKI", "FN_KIRASURESI", "V_KIRABEYAN" })
                Assert.True(new VtIslem().VtObjeVarmi(ad), ad + ": " + vt.Hata);
        }

        [Fact]
        public void KiraFaliyetTuruSV_kaydeder_okur_listeler_iptal_eder()
        {
            KiraFaliyetTuruSV sv = new KiraFaliyetTuruSV();
            KiraFaliyetTuruType yaz = new KiraFaliyetTuruType { ServisKontrol = Istek() };
            // Rnd.Next(100000, 999999) gives a six-digit code from 100000 to 999998. It is set
            // without SetDegisenler, unlike Adi.
            yaz.KiraFaliyetTuru.Kodu = Rnd.Next(100000, 999999);
            // An assignment yields the assigned value, so Adi is set and the same value is handed
            // to SetDegisenler in one statement; the file uses this form throughout.
            yaz.KiraFaliyetTuru.SetDegisenler(yaz.KiraFaliyetTuru.Adi = "FALIYET " + yaz.KiraFaliyetTuru.Kodu);
            KiraFaliyetTuruCL kayit = sv.Kayit(yaz).KiraFaliyetTuru;
            // Kayit returns the stored record with its Id filled in.
            Assert.True(kayit.Id > 0 && kayit.Kodu > 0);

            KiraFaliyetTuruType oku = new KiraFaliyetTuruType { ServisKontrol = Istek() };
            oku.KiraFaliyetTuru.Kodu = kayit.Kodu;
            Assert.Equal(kayit.Adi, sv.OkuKey(oku).KiraFaliyetTuru.Adi);
            // aramaKodu narrows the list to this code, and the rows come back in the table
            // FALIYETTURU.
            DataTable dt = sv.GrupListeArama(new KiraFaliyetTuruType { ServisKontrol = Istek(), aramaKodu = kayit.Kodu }).Data.Tables["FALIYETTURU"];
            Assert.Equal(kayit.Adi, Assert.Single(dt.Rows.Cast<DataRow>())["ADI"]);

            KiraFaliyetTuruType sil = new KiraFaliyetTuruType { ServisKontrol = Istek() };
            sil.KiraFaliyetTuru.Id = kayit.Id;
            KiraFaliyetTuruType sonuc = sv.Iptal(sil);
            // Throughout this file a successful call leaves IslemSonuc false, and
            // IslemSonucAciklama is passed as the assertion message.
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // The request used by the first OkuKey is replaced before reading again.
            oku.ServisKontrol = Istek();
            // After Iptal, the read by key finds no record.
            Assert.False(sv.OkuKey(oku).KiraFaliyetTuru.KayitVarmi);
        }

        /// <summary>
        /// Saves a group with a random six-digit code and returns the stored record; each MenkulYaz
        /// call makes a new one.
        /// </summary>
        static KiraGrupTanimiCL GrupYaz()
        {
            KiraGrupTanimiType yaz = new KiraGrupTanimiType { ServisKontrol = Istek() };
            yaz.KiraGrupTanimi.Kodu = Rnd.Next(100000, 999999);
            yaz.KiraGrupTanimi.SetDegisenler(yaz.KiraGrupTanimi.Adi = "GRUP " + yaz.KiraGrupTanimi.Kodu);
            return new KiraGrupTanimiSV().Kayit(yaz).KiraGrupTanimi;
        }

        [Fact]
        public void KiraGrupTanimiSV_kaydeder_okur_ve_listeler()
        {
            KiraGrupTanimiCL grup = GrupYaz();
            Assert.True(grup.Id > 0 && grup.Kodu > 0);
            KiraGrupTanimiType oku = new KiraGrupTanimiType { ServisKontrol = Istek() };
            oku.KiraGrupTanimi.Id = grup.Id;
            Assert.Equal(grup.Kodu, new KiraGrupTanimiSV().OkuId(oku).KiraGrupTanimi.Kodu);
            // The list may hold groups from other tests and runs, so the test checks only that
            // this Id is present.
            DataTable dt = new KiraGrupTanimiSV().ListeTable(new KiraGrupTanimiType { ServisKontrol = Istek(), aramaTuru = 3 }).Data.Tables[0];
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => Convert.ToInt64(r["ID"]) == grup.Id);
        }

        [Fact]
        public void KiraYetkiSV_yetkileri_yeniden_yazar_ve_kullaniciyla_okur()
        {
            KiraYetiType yaz = new KiraYetiType { ServisKontrol = Istek() };
            yaz.Liste.Add(new KiraYetkiCL { KullaniciId = 1, Beyanduzeltme = 1, FarkTahakkukVarmı = 0, IkiyilarasiTahakkukVarmı = 1 });
            new KiraYetkiSV().Kayit(yaz);
            DataTable dt = new KiraYetkiSV().BeyanTipiOku(new KiraYetiType { ServisKontrol = Istek() }).Data.Tables[0];
            // Single with the user-1 filter keeps holding across runs only if Kayit replaces that
            // user's row instead of adding another.
            DataRow r = Assert.Single(dt.Rows.Cast<DataRow>(), x => Convert.ToInt64(x["KULLANICIID"]) == 1);
            // Convert.ToInt32 accepts whatever numeric type the reader returns for these columns.
            Assert.Equal(1, Convert.ToInt32(r["BEYANDUZETME"]));
            Assert.Equal(1, Convert.ToInt32(r["IKIYILARASITAHAKKUKVARMI"]));
        }

        /// <summary>
        /// Saves a property with a random code and name, a new group and the given BagimsizbolumId,
        /// and returns the stored record.
        /// </summary>
        static KiraMenkulTanimiCL MenkulYaz(long bolumId)
        {
            KiraMenkulTanimiType yaz = new KiraMenkulTanimiType { ServisKontrol = Istek() };
            yaz.KiraMenkulTanimi.Kodu = Rnd.Next(100000, 999999);
            yaz.KiraMenkulTanimi.SetDegisenler(yaz.KiraMenkulTanimi.Adi = "DUKKAN " + yaz.KiraMenkulTanimi.Kodu);
            yaz.KiraMenkulTanimi.SetDegisenler(yaz.KiraMenkulTanimi.GruptanimiId = GrupYaz().Id);
            yaz.KiraMenkulTanimi.SetDegisenler(yaz.KiraMenkulTanimi.BagimsizbolumId = bolumId);
            return new KiraMenkulTanimiSV().Kayit(yaz).KiraMenkulTanimi;
        }

        [Fact]
        public void KiraMenkulTanimiSV_menkulu_bagimsiz_bolumuyle_okur_ve_listeler()
        {
            // A fresh address, whose Bolum is the unit the property is tied to.
            NumaratajWSTests.Adres a = NumaratajWSTests.AdresYaz();
            KiraMenkulTanimiCL menkul = MenkulYaz(a.Bolum.Id);
            Assert.True(menkul.Id > 0);
            KiraMenkulTanimiType oku = new KiraMenkulTanimiType { ServisKontrol = Istek() };
            oku.KiraMenkulTanimi.Kodu = menkul.Kodu;
            KiraMenkulTanimiType okunan = new KiraMenkulTanimiSV().OkuKey(oku);
            Assert.Equal(menkul.Adi, okunan.KiraMenkulTanimi.Adi);
            // OkuKey also returns the unit record, matched here by its KpsKodu.
            Assert.Equal(a.Bolum.KpsKodu, okunan.BagimsizBolum.KpsKodu);
            // Other properties may be listed as well, so the test checks only that this Id is
            // present.
            DataTable dt = new KiraMenkulTanimiSV().ListeTable(new KiraMenkulTanimiType { ServisKontrol = Istek(), aramaTuru = 3 }).Data.Tables[0];
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => Convert.ToInt64(r["ID"]) == menkul.Id);
        }

        // A rent declaration of a new taxpayer on a new property, saved through the declaration
        // service with a two-year contract, and its first yearly period with one accrual line.
        class Beyan
        {
            public BvkSicilCL Sicil;
            public NumaratajWSTests.Adres Adres;
            public KiraMenkulTanimiCL Menkul;
            public KiraBeyanTahakkukType Sonuc;
            /// <summary>
            /// Reads through Sonuc, so it is only valid after BeyanYaz has set it.
            /// </summary>
            public long Id { get { return Sonuc.Beyan.Id; } }
        }

        /// <summary>
        /// With sozlesmeGunu 0 the contract ends on 31 December of the next year. A positive value
        /// ends it that many days after 1 January of yil; for example, yil 2010 and 368 give 4
        /// January 2011. The calling test fails if either save reports an error.
        /// </summary>
        static Beyan BeyanYaz(int yil, decimal tutar, int sozlesmeGunu = 0)
        {
            Beyan b = new Beyan { Adres = NumaratajWSTests.AdresYaz() };
            b.Menkul = MenkulYaz(b.Adres.Bolum.Id);
            BvkSicilType sicil = new BvkSicilType { ServisKontrol = Istek() };
            // Taxpayer codes run from 600000001 to 699999998, so queries filtered by this code see
            // only this declaration.
            sicil.Sicil.SetDegisenler(sicil.Sicil.Kodu = 600000000L + Rnd.Next(1, 99999999));
            sicil.Sicil.SetDegisenler(sicil.Sicil.MukelefTipi = 1);
            sicil.Sicil.SetDegisenler(sicil.Sicil.Adi = "KIRACI");
            sicil.Sicil.SetDegisenler(sicil.Sicil.Soyadi = "S" + sicil.Sicil.Kodu);
            b.Sicil = new BvkSicilSV().Islem("KAYIT", sicil).Sicil;
            // The region is built here and saved inline below, where its Id goes straight into the
            // declaration.
            SbtBolgeType bolge = new SbtBolgeType { ServisKontrol = Istek() };
            bolge.Bolge.Kodu = Rnd.Next(10000, 99999);
            bolge.Bolge.SetDegisenler(bolge.Bolge.Adi = "BOLGE");

            KiraBeyanTahakkukType t = new KiraBeyanTahakkukType { ServisKontrol = Istek() };
            t.Beyan.SetDegisenler(t.Beyan.BolgeId = new TntBolgeSV().Islem("KAYIT", bolge).Bolge.Id);
            t.Beyan.SetDegisenler(t.Beyan.SicilId = b.Sicil.Id);
            // The rent declaration type, taken from GelirBeyanTipleri.
            t.Beyan.SetDegisenler(t.Beyan.BeyanTipi = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri().BeyanTipi_Kira);
            t.Beyan.SetDegisenler(t.Beyan.BeyanSekli = 1);
            t.Beyan.SetDegisenler(t.Beyan.BagimsizBolumId = b.Adres.Bolum.Id);
            // Declared and accepted on 5 January, after the contract starts on 1 January.
            t.Beyan.SetDegisenler(t.Beyan.BeyanTarihi = new DateTime(yil, 1, 5));
            t.Beyan.SetDegisenler(t.Beyan.KabulTarihi = new DateTime(yil, 1, 5));
            t.Kira.SetDegisenler(t.Kira.Menkultanimid = b.Menkul.Id);
            t.Kira.SetDegisenler(t.Kira.SozlesmeBaslamaTarihi = new DateTime(yil, 1, 1));
            t.Kira.SetDegisenler(t.Kira.SozlesmeBitisTarihi = sozlesmeGunu > 0 ? new DateTime(yil, 1, 1).AddDays(sozlesmeGunu) : new DateTime(yil + 1, 12, 31));
            // The contract number is the year as text.
            t.Kira.SetDegisenler(t.Kira.SozlesmeNo = yil.ToString());
            // The declaration is saved first, because the accrual below needs its Id.
            b.Sonuc = new KiraBeyanTahakkukSV().Kayit(t);
            Assert.False(b.Sonuc.IslemSonuc, b.Sonuc.IslemSonucAciklama);

            // A separate request for period 1 of the same declaration and region, accrued on 10
            // January. TahakkukDetayKayitEdilsinmi is set so that the line added below is saved
            // too.
            KiraBeyanTahakkukType h = new KiraBeyanTahakkukType { ServisKontrol = Istek(), BolgeId = t.Beyan.BolgeId, BeyanId = b.Id, ModulKodu = 6, TahakkukTarihi = new DateTime(yil, 1, 10), TahakkukDetayKayitEdilsinmi = true };
            h.HesapKira.SetDegisenler(h.HesapKira.BeyanId = b.Id);
            h.HesapKira.SetDegisenler(h.HesapKira.Donemi = 1);
            h.HesapKira.SetDegisenler(h.HesapKira.Yili = yil);
            h.HesapKira.SetDegisenler(h.HesapKira.Matrah = tutar);
            // One line, instalment 1, due 31 January, with base, amount and total all equal to
            // tutar. The reports below read this value back as TOPLAM, MATRAH or TAHAKKUKTOPLAM.
            h.TahakkukDetayList.Add(new BvkTahakkukDetayCL { VergiKalemiId = SabitTanitimlarWSTests.VergiKalemi().Id, Yili = yil, Donem = 1, BeyanAltSira = 1, TaksitNo = 1, VadeTarihi = new DateTime(yil, 1, 31), Matrah = tutar, Tutar = tutar, Toplam = tutar });
            KiraBeyanTahakkukType hs = new KiraBeyanTahakkukSV().HesapKiraKayit(h);
            Assert.False(hs.IslemSonuc, hs.IslemSonucAciklama);
            return b;
        }

        [Fact]
        public void KiraBeyanTahakkukSV_beyani_donemi_ve_tahakkukuyla_kaydeder_ve_okur()
        {
            // Rnd.Next(2005, 2030) gives a year from 2005 to 2029.
            int yil = Rnd.Next(2005, 2030);
            Beyan b = BeyanYaz(yil, 1200m);
            Assert.True(b.Id > 0);
            KiraBeyanTahakkukType oku = new KiraBeyanTahakkukSV().BeyanOku("ID", new KiraBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = b.Id });
            Assert.Equal(b.Sicil.Id, oku.Sicil.Id);
            Assert.Equal(b.Menkul.Kodu, oku.KiraMenkulTanimi.Kodu);
            // The end date BeyanYaz sets by default.
            Assert.Equal(new DateTime(yil + 1, 12, 31), oku.Kira.SozlesmeBitisTarihi);
            // GridListe's only row is for yil.
            Assert.Equal(yil, Convert.ToInt32(Assert.Single(oku.GridListe.Tables[0].Rows.Cast<DataRow>())["YILI"]));
            KiraBeyanTahakkukType donem = new KiraBeyanTahakkukSV().HesapKiraDonemOku(new KiraBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = b.Id, Donemi = 1 });
            Assert.Equal(1200m, donem.HesapKira.Matrah);
            // The period's Matrah and the single grid row's TOPLAM both equal the 1200 passed to
            // BeyanYaz.
            Assert.Equal(1200m, Convert.ToDecimal(Assert.Single(donem.GridListe.Tables[0].Rows.Cast<DataRow>())["TOPLAM"]));
        }

        [Fact]
        public void KiraLogSV_beyanin_kayit_bilgilerini_ve_tahakkuklarini_verir()
        {
            Beyan b = BeyanYaz(Rnd.Next(2005, 2030), 300m);
            // Header data comes in USTBILGILER, one row with the taxpayer code, and the accrual
            // comes in GRIDBILGILERI.
            DataSet ds = new KiraLogSV().KiraBilgileriDoldur(new KiraLogType { ServisKontrol = Istek(), BeyanId = b.Id }).Data;
            Assert.Equal(b.Sicil.Kodu, Convert.ToInt64(Assert.Single(ds.Tables["USTBILGILER"].Rows.Cast<DataRow>())["KODU"]));
            Assert.Equal(300m, Convert.ToDecimal(Assert.Single(ds.Tables["GRIDBILGILERI"].Rows.Cast<DataRow>())["TOPLAM"]));
        }

        [Fact]
        public void KiraListeBeyanTahakkukSV_sicilin_beyanini_menkuluyle_listeler()
        {
            Beyan b = BeyanYaz(Rnd.Next(2005, 2030), 300m);
            // Queried by taxpayer code, so the new taxpayer's single declaration is the only row.
            DataTable dt = new KiraListeBeyanTahakkukSV().Liste(new KiraBeyanListesiType { ServisKontrol = Istek(), SicilKodu = b.Sicil.Kodu }).Data.Tables[0];
            DataRow r = Assert.Single(dt.Rows.Cast<DataRow>());
            Assert.Equal(b.Id, Convert.ToInt64(r["BVKBEYANID"]));
            Assert.Equal(b.Menkul.Adi, r["MENKULADI"]);
        }

        // A contract with no end date is still held to the contract start bounds.
        [Fact]
        public void KiraListeBeyanTahakkukSV_sozlesme_baslama_sinirini_bitis_tarihi_olmayana_da_uygular()
        {
            int yil = Rnd.Next(2005, 2030);
            Beyan b = BeyanYaz(yil, 300m);
            // BeyanYaz always sets an end date, so this SQL clears it to reach the case.
            VtIslem.ExecuteNonQuery("UPDATE BVKBEYANDETAYKIRA SET SOZLESMEBITISTARIHI = NULL WHERE BVKBEYANID = " + b.Id);
            // Counts the rows when SozlesmeBslBslTarihi is 1 January of y. The contract starts on
            // 1 January of yil, so y = yil lists it and y = yil + 1 does not.
            Func<int, int> liste = y => new KiraListeBeyanTahakkukSV().Liste(new KiraBeyanListesiType { ServisKontrol = Istek(), SicilKodu = b.Sicil.Kodu, SozlesmeBslBslTarihi = new DateTime(y, 1, 1) }).Data.Tables[0].Rows.Count;
            Assert.Equal(1, liste(yil));
            Assert.Equal(0, liste(yil + 1));
        }

        [Fact]
        public void KiraAnalizlerSV_gecen_yil_tahakkuku_olup_bu_yil_olmayan_uzun_sozlesmeyi_bulur()
        {
            int yil = Rnd.Next(2005, 2030);
            Beyan b = BeyanYaz(yil, 500m);
            // Using the same code as both bounds of the taxpayer range limits the RAPOR table to
            // this declaration.
            Func<int, DataTable> analiz = y => new KiraAnalizlerSV().TahakkukKontrol(new AnalizlerType { ServisKontrol = Istek(), IslemYili = y, BslSicilKodu = b.Sicil.Kodu, BtsSicilKodu = b.Sicil.Kodu }).Data.Tables["RAPOR"];
            // For yil + 1 the only accrual is in the year before, and the contract runs until 31
            // December of yil + 1. The row therefore appears, with TOPLAM2 holding the 500 accrued
            // in yil.
            Assert.Equal(500m, Convert.ToDecimal(Assert.Single(analiz(yil + 1).Rows.Cast<DataRow>())["TOPLAM2"]));
            // For yil itself there is no accrual in the year before and one in that year, so
            // nothing is listed.
            Assert.Empty(analiz(yil).Rows);
        }

        // SOZLESMEBITISTARIHI - SOZLESMEBASLAMATARIHI > 366 is Oracle's date difference, in days: a
        // contract that ends 365 days after its start (01.01) is not listed, one of 368 days is.
        [Fact]
        public void KiraAnalizlerSV_sozlesme_suresini_gun_olarak_karsilastirir()
        {
            int yil = Rnd.Next(2005, 2030);
            // Each call writes a new declaration whose contract ends gun days after 1 January of
            // yil, then counts its rows for yil + 1.
            Func<int, int> satir = gun =>
            {
                Beyan b = BeyanYaz(yil, 500m, gun);
                return new KiraAnalizlerSV().TahakkukKontrol(new AnalizlerType { ServisKontrol = Istek(), IslemYili = yil + 1, BslSicilKodu = b.Sicil.Kodu, BtsSicilKodu = b.Sicil.Kodu }).Data.Tables["RAPOR"].Rows.Count;
            };
            // Whether or not yil is a leap year, the end date is 365 days after the start, which
            // is not above 366.
            Assert.Equal(0, satir(365));
            Assert.Equal(1, satir(368));
        }

        [Fact]
        public void KiraMenkulTasimaSV_beyani_baska_menkulun_bolumune_tasir()
        {
            Beyan b = BeyanYaz(Rnd.Next(2005, 2030), 100m);
            NumaratajWSTests.Adres yeni = NumaratajWSTests.AdresYaz();
            KiraMenkulTanimiCL menkul = MenkulYaz(yeni.Bolum.Id);
            // The move names its target by property code; the new property sits on a fresh
            // address.
            KiraMenkulTasimaType sonuc = new KiraMenkulTasimaSV().Kayit(new KiraMenkulTasimaType { ServisKontrol = Istek(), BeyanId = b.Id, MenkulKodu = menkul.Kodu });
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            KiraBeyanTahakkukType oku = new KiraBeyanTahakkukSV().BeyanOku("ID", new KiraBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = b.Id });
            // After the move, the declaration points at the new property and at that property's
            // unit.
            Assert.Equal(yeni.Bolum.Id, oku.Beyan.BagimsizBolumId);
            Assert.Equal(menkul.Id, oku.Kira.Menkultanimid);
        }

        // The move history keeps the declaration's old sequence and the one it got at the new unit.
        [Fact]
        public void KiraMenkulTanimiSV_adres_tasimasi_beyanin_yeni_sirasini_gecmise_yazar()
        {
            Beyan b = BeyanYaz(Rnd.Next(2005, 2030), 100m);
            // Sequence 7 is set with SQL so that the old value can be told apart from the 1 the
            // declaration gets at a fresh unit.
            VtIslem.ExecuteNonQuery("UPDATE BVKBEYAN SET BEYANSIRA = 7 WHERE ID = " + b.Id);
            // AdresTasima moves the property, found by its code, to another new unit, and the
            // history row shows that its declaration moves with it.
            KiraMenkulTanimiType sonuc = new KiraMenkulTanimiSV().AdresTasima(new KiraMenkulTanimiType { ServisKontrol = Istek(), menkulkodu = b.Menkul.Kodu, BagimsizBolumId = NumaratajWSTests.AdresYaz().Bolum.Id });
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // Exactly one history row exists for this declaration, read straight from
            // BVKBEYANTASIMA.
            DataRow r = Assert.Single(VtIslem.ExecuteReader("SELECT BEYANSIRAESKI, BEYANSIRAYENI FROM BVKBEYANTASIMA WHERE BVKBEYANID = " + b.Id).Rows.Cast<DataRow>());
            Assert.Equal(7L, Convert.ToInt64(r["BEYANSIRAESKI"]));
            Assert.Equal(1L, Convert.ToInt64(r["BEYANSIRAYENI"]));
        }

        [Fact]
        public void KiraRaporlarSV_sicilin_tahakkukunu_ve_beyanini_listeler()
        {
            Beyan b = BeyanYaz(Rnd.Next(2005, 2030), 700m);
            // The same code is used as both bounds. The criteria object carries its request in
            // Istek and is reused below with a new one.
            KiraTahakkukListesiSorguKriteri k = new KiraTahakkukListesiSorguKriteri { Istek = Istek(), BslSicilKodu = b.Sicil.Kodu, BtsSicilKodu = b.Sicil.Kodu, RaporTipi = 1 };
            // With RaporTipi 1, the single row's TAHAKKUKTOPLAM is the 700 accrued by BeyanYaz.
            Assert.Equal(700m, Convert.ToDecimal(Assert.Single(new KiraRaporlarSV().TahakkukListesi(k).Rows.Cast<DataRow>())["TAHAKKUKTOPLAM"]));
            k.Istek = Istek();
            Assert.Single(new KiraRaporlarSV().BeyanListesi(k).Rows);
            // The property report reads the declaration's taxpayer from FN_MENKULDURUMU's text.
            DataTable menkul = new KiraRaporlarSV().MenkulRapor(new MenkulRaporlariType { ServisKontrol = Istek(), RaporlandirmaSekli = 1, BslMenkulKodu = b.Menkul.Kodu, BtsMenkulKodu = b.Menkul.Kodu }).Data.Tables[0];
            Assert.Equal(b.Sicil.Kodu, Convert.ToInt64(Assert.Single(menkul.Rows.Cast<DataRow>())["SICILKODU"]));
        }

        // Report 5 (amounts with address) filtered by region reads the region of the declaration.
        [Fact]
        public void KiraRaporlarSV_bolgeye_gore_menkul_tutar_raporunu_verir()
        {
            int yil = Rnd.Next(2005, 2030);
            Beyan b = BeyanYaz(yil, 700m);
            // Report 5 for yil and the declaration's saved region, bounded to this property's
            // code; its single row's MATRAH is the 700 base.
            MenkulRaporlariType k = new MenkulRaporlariType { ServisKontrol = Istek(), RaporlandirmaSekli = 5, Yili = yil, BolgeId = b.Sonuc.Beyan.BolgeId, BslMenkulKodu = b.Menkul.Kodu, BtsMenkulKodu = b.Menkul.Kodu };
            Assert.Equal(700m, Convert.ToDecimal(Assert.Single(new KiraRaporlarSV().MenkulRapor(k).Data.Tables[0].Rows.Cast<DataRow>())["MATRAH"]));
        }

        [Fact]
        public void KiraKontrollerSV_sozlesme_tarihi_olmayan_beyani_bulur()
        {
            Beyan b = BeyanYaz(Rnd.Next(2005, 2030), 100m);
            // Runs one kind of check, passed as the enum's long value, and returns the first
            // table.
            Func<Kira.Lib.CEnum.enumKiraKontrol, DataTable> kontrol = tur => new KiraKontrollerSV().Kontrol(new KiraKontrollerType { ServisKontrol = Istek(), KontrolTuru = (long)tur }).Data.Tables[0];
            // BeyanYaz sets a contract number and both contract dates, and with these the taxpayer
            // is listed under SozlesmeNoTarYok but not under SozlesmeBasTarYok. Other rows may be
            // listed too, so Contains is used.
            Assert.Contains(kontrol(Kira.Lib.CEnum.enumKiraKontrol.SozlesmeNoTarYok).Rows.Cast<DataRow>(), r => Convert.ToInt64(r["SICILKODU"]) == b.Sicil.Kodu);
            Assert.DoesNotContain(kontrol(Kira.Lib.CEnum.enumKiraKontrol.SozlesmeBasTarYok).Rows.Cast<DataRow>(), r => Convert.ToInt64(r["SICILKODU"]) == b.Sicil.Kodu);
        }

        [Fact]
        public void KiraGenelParametreSV_belediye_sicilini_ve_damga_kalemini_saklar_okur()
        {
            // A declaration is written only to get a new taxpayer.
            BvkSicilCL sicil = BeyanYaz(Rnd.Next(2005, 2030), 1m).Sicil;
            KiraGenelParametreType yaz = new KiraGenelParametreType { ServisKontrol = Istek() };
            // These fields are set directly, without SetDegisenler, and saved through the KAYIT
            // operation.
            yaz.GenelParametre.Belediyebvksicilid = sicil.Id;
            long kalemId = SabitTanitimlarWSTests.VergiKalemi().Id;
            yaz.GenelParametre.DamgaVergiKaleniId = kalemId;
            yaz.GenelParametre.RaporBaslik1 = "BELEDIYE " + sicil.Kodu;
            new KiraGenelParametreSV().Islem("KAYIT", yaz);
            KiraGenelParametreType oku = new KiraGenelParametreSV().Islem("OKU", new KiraGenelParametreType { ServisKontrol = Istek() });
            Assert.Equal("BELEDIYE " + sicil.Kodu, oku.GenelParametre.RaporBaslik1);
            // OKU returns, next to the parameters, the taxpayer and the tax item resolved from the
            // stored ids.
            Assert.Equal(sicil.Kodu, oku.Sicil.Kodu);
            Assert.Equal(kalemId, oku.SbtVergiKalemiCL.Id);
        }

        [Fact]
        public void KiraBeyanKapanisSV_beyani_kapatir_ve_kapanisi_iptal_eder()
        {
            Beyan b = BeyanYaz(Rnd.Next(2005, 2030), 100m);
            KiraBeyanKapanisSV sv = new KiraBeyanKapanisSV();
            // The closing request repeats the declaration's type, form, unit, taxpayer and id; the
            // header below carries the closing date and the reason.
            KiraBeyanKapanisType kapat = new KiraBeyanKapanisType { ServisKontrol = Istek(), BolumTipi = 6, BeyanTipi = b.Sonuc.Beyan.BeyanTipi, BeyanSekli = 1, BagimsizBolumId = b.Adres.Bolum.Id, BeyanId = b.Id, SicilId = b.Sicil.Id };
            kapat.BeyanKapanisBaslik.SetDegisenler(kapat.BeyanKapanisBaslik.BeyanId = b.Id);
            kapat.BeyanKapanisBaslik.SetDegisenler(kapat.BeyanKapanisBaslik.SicilId = b.Sicil.Id);
            kapat.BeyanKapanisBaslik.SetDegisenler(kapat.BeyanKapanisBaslik.KapanisTarihi = DateTime.Today);
            kapat.BeyanKapanisBaslik.SetDegisenler(kapat.BeyanKapanisBaslik.KapanisNedeni = "TAHLIYE");
            KiraBeyanKapanisType sonuc = sv.Kayit(kapat);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // Once the declaration is closed, V_BVKBEYAN shows 1 in BEYANKAPANMISMI.
            Assert.Equal(1, Convert.ToInt32(VtIslem.ExecuteScalar("SELECT BEYANKAPANMISMI FROM V_BVKBEYAN WHERE BVKBEYANID = " + b.Id)));
            KiraBeyanKapanisType oku = sv.BeyanOku(new KiraBeyanKapanisType { ServisKontrol = Istek(), BeyanId = b.Id });
            Assert.Equal("TAHLIYE", oku.BeyanKapanisBaslik.KapanisNedeni);

            // The header passed to Iptal is the one BeyanOku read back.
            KiraBeyanKapanisType iptal = sv.Iptal(new KiraBeyanKapanisType { ServisKontrol = Istek(), BeyanId = b.Id, BeyanKapanisBaslik = oku.BeyanKapanisBaslik });
            Assert.False(iptal.IslemSonuc, iptal.IslemSonucAciklama);
            // After Iptal, the view shows 0 again.
            Assert.Equal(0, Convert.ToInt32(VtIslem.ExecuteScalar("SELECT BEYANKAPANMISMI FROM V_BVKBEYAN WHERE BVKBEYANID = " + b.Id)));
        }

        [Fact]
        public void EMobilKiraSV_kurumu_dogrular_ve_beyanin_sozlesmesini_verir()
        {
            Beyan b = BeyanYaz(Rnd.Next(2005, 2030), 100m);
            EMobil.Lib.CInterface.EMobKurumType kurum = new EMobil.Lib.CInterface.EMobKurumType { ServisKontrol = Istek() };
            // Kodu is a multiple of 100000, from 100000000 to 999800000.
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Kodu = 100000L * Rnd.Next(1000, 9999));
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Adi = "KIRA KURUM");
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Sifre = "gizli");
            // The code as stored is the one the queries below use.
            long kod = new EMobil.WS.EMobilServis.EMobKurumSV().Kayit(kurum).KurumCL.Kodu;
            // Queries with the given password and declaration id; the institution is identified by
            // license, code and password.
            Func<string, long, Kira.Lib.Lib.EMobil.Type.EMobilKiraHesapDetayCType> sor = (sifre, beyanId) => new EMobilKiraSV().KiraHesapDetay(new Kira.Lib.Lib.EMobil.Type.EMobilKiraHesapDetayGType
            {
                BeyanId = beyanId,
                KurumSorguCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumSorguCL { LisansNo = Lisans, Kodu = kod, Sifre = sifre }
            });
            Kira.Lib.Lib.EMobil.Type.EMobilKiraHesapDetayCType sonuc = sor("gizli", b.Id);
            // HataKodu 0 comes with the detail filled in.
            Assert.Equal(0, sonuc.HataCLib.HataKodu);
            Assert.Equal(b.Menkul.Adi, sonuc.KiraHesapDetayCLib.MenkultanimAdi);
            // A wrong password gives code 3. A declaration id 100000 past this one gives 11111,
            // which holds only while no declaration has that id.
            Assert.Equal(3, sor("yanlis", b.Id).HataCLib.HataKodu);
            Assert.Equal(11111, sor("gizli", b.Id + 100000).HataCLib.HataKodu);
        }

        [Fact]
        public void EMobilKiraCI_kesirli_gecikme_oranini_verir()
        {
            Beyan b = BeyanYaz(Rnd.Next(2005, 2030), 100m);
            // Set with SQL, since BeyanYaz gives no delay rate. EMobilKiraCI is then called
            // directly with the declaration id, without a request.
            VtIslem.ExecuteNonQuery("UPDATE BVKBEYANDETAYKIRA SET GECIKMEORANI = 2.75 WHERE BVKBEYANID = " + b.Id);
            // The value comes back as 2.75, with its fraction kept.
            Assert.Equal(2.75m, new Kira.WS.CIslem.EMobilKiraCI().KiraHesapDetay(b.Id).GecikmeOrani);
        }
    }
}
