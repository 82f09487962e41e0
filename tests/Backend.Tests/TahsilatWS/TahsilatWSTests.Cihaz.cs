using System;
using System.Data;
using System.Linq;
using Backend.Tests.BireyKurumWS;
using BelmeRo.Lib.EMobil.Lib;
using BireyKurum.Lib.CLib;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using Tahsilat.Lib.EMobil.Lib;
using Tahsilat.Lib.EMobil.Type;
using Tahsilat.WS.TahsilatServis;
using Xunit;

namespace Backend.Tests.TahsilatWS
{
    /// <summary>
    /// Debts read with their late-payment charge (006's FN_GECIKMEHESAP) and paid: at the desk
    /// through TahsilatIslemiSV, and from a device through ECihazSV and EMobilCihazSV.
    /// </summary>
    public partial class TahsilatWSTests
    {
        // A person owing 1000 due 15.01.2024 (a Monday) under a tax item of late-payment type
        // `tip` (0: none), with 2.5 % a month for type 1 and the receipt style `basimSekli`.
        static BvkSicilCL BorcluYaz(int tip = 1, int basimSekli = 2)
        {
            ParametreYaz(basimSekli);
            BireyKurumWSTests.OranYaz(1, 1, (new DateTime(2020, 1, 1), 2.5m));
            BvkSicilCL sicil = BireyKurumWSTests.SicilYaz();
            BireyKurumWSTests.BeyanYaz(sicil, BireyKurumWSTests.VergiKalemiYaz(tip), 1000m, new DateTime(2024, 1, 15));
            return sicil;
        }

        static TahsilatIslemiType BorcOku(long vezneKodu, long sicilKodu)
        {
            TahsilatIslemiType t = new TahsilatIslemiType { ServisKontrol = Istek(), IslemTuru = 1, SicilKodu = sicilKodu, OdemeTarihi = new DateTime(2024, 4, 20), VezneMakbuzTarihi = DateTime.Today, VezneMakbuzSeri = "A" };
            t.Vezne.Kodu = vezneKodu;
            return new TahsilatIslemiSV().BorcOku(t);
        }

        // A payment at the desk of `tutar` and its charge `gecikme` on the accrual line of `borc`.
        static TahsilatIslemiType Odeme(long vezneKodu, long sicilKodu, DataRow borc, decimal tutar, decimal gecikme, int odemeTipi = 1, decimal? sonuc = null)
        {
            TahsilatIslemiType t = new TahsilatIslemiType { ServisKontrol = Istek(), SicilKodu = sicilKodu, OdemeTarihi = new DateTime(2024, 4, 20), VezneMakbuzTarihi = DateTime.Today, VezneMakbuzSeri = "A", VezneOdemeSekli = 1, VezneOdemeTipi = odemeTipi };
            t.Vezne.Kodu = vezneKodu;
            t.TahsilatBorcSecilenler.Add(new TahsilatBorcSecilenler
            {
                TahakkukDetayId = Convert.ToInt64(borc["BVKTAHAKKUKDETAYID"]), Tutar = tutar, Toplam = tutar, Gecikme = gecikme, HesaplananGecikme = gecikme, SonucToplam = sonuc ?? tutar + gecikme,
                VadeTarihi = new DateTime(2024, 1, 15), BolumTipi = 5, BeyanTipi = 51, EmlakBorcSekli = 1, TaksitNo = 1, Aciklama = "ODEME"
            });
            return new TahsilatIslemiSV().TahsilatKayit(t);
        }

