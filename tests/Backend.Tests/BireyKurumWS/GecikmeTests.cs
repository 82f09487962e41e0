using System;
using System.Data;
using System.Linq;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BireyKurum.WS.BireyKurumServis;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using Tahsilat.WS.TahsilatServis;
using Xunit;

namespace Backend.Tests.BireyKurumWS
{
    /// <summary>
    /// Debts read with their late-payment charge: 006's FN_GECIKME on the rates that 031's own job
    /// writes, through the debt list of BvkSicilSV.
    /// </summary>
    public partial class BireyKurumWSTests
    {
        // The rates of one late-payment type, through 031's TntGecikmeOranlariSV (it also writes a
        // 1986 row with the earliest rate, and each row's end as the next row's start).
        internal static void OranYaz(int tip, int aylikGunluk, params (DateTime tarih, decimal oran)[] oranlar)
        {
            SbtGecikmeOranlariType yaz = new SbtGecikmeOranlariType { ServisKontrol = Istek(), GecikmeTipi = tip };
            foreach (var o in oranlar)
                yaz.Tablo.Add(new SbtGecikmeOranlariTablo { GecikmeTipi = tip, Tarih = o.tarih, Oran = o.oran, AylikGunluk = aylikGunluk });
            new TntGecikmeOranlariSV().Kayit(yaz);
        }

        // 033's collection settings: debts listed one line an accrual (or in `borcSekli`), and the least charge.
        internal static void TahsilatParametresiYaz(decimal enAzGecikme = 0, int borcSekli = 1)
        {
            TahsilatGenelParametreCL p = new TahsilatGenelParametreCL();
            p.SetDegisenler(p.KayitTipi = 1);
            p.SetDegisenler(p.Sira = 0);
            p.SetDegisenler(p.EmlakBorcSekli = borcSekli);
            p.SetDegisenler(p.EnAzGecikmeTutari = enAzGecikme);
            TahsilatGenelParametreType yaz = new TahsilatGenelParametreType { ServisKontrol = Istek() };
            yaz.GenelParametreListe.Add(p);
            new TahsilatGenelParametreSV().Islem("KAYIT", yaz);
        }

        // A person owing one accrual of `tutar` due on `vade`, under a tax item of late-payment type `tip`.
        static BvkSicilCL BorcluYaz(int tip, DateTime vade, decimal tutar)
        {
            BvkSicilCL sicil = SicilYaz();
            BvkSicilTahakkukType beyan = BeyanYaz(sicil, VergiKalemiYaz(tip), tutar, vade);
            Assert.False(beyan.IslemSonuc, beyan.IslemSonucAciklama);
            return sicil;
        }

        static BvkSicilType BorcDurumu(BvkSicilCL sicil, DateTime tarih)
        {
            BvkSicilType sor = new BvkSicilType { ServisKontrol = Istek(), aramaKodu = sicil.Kodu, aramaSonOdemeTarihi = tarih };
            sor.Sicil.Id = sicil.Id;
            return new BvkSicilSV().SicilBorcDurumuListe(sor);
        }

        // The charge on 1000 due on `vade`, read on `tarih`.
        static decimal Gecikme(int tip, DateTime vade, DateTime tarih)
        {
            DataRow satir = Assert.Single(BorcDurumu(BorcluYaz(tip, vade, 1000m), tarih).Data.Tables[0].Rows.Cast<DataRow>());
            return Convert.ToDecimal(satir["GECIKME"]);
        }

