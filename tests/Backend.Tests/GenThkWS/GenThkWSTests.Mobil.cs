/*
 * Builds every record a mobile occupancy collection needs, runs one collection through the device
 * service and reads it back from the mobile collection report. The till is saved first because the
 * mobile user stores its Id. The user's code and password are then reused as the device call's
 * login. The mobile tax group ties the region, year and tax item together, and the report rows are
 * matched against the device's receipt number and total.
 */
using System;
using System.Data;
using System.Linq;
using Backend.Tests.SabitTanitimlarWS;
using BireyKurum.Lib.CLib;
using GenThk.Lib.CInterface;
using GenThk.WS.GenThkServis;
using SabitTanitimlar.Lib.CLib;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using Tahsilat.Lib.EMobil.Type;
using Tahsilat.WS.TahsilatServis;
using Xunit;

namespace Backend.Tests.GenThkWS
{
    public partial class GenThkWSTests
    {
        // A device's occupancy accrual and collection (033's ECihazSV.IsgaliyeThkThs, by a mobile
        // user with its till and the region's mobile tax item, the occupancy declaration type having
        // its receipt style in 033's collection settings) is listed by the mobile collection
        // report by user and taxpayer (type 1) and by taxpayer (type 3): the group's name, the taxpayer,
        // the receipt and its total.
        [Fact]
        public void GenThkMobilTahsilatRaporlariSV_cihaz_tahsilatini_kullanici_ve_sicile_gore_listeler()
        {
            TahsilatVezneType vezne = new TahsilatVezneType { ServisKontrol = Istek() };
            // The till gets a six-digit random code, 100000–999998. Each field is passed through
            // SetDegisenler, as the other save requests here do.
            vezne.Vezne.SetDegisenler(vezne.Vezne.Kodu = Rnd.Next(100000, 999999));
            vezne.Vezne.SetDegisenler(vezne.Vezne.Adi = "MOBIL " + vezne.Vezne.Kodu);
            // The series "M" comes back as the prefix of the MAKBUZ column asserted below.
            vezne.Vezne.SetDegisenler(vezne.Vezne.MakbuzSeri = "M");
            vezne.Vezne.SetDegisenler(vezne.Vezne.Odemeonceliksekli = 1);
            // The Id from the KAYIT result is what the mobile user's TahsVezneId points at.
            long vezneId = new TahsilatVezneSV().Islem("KAYIT", vezne).Vezne.Id;

            TahsilatGenelParametreType ayar = new TahsilatGenelParametreType { ServisKontrol = Istek() };
            // Two settings rows go in one request and are told apart by KayitTipi. The second row
            // is keyed by the occupancy declaration type in Sira.
            ayar.GenelParametreListe.Add(new TahsilatGenelParametreCL { KayitTipi = 1, Sira = 0, EmlakBorcSekli = 1 });
            ayar.GenelParametreListe.Add(new TahsilatGenelParametreCL { KayitTipi = 2, Sira = new GelirBeyanTipleri().BeyanTipi_Isgaliye, MakbuzSatiriTutarYazmaSekli = 1 });
            new TahsilatGenelParametreSV().Islem("KAYIT", ayar);

            long kod = Rnd.Next(100000, 999999);
            BvkMobilKullaniciTanitimiType kullanici = new BvkMobilKullaniciTanitimiType { ServisKontrol = Istek() };
            // The same kod and the password "S" + kod are sent in KurumSorguCLib below, so the
            // device call runs as this user.
            kullanici.MobilKullanici.SetDegisenler(kullanici.MobilKullanici.Kodu = kod);
            // ServisKulaniciId 1 is the same value the report later receives in
            // KullaniciSicilleri.
            kullanici.MobilKullanici.SetDegisenler(kullanici.MobilKullanici.ServisKulaniciId = 1);
            kullanici.MobilKullanici.SetDegisenler(kullanici.MobilKullanici.TahsVezneId = vezneId);
            kullanici.MobilKullanici.SetDegisenler(kullanici.MobilKullanici.Sifre = "S" + kod);
            // The device call below both accrues and collects, and both permissions are granted
            // here.
            kullanici.MobilKullanici.SetDegisenler(kullanici.MobilKullanici.TahakkukYetkisiVarMi = 1);
            kullanici.MobilKullanici.SetDegisenler(kullanici.MobilKullanici.TahsilatYetkisiVarMi = 1);
            kullanici.MobilKullanici.SetDegisenler(kullanici.MobilKullanici.BeyanTiplari = "8");
            new BvkMobilKullaniciTanitimiSV().Kayit(kullanici);

            long kalem = SabitTanitimlarWSTests.VergiKalemi().Id;
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 5, 1);
            BvkMobilVergiGrubuTanitimiType grup = new BvkMobilVergiGrubuTanitimiType { ServisKontrol = Istek() };
            // The device request below reuses this region and the year of tarih.
            grup.MobilTahsilatVergiGrubu.BolgeId = BolgeYaz();
            grup.MobilTahsilatVergiGrubu.Yili = tarih.Year;
            grup.MobilTahsilatVergiGrubu.VergiGrubu = 1;
            grup.MobilTahsilatVergiGrubu.SbtVergiKalemiId = kalem;
            grup.MobilTahsilatVergiGrubu.Fiyat = 15m;
            new BvkMobilVergiGrubuTanitimiSV().Kayit(grup);