        // 1000 due 15.01.2024 read for a payment on 20.04.2024 at 2.5 % a month: four months begun
        // (16.01, 16.02, 16.03, 16.04), 10 % = 100.00. Paying 400 and its charge of 40 writes the
        // desk's receipt 1 of 440.00; read again, 600 is left with a charge of 60.00.
        [Fact]
        public void TahsilatIslemiSV_borcu_gecikmesiyle_okur_odemeyi_makbuza_yazar()
        {
            BvkSicilCL sicil = BorcluYaz();
            TahsilatVezneCL vezne = VezneYaz();
            DataRow borc = Assert.Single(BorcOku(vezne.Kodu, sicil.Kodu).Data.Tables["BORC"].Rows.Cast<DataRow>());
            Assert.Equal(1000m, Convert.ToDecimal(borc["BORCTOPLAM"]));
            Assert.Equal(100m, Convert.ToDecimal(borc["GECIKME"]));
            Assert.Equal(1100m, Convert.ToDecimal(borc["EK_SONUCTOPLAM"]));

            TahsilatIslemiType sonuc = Odeme(vezne.Kodu, sicil.Kodu, borc, 400m, 40m);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            Assert.Equal(1, sonuc.HesaplananMakbuzNosu);
            Assert.Equal(440m, sonuc.HesaplananMakbuzToplami);

            borc = Assert.Single(BorcOku(vezne.Kodu, sicil.Kodu).Data.Tables["BORC"].Rows.Cast<DataRow>());
            Assert.Equal(600m, Convert.ToDecimal(borc["BORCTOPLAM"]));
            Assert.Equal(60m, Convert.ToDecimal(borc["GECIKME"]));
        }

        // An unknown desk or register code is refused; a tax item that takes no late charge is
        // listed with none.
        [Fact]
        public void TahsilatIslemiSV_borc_okuma_tanimsiz_vezne_sicili_reddeder_gecikmesiz_kaleme_gecikme_yazmaz()
        {
            BvkSicilCL sicil = BorcluYaz(0);
            TahsilatVezneCL vezne = VezneYaz();
            Assert.Equal("Vezne kodu tanımsız..(TahsilatIslemiSV.Svc_BorcOku)", BorcOku(-1, sicil.Kodu).IslemSonucAciklama);
            Assert.Equal("Sicil kodu tanımsız..(TahsilatIslemiSV.Svc_BorcOku)", BorcOku(vezne.Kodu, -1).IslemSonucAciklama);
            DataRow borc = Assert.Single(BorcOku(vezne.Kodu, sicil.Kodu).Data.Tables["BORC"].Rows.Cast<DataRow>());
            Assert.Equal(0m, Convert.ToDecimal(borc["GECIKME"]));
            Assert.Equal(1000m, Convert.ToDecimal(borc["EK_SONUCTOPLAM"]));
        }

        // A payment is refused, and nothing written, for an unknown desk or person, no payment type,
        // more than is owed, a charge that does not add up to the line's total, or a declaration
        // type with no receipt style in the settings.
        [Fact]
        public void TahsilatIslemiSV_tahsilat_kaydi_tutarsiz_odemeyi_reddeder()
        {
            BvkSicilCL sicil = BorcluYaz();
            TahsilatVezneCL vezne = VezneYaz();
            DataRow borc = BorcOku(vezne.Kodu, sicil.Kodu).Data.Tables["BORC"].Rows[0];
            Assert.Equal("Vezne kodu tanımsız..(TahsilatIslemiSV.Svc_TahsilatKayit)", Odeme(-1, sicil.Kodu, borc, 10m, 0m).IslemSonucAciklama);
            Assert.Equal("Sicil tanımlı değil(TahsilatIslemiSV.Svc_TahsilatKayit)", Odeme(vezne.Kodu, -1, borc, 10m, 0m).IslemSonucAciklama);
            Assert.Equal("Ödeme tipi tanımlı değil", Odeme(vezne.Kodu, sicil.Kodu, borc, 10m, 0m, 0).IslemSonucAciklama);
            Assert.Equal("Tahsil edilecek tutar karşığı yok(TahsilatIslemiCI_TahsilatKayit)", Odeme(vezne.Kodu, sicil.Kodu, borc, 1000.01m, 0m).IslemSonucAciklama);
            Assert.Equal("Tahsil edilecek rakamlar tutarsız (Toplam+Gecikme=Borc değerini vermiyor)..(TahsilatIslemiCI_TahsilatKayit)", Odeme(vezne.Kodu, sicil.Kodu, borc, 10m, 1m, 1, 10m).IslemSonucAciklama);
            TahsilatGenelParametreType yaz = new TahsilatGenelParametreType { ServisKontrol = Istek() };
            yaz.GenelParametreListe.Add(new TahsilatGenelParametreCL { KayitTipi = 1, Sira = 0, MakbuzSeri = "T", MakbuzSatirSayisi = 12 });
            new TahsilatGenelParametreSV().Islem("KAYIT", yaz);
            Assert.Equal("Beyan tipi tanımsız..(TahsilatIslemiCI_TahsilatKayit)", Odeme(vezne.Kodu, sicil.Kodu, borc, 10m, 0m).IslemSonucAciklama);
            Assert.Equal(1000m, Convert.ToDecimal(BorcOku(vezne.Kodu, sicil.Kodu).Data.Tables["BORC"].Rows[0]["BORCTOPLAM"]));
        }