        // 1000 due 15.01.2024, read 20.04.2024, 2.5 % a month: a month begun counts, Jan 16 to
        // Apr 20 begins four (16.01, 16.02, 16.03, 16.04), 4 x 2.5 % = 10 % = 100.00; the total owed
        // is 1100.00.
        [Fact]
        public void BvkSicilSV_borc_durumunu_gecikmesiyle_ve_toplamiyla_verir()
        {
            TahsilatParametresiYaz();
            OranYaz(1, 1, (new DateTime(2020, 1, 1), 2.5m));
            BvkSicilCL sicil = BorcluYaz(1, new DateTime(2024, 1, 15), 1000m);
            BvkSicilType sonuc = BorcDurumu(sicil, new DateTime(2024, 4, 20));
            DataRow satir = Assert.Single(sonuc.Data.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(1000m, Convert.ToDecimal(satir["BORCTOPLAM"]));
            Assert.Equal(100m, Convert.ToDecimal(satir["GECIKME"]));
            Assert.Equal(1100m, Convert.ToDecimal(satir["EK_SONUCTOPLAM"]));
            Assert.Equal(1100m, sonuc.SicilToplamBorc);
        }

        // With no debt mode in the collection settings (0) the debts come one line an accrual, as in mode 1.
        [Fact]
        public void BvkSicilSV_borc_sekli_sifirsa_borcu_tahakkuk_satiriyla_verir()
        {
            BvkSicilCL sicil = BorcluYaz(1, new DateTime(2024, 1, 15), 1000m);
            try
            {
                TahsilatParametresiYaz(borcSekli: 0);
                DataRow satir = Assert.Single(BorcDurumu(sicil, new DateTime(2024, 1, 10)).Data.Tables[0].Rows.Cast<DataRow>());
                Assert.Equal(1000m, Convert.ToDecimal(satir["BORCTOPLAM"]));
            }
            finally
            {
                TahsilatParametresiYaz();
            }
        }

        // Monthly rates over two periods: 2.5 % from 2020, 3 % from 01.03.2024. Due 15.01.2024, read
        // 20.04.2024: the first rate's period ends 01.03, whose day (1) is before the due day (15),
        // so it holds the months begun 16.01 and 16.02 (2 x 2.5 = 5 %); the second holds 16.03 and
        // 16.04 (2 x 3 = 6 %): 11 % of 1000 = 110.00.
        [Fact]
        public void FN_GECIKME_aylik_oranlari_donemlerine_gore_toplar()
        {
            TahsilatParametresiYaz();
            OranYaz(1, 1, (new DateTime(2020, 1, 1), 2.5m), (new DateTime(2024, 3, 1), 3m));
            Assert.Equal(110m, Gecikme(1, new DateTime(2024, 1, 15), new DateTime(2024, 4, 20)));
        }

        // Daily rates (yearly %), 36 from 01.01.2024 and 48 from 01.03.2024; due 15.01.2024, read
        // 20.04.2024. The first period runs to the day before the next rate, 29.02: 29.02 - 15.01 =
        // 45 days x 36 = 1620; the last runs from its own start to the reading date: 20.04 - 01.03 =
        // 50 days x 48 = 2400; 4020 in all. Type 2 counts a 360-day year: 1000 x 4020 / 36000 =
        // 111.67; type 3 a 365-day one: 1000 x 4020 / 36500 = 110.14; type 4 as type 3.
        [Fact]
        public void FN_GECIKME_gunluk_oranlari_360_ve_365_gunluk_yila_boler()
        {
            TahsilatParametresiYaz();
            foreach (int tip in new[] { 2, 3, 4 })
                OranYaz(tip, 2, (new DateTime(2024, 1, 1), 36m), (new DateTime(2024, 3, 1), 48m));
            DateTime vade = new DateTime(2024, 1, 15), tarih = new DateTime(2024, 4, 20);
            Assert.Equal(111.67m, Gecikme(2, vade, tarih));
            Assert.Equal(110.14m, Gecikme(3, vade, tarih));
            Assert.Equal(110.14m, Gecikme(4, vade, tarih));
        }

        // Due on the last day of the first rate's period (29.02.2024) the first period holds no day
        // and the second counts alone: 20.04 - 01.03 = 50 days x 48 = 2400; 1000 x 2400 / 36500 = 65.75.
        [Fact]
        public void FN_GECIKME_gunluk_oranda_gunu_olmayan_donemi_sifir_sayar()
        {
            TahsilatParametresiYaz();
            OranYaz(3, 2, (new DateTime(2024, 1, 1), 36m), (new DateTime(2024, 3, 1), 48m));
            Assert.Equal(65.75m, Gecikme(3, new DateTime(2024, 2, 29), new DateTime(2024, 4, 20)));
        }

        // No charge before the due date, nor on a debt due on a weekend and read on the Monday
        // after (15.04.2024 is a Monday; due Saturday 13.04); due Friday 12.04 it is late by one
        // month begun: 2.5 % of 1000 = 25.00.
        [Fact]
        public void FN_GECIKME_vadesi_gelmemis_ve_hafta_sonu_vadeli_borca_gecikme_yazmaz()
        {
            TahsilatParametresiYaz();
            OranYaz(1, 1, (new DateTime(2020, 1, 1), 2.5m));
            DateTime pazartesi = new DateTime(2024, 4, 15);
            Assert.Equal(0m, Gecikme(1, new DateTime(2024, 5, 12), pazartesi));
            Assert.Equal(0m, Gecikme(1, new DateTime(2024, 4, 13), pazartesi));
            Assert.Equal(25m, Gecikme(1, new DateTime(2024, 4, 12), pazartesi));
        }

        // A charge under the least amount of the collection settings is raised to it: 1000 due
        // 12.04.2024 read 15.04 gives 25.00, and 40.00 with a least charge of 40.
        [Fact]
        public void FN_GECIKME_en_az_gecikme_tutarini_uygular()
        {
            OranYaz(1, 1, (new DateTime(2020, 1, 1), 2.5m));
            try
            {
                TahsilatParametresiYaz(40m);
                Assert.Equal(40m, Gecikme(1, new DateTime(2024, 4, 12), new DateTime(2024, 4, 15)));
            }
            finally
            {
                TahsilatParametresiYaz();
            }
        }
            // The debt report of BvkRaporlarSV, with the charge up to the request's system date:
        // 1000 due 15.01.2024 read 20.04.2024 at 2.5 % a month is 100.00 (see above), 1100.00 owed.
        [Fact]
        public void BvkRaporlarSV_borc_listesi_gecikmeyi_istegin_tarihine_kadar_hesaplar()
        {
            OranYaz(1, 1, (new DateTime(2020, 1, 1), 2.5m));
            BvkSicilCL sicil = BorcluYaz(1, new DateTime(2024, 1, 15), 1000m);
            ServisIstek istek = new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = new DateTime(2024, 4, 20), KurumLisans = Lisans }.YeniServisIstek();
            DataTable dt = new BvkRaporlarSV().TahakkukBorcListesi(new TahakkukListesiSorguKriteri
            {
                Istek = istek, RaporTipi = 1, GecikmeliMi = 1, BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu,
                VergiGrubu = "", BolumTipi = "", BeyanTipi = "",
            });
            DataRow satir = Assert.Single(dt.Rows.Cast<DataRow>());
            Assert.Equal(100m, Convert.ToDecimal(satir["GECIKMETOPLAM"]));
            Assert.Equal(1100m, Convert.ToDecimal(satir["GENELBORCTOPLAM"]));
        }