            BvkSicilCL sicil = SicilYaz();
            ECihazGenThIsgaliyeThkThsGType t = new ECihazGenThIsgaliyeThkThsGType { BolgeId = grup.MobilTahsilatVergiGrubu.BolgeId, ThkThsTarihi = tarih, TahsilatTarihi = tarih };
            t.KurumSorguCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumSorguCL { LisansNo = Lisans, Kodu = kod, Sifre = "S" + kod };
            t.SicilClib.Id = sicil.Id;
            // The amounts agree with each other. Sayisi 2 × BirimFiyat 15 = 30, and Matrah, Tutar
            // and Toplam are all 30 in a single installment.
            t.IsgaliyeThkThsCLib = new Tahsilat.Lib.EMobil.Lib.ECihazIsgaliyeThkThsCL { Yili = tarih.Year, VergiKalemiId = kalem, BeyanTarihi = tarih, VadeTarihi = tarih, CalsmaSekli = 1, Sayisi = 2, BirimFiyat = 15m, Matrah = 30m, Tutar = 30m, Toplam = 30m, TaksitSayisi = 1 };
            ECihazGenThIsgaliyeThkThsCType cihaz = new ECihazSV().IsgaliyeThkThs(t);
            // When HataKodu is not zero, the device's error text is shown as the assertion
            // message.
            Assert.True(cihaz.HataCLib.HataKodu == 0, cihaz.HataCLib.HataAciklama);

            // Report types 1 and 3 are both expected to give the same single row for this one
            // collection.
            foreach (int tip in new[] { 1, 3 })
            {
                // The taxpayer list holds the Id followed by a non-numeric entry, and the row is
                // still expected. The date range is the single day tarih.
                MobilTahsilatRaporlariType sor = new MobilTahsilatRaporlariType { ServisKontrol = Istek(), RaporTipi = tip, TahakkukEdilecekSiciller = sicil.Id + ",x", KullaniciSicilleri = "1", GelirGrubuId = 1, BslTahakkukTarihi = tarih, BtsTahakkukTarihi = tarih };
                DataRow satir = Assert.Single(new GenThkMobilTahsilatRaporlariSV().TahsilatListesi(sor).Data.Tables["TAHSILATLISTESI"].Rows.Cast<DataRow>());
                Assert.Equal("İşgaliye", satir["VERGIGRUBU"]);
                Assert.Equal(sicil.Kodu, Convert.ToInt64(satir["BVKSICILKODU"]));
                // The receipt shows as series, dash and number: "M-" plus the device's MakbuzNo.
                Assert.Equal("M-" + cihaz.MakbuzNo, satir["MAKBUZ"]);
                // SONUCTOPLAM is expected to equal the device's Toplam of 30.
                Assert.Equal(30m, Convert.ToDecimal(satir["SONUCTOPLAM"]));
            }
        }
    }
}
