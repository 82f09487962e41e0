/*
 * Runs the Ctv services against a real database. xUnit builds one CtvVt for the class, and its
 * constructor first creates the other parts' objects through EmlakVt and then Ctv's own tables and
 * view. The tests share the same database, and each one makes its own rows with random codes:
 * taxpayers from SicilYaz, and regions and file numbers from Kod. CtvBorcluYaz brings together the
 * collection parameters and rate from BireyKurumWSTests, one new taxpayer and CtvBeyanYaz's
 * declaration with a single accrual of 1000, and Gecikme computes the late charge that the debt
 * tests expect for it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Backend.Tests.BireyKurumWS;
using Backend.Tests.EmlakWS;
using Backend.Tests.NumaratajWS;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.BireyKurumServis;
using Ctv.Lib.CInterface;
using Ctv.Lib.CLib;
using Ctv.Lib.Lib.EMobil.Type;
using Ctv.WS.CtvServis;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using Xunit;

namespace Backend.Tests.CtvWS
{
    /// <summary>
    /// Creates the objects of 002, 031, 027, 006 and 014 (through 014's fixture; the property
    /// search reads 014's view) and then this part's tables and view through its own
    /// SrvVeriTabaniSV, once for the test class; 031's fixture has loaded its fixed tax items
    /// (Ctv's is 50).
    /// </summary>
    public class CtvVt
    {
        /// <summary>
        /// Holds the text returned by Ctv's VtOlustur when the fixture ran.
        /// </summary>
        public string Hata;

        public CtvVt()
        {
            // Runs only for its side effects, and it has to come first because Ctv's view and
            // tables are built on the objects it creates.
            new EmlakVt();
            Hata = new Ctv.WS.CtvServis.SrvVeriTabaniSV().VtOlustur(new Ctv.Lib.CInterface.VtOlusturType { ServisKontrol = CtvWSTests.Istek() });
        }
    }

    public class CtvWSTests : IClassFixture<CtvVt>
    {
        /// <summary>
        /// Read once from the test configuration's LisansNo key and copied into every request.
        /// </summary>
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        /// <summary>
        /// Shared by all the helpers that make codes, so rows from different tests and runs get
        /// different keys.
        /// </summary>
        static readonly Random Rnd = new Random();

        public CtvWSTests(CtvVt vt)
        {
        }

        /// <summary>
        /// Builds a request for user 1 (ADMIN) dated today and returns what YeniServisIstek makes
        /// of it; the fixture and every service call use it.
        /// </summary>
        internal static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", Tarih = DateTime.Today, SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so codes run from 10000 to 99998.
        /// </summary>
        static long Kod()
        {
            return Rnd.Next(10000, 99999);
        }

        /// <summary>
        /// The arguments map in order to the user, the declaration correction flag, the difference
        /// accrual flag and the two-year accrual flag.
        /// </summary>
        static CtvYetkiCL Yetki(long kullaniciId, int duzeltme, int fark, int ikiYil)
        {
            return new CtvYetkiCL { KullaniciId = kullaniciId, Beyanduzeltme = duzeltme, FarkTahakkukVarmı = fark, IkiyilarasiTahakkukVarmı = ikiYil };
        }

        /// <summary>
        /// Saves a natural-person taxpayer with a code from 800000001 to 899999998 through
        /// BvkSicilSV's KAYIT operation. The assert stops the calling test right here if the save
        /// returned no id.
        /// </summary>
        static BvkSicilCL SicilYaz()
        {
            BvkSicilType yaz = new BvkSicilType { ServisKontrol = Istek() };
            yaz.Sicil.SetDegisenler(yaz.Sicil.Kodu = 800000000L + Rnd.Next(1, 99999999));
            yaz.Sicil.SetDegisenler(yaz.Sicil.MukelefTipi = 1);
            yaz.Sicil.SetDegisenler(yaz.Sicil.Adi = "CTV");
            yaz.Sicil.SetDegisenler(yaz.Sicil.Soyadi = "MUKELLEF");
            BvkSicilCL sicil = new BvkSicilSV().Islem("KAYIT", yaz).Sicil;
            Assert.True(sicil.Id > 0);
            return sicil;
        }

        /// <summary>
        /// The fixture should have created the three tables and the V_CTVBEYAN view.
        /// </summary>
        [Fact]
        public void SrvVeriTabaniSV_tablolari_ve_gorunumu_olusturur()
        {
            foreach (string ad in new[] { "CTVGENELPARAMETRE", "BVKBEYANDETAYCTV", "CTVYETKI", "V_CTVBEYAN" })
                Assert.True(new VtIslem().VtObjeVarmi(ad), ad);
        }

        [Fact]
        public void CtvGenelParametreSV_kaydeder_ve_vergi_kalemiyle_okur()
        {
            // The module's tax item has the fixed id 50 (CtvGenelParametreCL.VergiKalemiIdCtv).
            CtvGenelParametreSV sv = new CtvGenelParametreSV();
            // The random title lets the read below tell this save apart from one made by an
            // earlier run.
            string baslik = "CTV " + Kod();
            CtvGenelParametreType yaz = new CtvGenelParametreType { ServisKontrol = Istek() };
            yaz.GenelParametre.RaporBaslik1 = baslik;
            yaz.GenelParametre.Tahakkukiptalmi = 1;
            sv.Islem("KAYIT", yaz);

            CtvGenelParametreType oku = sv.Islem("OKU", new CtvGenelParametreType { ServisKontrol = Istek() });
            Assert.True(oku.GenelParametre.KayitVarmi);
            Assert.Equal(baslik, oku.GenelParametre.RaporBaslik1);
            Assert.Equal(1, oku.GenelParametre.Tahakkukiptalmi);
            Assert.Equal(50, oku.VergiKalemi.Id);
            // Deleting the parameters is expected to return no object at all.
            Assert.Null(sv.Islem("SIL", new CtvGenelParametreType { ServisKontrol = Istek() }));
        }

        // Kayit replaces the whole table: a user saved twice keeps one row, with the last flags.
        [Fact]
        public void CtvYetkiSV_kaydi_tabloyu_yeniler_ve_kullanici_basina_bir_satir_yazar()
        {
            CtvYetkiSV sv = new CtvYetkiSV();
            sv.Kayit(new CtvYetiType { ServisKontrol = Istek(), Liste = new List<CtvYetkiCL> { Yetki(1, 0, 0, 0) } });
            // The second save lists user 1 with new flags and also a user with id 0. The
            // single-row assert below shows that only user 1 is written, with the flags from this
            // save.
            sv.Kayit(new CtvYetiType { ServisKontrol = Istek(), Liste = new List<CtvYetkiCL> { Yetki(1, 1, 0, 1), Yetki(0, 1, 1, 1) } });

            DataTable dt = VtIslem.ExecuteReader("SELECT * FROM CTVYETKI");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal(1L, Convert.ToInt64(dt.Rows[0]["SERVISKULLANICIID"]));
            Assert.Equal(1, Convert.ToInt32(dt.Rows[0]["BEYANDUZETME"]));
            Assert.Equal(0, Convert.ToInt32(dt.Rows[0]["FARKTAHAKKUKVARMI"]));
            Assert.Equal(1, Convert.ToInt32(dt.Rows[0]["IKIYILARASITAHAKKUKVARMI"]));
            // BeyanTipiOku returns the authority table under the name CTVYETKI.
            Assert.Equal("CTVYETKI", sv.BeyanTipiOku(new CtvYetiType { ServisKontrol = Istek() }).Data.Tables[0].TableName);
        }

        // A save that cannot write one of its users (no such service user) fails whole: the rows saved before stay.
        [Fact]
        public void CtvYetkiSV_kaydi_yazamazsa_onceki_yetkileri_korur()
        {
            CtvYetkiSV sv = new CtvYetkiSV();
            sv.Kayit(new CtvYetiType { ServisKontrol = Istek(), Liste = new List<CtvYetkiCL> { Yetki(1, 1, 0, 1) } });
            // Id 999999999 matches no service user, so the save throws. The single row that
            // remains below is the one from the earlier save, which means user 1's zero flags from
            // this failed call were not kept.
            Assert.ThrowsAny<Exception>(() => sv.Kayit(new CtvYetiType { ServisKontrol = Istek(), Liste = new List<CtvYetkiCL> { Yetki(1, 0, 0, 0), Yetki(999999999, 1, 1, 1) } }));

            DataRow satir = Assert.Single(VtIslem.ExecuteReader("SELECT * FROM CTVYETKI").Rows.Cast<DataRow>());
            Assert.Equal(1L, Convert.ToInt64(satir["SERVISKULLANICIID"]));
            Assert.Equal(1, Convert.ToInt32(satir["BEYANDUZETME"]));
        }

        [Fact]
        public void CtvBeyanTahakkukSV_sabitleri_ve_kullanicinin_yetkisini_yukler()
        {
            // The user saved here is user 1, the same id Istek sends, so SabitYukleme should
            // return these flags as the calling user's authority.
            new CtvYetkiSV().Kayit(new CtvYetiType { ServisKontrol = Istek(), Liste = new List<CtvYetkiCL> { Yetki(1, 1, 1, 0) } });
            // For declaration type 8 the constant load returns five tables.
            CtvBeyanTahakkukType sonuc = new CtvBeyanTahakkukSV().SabitYukleme(new CtvBeyanTahakkukType { ServisKontrol = Istek(), BeyanTipi = 8 });
            Assert.Equal(5, sonuc.Data.Tables.Count);
            Assert.True(sonuc.CtvYetki.KayitVarmi);
            Assert.Equal(1, sonuc.CtvYetki.FarkTahakkukVarmı);
            Assert.Equal(0, sonuc.CtvYetki.IkiyilarasiTahakkukVarmı);
        }

        [Fact]
        public void CtvBeyanTahakkukSV_sicili_ve_aktif_pasif_beyan_sayilarini_okur()
        {
            // A taxpayer that has just been created has no declaration, so both the active and the
            // passive counts read zero.
            BvkSicilCL sicil = SicilYaz();
            CtvBeyanTahakkukType sonuc = new CtvBeyanTahakkukSV().SicilBeyanSira(new CtvBeyanTahakkukType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu, BeyanTipi = 8, SicilBeyanSira = 1 });
            Assert.Equal(sicil.Id, sonuc.Sicil.Id);
            Assert.False(sonuc.Beyan.KayitVarmi);
            DataTable aktifPasif = sonuc.Data.Tables["AKTIFPASIF"];
            Assert.Equal(0L, Convert.ToInt64(aktifPasif.Rows[0]["AKTIF"]));
            Assert.Equal(0L, Convert.ToInt64(aktifPasif.Rows[0]["PASIF"]));
        }

        // A Ctv declaration of a new person with one accrual of 1000 under tax item 50 (late-payment
        // type 1 from 031's load job), due 01.01.2024, through CtvBeyanTahakkukSV's own Kayit; the
        // monthly rate of type 1 is 2.5 % from 2020 on.
        static BvkSicilCL CtvBorcluYaz()
        {
            // Sets up the collection parameters and late-charge type 1 at 2.5 % a month, the rate
            // that Gecikme assumes.
            BireyKurumWSTests.TahsilatParametresiYaz();
            BireyKurumWSTests.OranYaz(1, 1, (new DateTime(2020, 1, 1), 2.5m));
            BvkSicilCL sicil = SicilYaz();
            // Dated 01.12.2023, so the declaration is accepted before its accrual falls due on
            // 01.01.2024.
            CtvBeyanYaz(sicil, new DateTime(2023, 12, 1));
            return sicil;
        }

        // The person's declaration, accepted and accrued on the given day.
        static CtvBeyanTahakkukType CtvBeyanYaz(BvkSicilCL sicil, DateTime tarih)
        {
            // A new region with a random code is saved for every declaration, and its id goes onto
            // the declaration.
            SbtBolgeType bolge = new SbtBolgeType { ServisKontrol = Istek() };
            bolge.Bolge.Kodu = Kod();
            bolge.Bolge.SetDegisenler(bolge.Bolge.Adi = "BOLGE");
            // The declaration is filed under module 8, and TahakkukTarihi uses the same day as the
            // declaration and acceptance dates.
            CtvBeyanTahakkukType t = new CtvBeyanTahakkukType { ServisKontrol = Istek(), ModulKodu = 8, TahakkukTarihi = tarih, TahakkukDetayKayitEdilsinmi = true };
            t.Beyan.SetDegisenler(t.Beyan.BolgeId = new TntBolgeSV().Islem("KAYIT", bolge).Bolge.Id);
            t.Beyan.SetDegisenler(t.Beyan.SicilId = sicil.Id);
            t.Beyan.SetDegisenler(t.Beyan.BeyanTipi = new GelirBeyanTipleri().BeyanTipi_Ctv);
            t.Beyan.SetDegisenler(t.Beyan.BeyanSekli = 1);
            // The independent section comes from an address that NumaratajWSTests.AdresYaz
            // creates.
            t.Beyan.SetDegisenler(t.Beyan.BagimsizBolumId = NumaratajWSTests.AdresYaz().Bolum.Id);
            t.Beyan.SetDegisenler(t.Beyan.BeyanTarihi = tarih);
            t.Beyan.SetDegisenler(t.Beyan.KabulTarihi = tarih);
            // A single line of year 2024, instalment 1: base, amount and total are all 1000, due
            // 01.01.2024.
            t.TahakkukDetayList.Add(new BvkTahakkukDetayCL { VergiKalemiId = 50, Yili = 2024, TaksitNo = 1, VadeTarihi = new DateTime(2024, 1, 1), Matrah = 1000m, Tutar = 1000m, Toplam = 1000m });
            CtvBeyanTahakkukType sonuc = new CtvBeyanTahakkukSV().Kayit(t);
            // These services report success with IslemSonuc false; when it is true,
            // IslemSonucAciklama carries the message shown by the assert.
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            return sonuc;
        }

        // FN_GECIKME's monthly charge on 1000 due 01.01.2024, read today (the view reads SYSDATE):
        // every month begun after the due day counts, 02.01.2024, 02.02.2024 ... up to today's
        // month, whose period has begun only once today is past its 1st; 2.5 % a month = 25.00 each.
        static decimal Gecikme()
        {
            DateTime bugun = DateTime.Today;
            // For example, on 15.03.2025 this is 12 + 2 + 1 = 15 months, or 375.00. On 01.03.2025
            // the current month has not begun yet, so it is 14 months, or 350.00.
            int ay = (bugun.Year - 2024) * 12 + (bugun.Month - 1) + (bugun.Day > 1 ? 1 : 0);
            return 25m * ay;
        }

        // The person's debt read on the declaration form: principal and charge of the overdue accrual,
        // in all (TIPI 1) and for the Ctv declarations (TIPI 3, declaration type 8).
        [Fact]
        public void CtvBeyanTahakkukSV_sicilin_borcunu_gecikmesiyle_okur()
        {
            BvkSicilCL sicil = CtvBorcluYaz();
            CtvBeyanTahakkukType sonuc = new CtvBeyanTahakkukSV().SicilOkuKey(new CtvBeyanTahakkukType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu, BeyanTipi = 8 });
            DataTable borc = sonuc.Data.Tables["BEYANBORC"];
            // Single picks the row of the given TIPI and fails if that type is missing or appears
            // more than once.
            Func<int, decimal> toplam = tip => Convert.ToDecimal(borc.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["TIPI"]) == tip)["TOPLAM"]);
            Assert.Equal(1000m + Gecikme(), toplam(1));
            // Both totals are the same because the only debt this taxpayer has is the Ctv accrual.
            Assert.Equal(1000m + Gecikme(), toplam(3));
        }

        // The debt reports by person and by accrual line (1) and by person and tax item (2) give the
        // principal, the charge and their sum.
        [Fact]
        public void CtvRaporlarSV_borc_listesi_gecikmeyi_verir()
        {
            BvkSicilCL sicil = CtvBorcluYaz();
            foreach (int raporTipi in new[] { 1, 2 })
            {
                // The code range starts and ends at this one taxpayer, and the empty strings leave
                // the other filters open.
                DataTable liste = new CtvRaporlarSV().TahakkukBorcListesi(new CtvTahakkukListesiSorguKriteri { Istek = Istek(), BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu, VergiGrubu = "", BolumTipi = "", BeyanTipi = "", RaporTipi = raporTipi });
                // Both report types give one row, because there is one accrual line and one tax
                // item.
                DataRow satir = Assert.Single(liste.Rows.Cast<DataRow>());
                Assert.Equal(1000m, Convert.ToDecimal(satir["BORCTOPLAM"]));
                Assert.Equal(Gecikme(), Convert.ToDecimal(satir["GECIKMETOPLAM"]));
                Assert.Equal(1000m + Gecikme(), Convert.ToDecimal(satir["GENELBORCTOPLAM"]));
            }
        }

        // A declaration accepted today whose accrual line has been closed today (the closing and its
        // cancellation keep the line): cancelling the declaration cannot delete the line, so it is
        // refused and rolled back, the Ctv detail and the line stay.
        [Fact]
        public void CtvBeyanTahakkukSV_beyan_iptali_kapanmis_tahakkuk_satirini_silemezse_reddedilir()
        {
            // Saves a parameter row with default values before the declaration and its
            // cancellation are made.
            new CtvGenelParametreSV().Islem("KAYIT", new CtvGenelParametreType { ServisKontrol = Istek() });
            BvkSicilCL sicil = SicilYaz();
            // Accepted today, so the accrual line and the closing below both fall on today.
            BvkBeyanCL beyan = CtvBeyanYaz(sicil, DateTime.Today).Beyan;
            // The declaration has a single accrual line, and this reads its id through the header
            // that links it to the declaration.
            long detay = Convert.ToInt64(VtIslem.ExecuteScalar("SELECT D.ID FROM BVKTAHAKKUKDETAY D JOIN BVKTAHAKKUKBASLIK B ON B.ID = D.BVKTAHAKKUKBASLIKID WHERE B.BVKBEYANID = " + beyan.Id));
            CtvkBeyanKapanisType kapanis = new CtvkBeyanKapanisType { ServisKontrol = Istek(), BolumTipi = 1, BeyanTipi = 8, BeyanSekli = 1, BagimsizBolumId = beyan.BagimsizBolumId, BeyanId = beyan.Id, SicilId = sicil.Id };
            kapanis.BeyanKapanisBaslik.SetDegisenler(kapanis.BeyanKapanisBaslik.BeyanId = beyan.Id);
            kapanis.BeyanKapanisBaslik.SetDegisenler(kapanis.BeyanKapanisBaslik.KapanisTarihi = DateTime.Today);
            kapanis.BeyanKapanisBaslik.SetDegisenler(kapanis.BeyanKapanisBaslik.KapanisNedeni = "KAPANDI");
            kapanis.BeyanKapanisDetayList.Add(new BvkBeyanKapanisDetayCL { TahakkukDetayId = detay, BorcTutar = 1000m, BorcToplam = 1000m });
            // The closing takes the whole 1000 of that line.
            CtvkBeyanKapanisType kapandi = new CtvBeyanKapanisSV().Kayit(kapanis);
            Assert.False(kapandi.IslemSonuc, kapandi.IslemSonucAciklama);

            CtvBeyanTahakkukType sonuc = new CtvBeyanTahakkukSV().BeyanIptal(new CtvBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = beyan.Id });
            // IslemSonuc true here means the cancellation was refused, and it comes with a
            // non-empty message.
            Assert.True(sonuc.IslemSonuc);
            Assert.NotEqual("", sonuc.IslemSonucAciklama);
            // Neither the line nor the Ctv detail was deleted, so the refused cancellation left
            // nothing half done.
            Assert.Equal(1L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM BVKTAHAKKUKDETAY WHERE ID = " + detay)));
            Assert.Equal(1L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM BVKBEYANDETAYCTV WHERE BVKBEYANID = " + beyan.Id)));
        }

        [Fact]
        public void CtvBeyanDokumuSV_sicil_bilgilerini_doldurur()
        {
            BvkSicilCL sicil = SicilYaz();
            // DosyaNo -1 is handed in and is expected back unchanged, next to the taxpayer that
            // was looked up by code.
            BeyanDokumuBilgileri sonuc = new CtvBeyanDokumuSV().SicilDoldur(new BeyanDokumuBilgileri { Istek = Istek(), SicilKodu = sicil.Kodu, DosyaNo = -1 });
            Assert.Equal(sicil.Id, sonuc.SicilBilgileri.Id);
            Assert.Equal(-1, sonuc.DosyaNo);
        }

        [Fact]
        public void CtvRaporlarSV_sicili_kodundan_okur_ve_tahakkuk_listesi_verir()
        {
            BvkSicilCL sicil = SicilYaz();
            CtvRaporlarSV sv = new CtvRaporlarSV();
            SicilType oku = new SicilType { ServisKontrol = Istek() };
            oku.Sicil.Kodu = sicil.Kodu;
            Assert.Equal(sicil.Id, sv.SicilOkuKey(oku).Sicil.Id);
            DataTable liste = sv.TahakkukListesi(new CtvTahakkukListesiSorguKriteri { Istek = Istek(), BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu, VergiGrubu = "", BolumTipi = "", BeyanTipi = "", OdemeSekli = "", RaporTipi = 1 });
            // A taxpayer with no declaration has no accrual lines to list.
            Assert.Equal(0, liste.Rows.Count);
        }

        // In a new region only file 5 is given: between 3 and 7 the gaps are 3-4 and 6-7.
        [Fact]
        public void CtvRaporlarSV_dosya_no_listesi_bosluklari_sinirlariyla_verir()
        {
            SbtBolgeType bolge = new SbtBolgeType { ServisKontrol = Istek() };
            bolge.Bolge.Kodu = Kod();
            bolge.Bolge.SetDegisenler(bolge.Bolge.Adi = "BOLGE");
            long bolgeId = new TntBolgeSV().Islem("KAYIT", bolge).Bolge.Id;
            // Because the region is new, file 5 is the only number assigned in it.
            BvkSicilDosyaNoType dosya = new BvkSicilDosyaNoType { ServisKontrol = Istek(), BolgeId = bolgeId, BolumTipi = 1, BeyanTipi = 51, DosyaNo = 5, SicilKodu = SicilYaz().Kodu };
            // IslemSonuc false means the file number was saved.
            Assert.False(new BvkSicilDosyaNoSV().Kayit(dosya).IslemSonuc);

            // Report type 1 lists only the unassigned ranges, so the assigned file 5 does not get
            // a row of its own.
            DataTable liste = new CtvRaporlarSV().DosyaNoListesi(new Ctv.Lib.CInterface.DosyaNoListesiType { ServisKontrol = Istek(), BolgeId = bolgeId, BslDosyaNo = 3, BtsDosyaNo = 7, BolumTipi = "0", RaporTipi = 1 }).Data.Tables["DOSYA"];
            Assert.Equal(new[] { "3 İLE 4 ARASINDAKİ DOSYALAR HERHANGİ BİR SİCİLE ATANMAMIŞ", "6 İLE 7 ARASINDAKİ DOSYALAR HERHANGİ BİR SİCİLE ATANMAMIŞ" }, liste.Rows.Cast<DataRow>().Select(r => r["BILGI"].ToString()));
        }

        // In a new region two taxpayers hold file 5 (declaration types 51 and 52): file 8 is still found, so the gap is 6-7.
        [Fact]
        public void CtvRaporlarSV_dosya_no_listesi_ayni_numaradan_sonrakileri_bulur()
        {
            SbtBolgeType bolge = new SbtBolgeType { ServisKontrol = Istek() };
            bolge.Bolge.Kodu = Kod();
            bolge.Bolge.SetDegisenler(bolge.Bolge.Adi = "BOLGE");
            long bolgeId = new TntBolgeSV().Islem("KAYIT", bolge).Bolge.Id;
            foreach (var (beyanTipi, dosyaNo) in new[] { (51, 5), (52, 5), (51, 8) })
                Assert.False(new BvkSicilDosyaNoSV().Kayit(new BvkSicilDosyaNoType { ServisKontrol = Istek(), BolgeId = bolgeId, BolumTipi = 1, BeyanTipi = beyanTipi, DosyaNo = dosyaNo, SicilKodu = SicilYaz().Kodu }).IslemSonuc);

            DataTable liste = new CtvRaporlarSV().DosyaNoListesi(new Ctv.Lib.CInterface.DosyaNoListesiType { ServisKontrol = Istek(), BolgeId = bolgeId, BslDosyaNo = 5, BtsDosyaNo = 8, BolumTipi = "0", RaporTipi = 3 }).Data.Tables["DOSYA"];
            // Report type 3 also lists the assigned files, one row per holder, which gives file 5
            // twice. Only the first ten characters are compared, so the gap row is matched by the
            // start of its text.
            Assert.Equal(new[] { "DOSYA NO:5", "DOSYA NO:5", "6 İLE 7 AR", "DOSYA NO:8" }, liste.Rows.Cast<DataRow>().Select(r => r["BILGI"].ToString().Substring(0, 10)));
        }

        [Fact]
        public void CtvEmlakIsyeriAramaSV_emlak_beyani_olmayan_sicili_bulmaz()
        {
            BvkSicilCL sicil = SicilYaz();
            CtvEmlakIsyeriAramaType ara = new CtvEmlakIsyeriAramaType { ServisKontrol = Istek() };
            ara.raporDegisken.Kodu = sicil.Kodu;
            // The search answers with a BVKSICIL table, and it is empty for a taxpayer without a
            // property declaration.
            DataTable dt = new CtvEmlakIsyeriAramaSV().SicilListe(ara).Data.Tables[0];
            Assert.Equal("BVKSICIL", dt.TableName);
            Assert.Equal(0, dt.Rows.Count);
        }

        [Fact]
        public void CtvBeyanKapanisSV_ve_CtvAnalizlerSV_bolge_listelerini_yukler()
        {
            // The closing screen's constant load returns exactly one table.
            Assert.Single(new CtvBeyanKapanisSV().SabitYukleme(new CtvkBeyanKapanisType { ServisKontrol = Istek() }).Data.Tables);
            AnalizType analiz = new CtvAnalizlerSV().SabitYukleme(new AnalizType { ServisKontrol = Istek() });
            Assert.NotNull(analiz.BolgeListe);
            Assert.NotNull(analiz.FaaliyetTuruListe);
        }

        [Fact]
        public void CtvYeniYilTahakkukSV_kullanicinin_bolgelerini_yukler()
        {
            // The first table returned is the user's region authority list, SBTBOLGEYETKI.
            CtvYeniYilTahakkukType sonuc = new CtvYeniYilTahakkukSV().SabitYukleme(new CtvYeniYilTahakkukType { ServisKontrol = Istek() });
            Assert.Equal("SBTBOLGEYETKI", sonuc.Data.Tables[0].TableName);
        }

        [Fact]
        public void EMobilCtvSV_gecersiz_beyan_kimligini_kurum_sorgusundan_once_reddeder()
        {
            // Called with no ServisKontrol and BeyanId 0, the service returns an answer rather
            // than throwing, with error code 10911 and a message.
            EMobilCtvHesapDetayCType sonuc = new EMobilCtvSV().CtvHesapDetay(new EMobilCtvHesapDetayGType { BeyanId = 0 });
            Assert.Equal(10911, sonuc.HataCLib.HataKodu);
            Assert.NotEqual("", sonuc.HataCLib.HataAciklama);
        }
    }
}