        // Layout 8 with an installment count of 2 keeps only the person with more due rows: one
        // with three due accruals comes back (SAYI 3), one with a single one does not.
        [Fact]
        public void BvkRaporlarSV_borc_listesi_taksit_sayisindan_fazla_borcu_olani_verir()
        {
            SbtVergiKalemiCL vergi = VergiKalemiYaz();
            BvkSicilCL cok = SicilYaz(), tek = SicilYaz();
            for (int i = 0; i < 3; i++)
                BeyanYaz(cok, vergi, 100m);
            BeyanYaz(tek, vergi, 100m);
            DataTable dt = new BvkRaporlarSV().TahakkukBorcListesi(new TahakkukListesiSorguKriteri
            {
                Istek = Istek(), RaporTipi = 8, TaksitSayisi = 2, BslVergiKalemi = vergi.Kodu, BtsVergiKalemi = vergi.Kodu,
                VergiGrubu = "", BolumTipi = "", BeyanTipi = "",
            });
            DataRow satir = Assert.Single(dt.Rows.Cast<DataRow>());
            Assert.Equal(cok.Kodu, Convert.ToInt64(satir["SICILKODU"]));
            Assert.Equal(3, Convert.ToInt32(satir["SAYI"]));
        }

        // The debtors to be sent an SMS, with the charge up to today (the view V_BVKBORCEX): 1000
        // due on the 1st, three months before this month, at 2.5 % a month; a month begun counts,
        // so this month counts too once its 1st has passed: 4 (3 on the 1st) x 25.00.
        [Fact]
        public void BvkSmsGonderimSV_gecikmeli_borclulari_listeler()
        {
            TahsilatParametresiYaz();
            OranYaz(1, 1, (new DateTime(2020, 1, 1), 2.5m));
            DateTime vade = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-3);
            BvkSicilCL sicil = BorcluYaz(1, vade, 1000m);
            BvkSicilType tel = new BvkSicilType { ServisKontrol = Istek() };
            tel.Sicil.Id = sicil.Id;
            tel.Sicil.Kodu = sicil.Kodu;
            tel.Sicil.SetDegisenler(tel.Sicil.CepTelefonu = "5321112233");
            new BvkSicilSV().Islem("KAYIT", tel);