        // With receipt style 3 the principal and its charge stand on lines of their own: 400 and 40.
        [Fact]
        public void TahsilatIslemiSV_basim_sekli_3_gecikmeyi_ayri_satira_yazar()
        {
            BvkSicilCL sicil = BorcluYaz(1, 3);
            TahsilatVezneCL vezne = VezneYaz();
            Odeme(vezne.Kodu, sicil.Kodu, BorcOku(vezne.Kodu, sicil.Kodu).Data.Tables["BORC"].Rows[0], 400m, 40m);
            DataTable satirlar = new TahsilatMakbuzIslemiSV().MakbuzOku(MakbuzIstek(vezne, 1)).Data.Tables["MAKBUZDETAY"];
            Assert.Equal(new[] { 400m, 40m }, satirlar.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["SONUCTOPLAM"])).ToArray());
        }

        // A mobile user of the desk, saved through 022's BvkMobilKullaniciTanitimiSV, with the
        // right to collect; returns how a device signs in as it.
        static EMobilKurumSorguCL MobilKullaniciYaz(long vezneId)
        {
            GenThk.Lib.CInterface.BvkMobilKullaniciTanitimiType yaz = new GenThk.Lib.CInterface.BvkMobilKullaniciTanitimiType { ServisKontrol = Istek() };
            yaz.MobilKullanici.SetDegisenler(yaz.MobilKullanici.Kodu = Kod());
            yaz.MobilKullanici.SetDegisenler(yaz.MobilKullanici.ServisKulaniciId = 1);
            yaz.MobilKullanici.SetDegisenler(yaz.MobilKullanici.Sifre = "gizli");
            yaz.MobilKullanici.SetDegisenler(yaz.MobilKullanici.TahsilatYetkisiVarMi = 1);
            yaz.MobilKullanici.SetDegisenler(yaz.MobilKullanici.BeyanTiplari = "51");
            yaz.MobilKullanici.SetDegisenler(yaz.MobilKullanici.TahsVezneId = vezneId);
            new GenThk.WS.GenThkServis.BvkMobilKullaniciTanitimiSV().Kayit(yaz);
            return new EMobilKurumSorguCL { LisansNo = Lisans, Kodu = yaz.MobilKullanici.Kodu, Sifre = "gizli" };
        }

        // The collection of every line the device's query read, as read.
        static EMobilTahsilatYapGType Secilen(EMobilKurumSorguCL kurum, long sicilKodu, EMobilTahsilatBorcOkuCType borc)
        {
            EMobilTahsilatYapGType t = new EMobilTahsilatYapGType { KurumSorguCLib = kurum, SicilKodu = sicilKodu, IslemNo = borc.IslemNo, TahsilatReferansNo = "REF " + borc.IslemNo, TahsilatTarihi = borc.TahsilatTarihi };
            foreach (EMobilSicilBorcDetayCL d in borc.BorcListCLib)
                t.BorcSecilenListCLib.Add(new EMobilSicilBorcSecilenCL { BorcId = d.BorcId, TahakukDetayId = d.TahakkukDetayId, Tutar = d.Borc, Borc = d.Borc, Gecikme = d.Gecikme, Toplam = d.Toplam });
            return t;
        }

        // A device reads today's debt of 1000 due 15.01.2024 at 2.5 % a month: a month begun
        // after the due day counts, 16.01.2024, 16.02.2024 ... up to today's month, which counts
        // once today is past its 15th; 25.00 each. It collects the line as read: the desk's receipt
        // 1 holds it with its charge, and the next query finds nothing owed.
        static void CihazTahsilati(Func<EMobilTahsilatBorcOkuGType, EMobilTahsilatBorcOkuCType> borcOku, Func<EMobilTahsilatYapGType, EMobilTahsilatYapCType> tahsilatYap)
        {
            BvkSicilCL sicil = BorcluYaz();
            TahsilatVezneCL vezne = VezneYaz();
            EMobilKurumSorguCL kurum = MobilKullaniciYaz(vezne.Id);
            DateTime bugun = DateTime.Today;
            decimal gecikme = 25m * ((bugun.Year - 2024) * 12 + bugun.Month - 1 + (bugun.Day > 15 ? 1 : 0));

            EMobilTahsilatBorcOkuCType borc = borcOku(new EMobilTahsilatBorcOkuGType { KurumSorguCLib = kurum, SicilKodu = sicil.Kodu });
            EMobilSicilBorcDetayCL satir = Assert.Single(borc.BorcListCLib);
            Assert.Equal(1000m, satir.Borc);
            Assert.Equal(gecikme, satir.Gecikme);
            Assert.Equal(1000m + gecikme, satir.Toplam);
            Assert.Equal(1000m + gecikme, borc.GenThkToplam);

            EMobilTahsilatYapCType makbuz = tahsilatYap(Secilen(kurum, sicil.Kodu, borc));
            Assert.Equal(0, makbuz.HataCLib.HataKodu);
            Assert.Equal(1, makbuz.MakbuzNo);
            Assert.Equal(1000m + gecikme, makbuz.MakbuzToplami);
            DataRow okunan = Assert.Single(new TahsilatMakbuzIslemiSV().MakbuzOku(MakbuzIstek(vezne, 1)).Data.Tables["MAKBUZDETAY"].Rows.Cast<DataRow>());
            Assert.Equal(1000m + gecikme, Convert.ToDecimal(okunan["SONUCTOPLAM"]));
            Assert.Empty(borcOku(new EMobilTahsilatBorcOkuGType { KurumSorguCLib = kurum, SicilKodu = sicil.Kodu }).BorcListCLib);
        }

        [Fact]
        public void ECihazSV_borcu_gecikmesiyle_okur_tahsil_eder()
        {
            CihazTahsilati(new ECihazSV().SicilBorcOku, new ECihazSV().TahsilatYap);
        }

        [Fact]
        public void EMobilCihazSV_borcu_gecikmesiyle_okur_tahsil_eder()
        {
            CihazTahsilati(new EMobilCihazSV().SicilBorcOku, new EMobilCihazSV().TahsilatYap);
        }

        // A wrong password is refused; the right one passes to the licence register, which holds
        // no entry for the configured LisansNo, so the sign-in stops there. An unknown person is
        // refused; a collection whose amounts or query number differ from the query's is refused.
        [Fact]
        public void ECihazSV_yanlis_giris_ve_sorguyla_uyusmayan_tahsilati_reddeder()
        {
            BvkSicilCL sicil = BorcluYaz();
            EMobilKurumSorguCL kurum = MobilKullaniciYaz(VezneYaz().Id);
            ECihazSV sv = new ECihazSV();
            Assert.Equal(3, sv.KulaniciOku(new ECihazKulaniciGType { KurumSorguCLib = new EMobilKurumSorguCL { LisansNo = Lisans, Kodu = kurum.Kodu, Sifre = "yanlis" } }).HataCLib.HataKodu);
            Assert.Equal("Sistem giriş hatası", sv.KulaniciOku(new ECihazKulaniciGType { KurumSorguCLib = kurum }).HataCLib.HataAciklama);
            Assert.Equal("Sicil tanımlı değil", sv.SicilBorcOku(new EMobilTahsilatBorcOkuGType { KurumSorguCLib = kurum, SicilKodu = -1 }).HataCLib.HataAciklama);

            EMobilTahsilatBorcOkuCType borc = sv.SicilBorcOku(new EMobilTahsilatBorcOkuGType { KurumSorguCLib = kurum, SicilKodu = sicil.Kodu });
            EMobilTahsilatYapGType t = Secilen(kurum, sicil.Kodu, borc);
            t.BorcSecilenListCLib[0].Gecikme -= 1m;
            Assert.Equal(15040, sv.TahsilatYap(t).HataCLib.HataKodu);
            t = Secilen(kurum, sicil.Kodu, borc);
            t.IslemNo += "1";
            Assert.Equal("Kurumun gönderdiği işlemnosu geçersiz(sorgu işlemleri uyuşmuyor)", sv.TahsilatYap(t).HataCLib.HataAciklama);
        }

        // Given an amount to pay, the device collects the part it sends without checking its amounts
        // against the query: 400 of the 1000, and 600 is left.
        [Fact]
        public void ECihazSV_odeme_tutariyla_borcun_bir_kismini_tahsil_eder()
        {
            BvkSicilCL sicil = BorcluYaz();
            EMobilKurumSorguCL kurum = MobilKullaniciYaz(VezneYaz().Id);
            ECihazSV sv = new ECihazSV();
            EMobilTahsilatYapGType t = Secilen(kurum, sicil.Kodu, sv.SicilBorcOku(new EMobilTahsilatBorcOkuGType { KurumSorguCLib = kurum, SicilKodu = sicil.Kodu }));
            EMobilSicilBorcSecilenCL secilen = t.BorcSecilenListCLib[0];
            secilen.Tutar = secilen.Borc = secilen.Toplam = t.OdemeTutari = 400m;
            secilen.Gecikme = 0m;
            Assert.Equal(400m, sv.TahsilatYap(t).MakbuzToplami);
            Assert.Equal(600m, Assert.Single(sv.SicilBorcOku(new EMobilTahsilatBorcOkuGType { KurumSorguCLib = kurum, SicilKodu = sicil.Kodu }).BorcListCLib).Borc);
        }

        // Given an amount to pay, a collection whose query number is not the query's is refused.
        [Fact]
        public void ECihazSV_odeme_tutariyla_sorguyla_uyusmayan_tahsilati_reddeder()
        {
            BvkSicilCL sicil = BorcluYaz();
            EMobilKurumSorguCL kurum = MobilKullaniciYaz(VezneYaz().Id);
            ECihazSV sv = new ECihazSV();
            EMobilTahsilatYapGType t = Secilen(kurum, sicil.Kodu, sv.SicilBorcOku(new EMobilTahsilatBorcOkuGType { KurumSorguCLib = kurum, SicilKodu = sicil.Kodu }));
            t.OdemeTutari = 400m;
            t.IslemNo += "1";
            Assert.Equal(15037, sv.TahsilatYap(t).HataCLib.HataKodu);
        }

        // A debt query on the payment screen whose identity number is not the person's is refused
        // and reads nothing of the person's debt.
        [Fact]
        public void EMobilTahsilatSV_borc_sorgusu_uyusmayan_kimlik_noyu_reddeder()
        {
            BvkSicilCL sicil = BorcluYaz();
            EMobil.Lib.CInterface.EMobKurumType kurum = new EMobil.Lib.CInterface.EMobKurumType { ServisKontrol = Istek() };
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Kodu = 100000L * Rnd.Next(1000, 9999));
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Adi = "MOBIL BORC");
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Sifre = "gizli");
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.VezneId = VezneYaz().Id);
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.KullaniciId = 1);
            long kodu = new EMobil.WS.EMobilServis.EMobKurumSV().Kayit(kurum).KurumCL.Kodu;
            EMobilTahsilatBorcOkuCType sonuc = new EMobilTahsilatSV().SicilBorcOku(new EMobilTahsilatBorcOkuGType
            {
                KurumSorguCLib = new EMobilKurumSorguCL { LisansNo = Lisans, Kodu = kodu, Sifre = "gizli" }, SicilKodu = sicil.Kodu, BorcOdemeEkranKodu = 2, TCKimlikNo = 12345678901
            });
            Assert.Equal(" Sicil bilgisindeki TC Kimlik No Eşleşmedi", sonuc.HataCLib.HataAciklama);
            Assert.Equal(0m, sonuc.GenelToplam);
        }

        // The mobile service checks the amounts against the query even when an amount to pay is given.
        [Fact]
        public void EMobilCihazSV_odeme_tutari_verilse_de_sorguyla_uyusmayan_tutari_reddeder()
        {
            BvkSicilCL sicil = BorcluYaz();
            EMobilKurumSorguCL kurum = MobilKullaniciYaz(VezneYaz().Id);
            EMobilCihazSV sv = new EMobilCihazSV();
            EMobilTahsilatYapGType t = Secilen(kurum, sicil.Kodu, sv.SicilBorcOku(new EMobilTahsilatBorcOkuGType { KurumSorguCLib = kurum, SicilKodu = sicil.Kodu }));
            t.BorcSecilenListCLib[0].Borc = t.OdemeTutari = 400m;
            Assert.Equal(15040, sv.TahsilatYap(t).HataCLib.HataKodu);
        }
    }
}