            BvkSmsGonderimType sor = new BvkSmsGonderimType { ServisKontrol = Istek(), BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu, GecikmeliMi = 1, BolumTipi = "", BeyanTipi = "" };
            DataRow satir = Assert.Single(new BvkSmsGonderimSV().SmsGonderilecekBorclularListe(sor).Data.Tables["LISTE"].Rows.Cast<DataRow>());
            decimal gecikme = 25m * (DateTime.Today.Day > 1 ? 4 : 3);
            Assert.Equal(1000m, Convert.ToDecimal(satir["BORCTOPLAM"]));
            Assert.Equal(gecikme, Convert.ToDecimal(satir["GECIKME"]));
            Assert.Equal(1000m + gecikme, Convert.ToDecimal(satir["SONUCTOPLAM"]));
        }

        // The accrual slip of a declaration lists its accrual line, and the cancel screen's debt
        // list the same open line with its region.
        [Fact]
        public void BvkBeyanTahakkukFisiSV_ve_BvkTahakkukIptalSV_beyanin_tahakkukunu_ve_borcunu_verir()
        {
            BvkSicilCL sicil = SicilYaz();
            BvkSicilTahakkukType beyan = BeyanYaz(sicil, VergiKalemiYaz(1), 250m, new DateTime(2024, 1, 15));
            DataRow fis = Assert.Single(new BvkBeyanTahakkukFisiSV().BeyanOku(new BvkBeyanTahakkukFisiType { ServisKontrol = Istek(), BeyanId = beyan.Beyan.Id }).Data.Tables["BVKTAHAKKUKFISI"].Rows.Cast<DataRow>());
            Assert.Equal(250m, Convert.ToDecimal(fis["TOPLAM"]));
            Assert.Equal(new DateTime(2024, 1, 15), Convert.ToDateTime(fis["VADETARIHI"]));

            DataRow borc = Assert.Single(new BvkTahakkukIptalSV().TahakkukBorc(new BvkTahakkukIptalType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu }).Data.Tables["TAHAKKUKBORCDETAY"].Rows.Cast<DataRow>());
            Assert.Equal(250m, Convert.ToDecimal(borc["BORCTOPLAM"]));
            Assert.Equal(sicil.Kodu, Convert.ToInt64(borc["KODU"]));
        }
    }
}
