/*
 * Tests the service that saves a tax declaration together with its accrual lines, and the log
 * screen over it. SicilYaz makes a fresh taxpayer record, BeyanIstegi fills a complete save
 * request from it, and BeyanYaz saves that through Kayit and stops the test on any error. Tests
 * change one part of the request before saving, then read the declaration back by ID or by key,
 * cancel it, or check the refusal messages. In this service a false IslemSonuc means success, and
 * IslemSonucAciklama carries the message.
 */
using System;
using System.Data;
using System.Linq;
using Backend.Tests.NumaratajWS;
using Backend.Tests.SabitTanitimlarWS;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.BireyKurumServis;
using GenThk.Lib.CInterface;
using GenThk.WS.GenThkServis;
using Xunit;

namespace Backend.Tests.GenThkWS
{
    public partial class GenThkWSTests
    {
        /// <summary>
        /// Codes fall between 600000001 and 699999998; the surname is "S" plus the code, e.g.
        /// "S612345678", which the log test expects in ADSOYAD.
        /// </summary>
        static BvkSicilCL SicilYaz()
        {
            BvkSicilType yaz = new BvkSicilType { ServisKontrol = Istek() };
            yaz.Sicil.SetDegisenler(yaz.Sicil.Kodu = 600000000L + Rnd.Next(1, 99999999));
            yaz.Sicil.SetDegisenler(yaz.Sicil.MukelefTipi = 1);
            yaz.Sicil.SetDegisenler(yaz.Sicil.Adi = "GENTHK");
            // Reads Kodu, so it must stay after the line that sets it.
            yaz.Sicil.SetDegisenler(yaz.Sicil.Soyadi = "S" + yaz.Sicil.Kodu);
            return new BvkSicilSV().Islem("KAYIT", yaz).Sicil;
        }

        // A declaration (miscellaneous income 51 unless said) taken from a taxpayer's record, with
        // one accrual line of the given amount, as the form sends it.
        static GenThkBeyanTahakkukType BeyanIstegi(BvkSicilCL sicil, decimal tutar, DateTime tarih, int beyanTipi = (int)VergiTipi.GenTicGelir, long kalemId = 0)
        {
            // ModulKodu and BeyanTipi both take beyanTipi; TahakkukDetayKayitEdilsinmi is set, and
            // the read test finds the one accrual line saved with the declaration.
            GenThkBeyanTahakkukType t = new GenThkBeyanTahakkukType { ServisKontrol = Istek(), ModulKodu = beyanTipi, TahakkukTarihi = tarih, TahakkukDetayKayitEdilsinmi = true };
            t.Beyan.SetDegisenler(t.Beyan.BolgeId = BolgeYaz());
            t.Beyan.SetDegisenler(t.Beyan.SicilId = sicil.Id);
            t.Beyan.SetDegisenler(t.Beyan.BeyanTipi = beyanTipi);
            // Form 2 needs no address; form 1 is refused without a BagimsizBolumId and form 3 is
            // refused outright, as the refusal test shows.
            t.Beyan.SetDegisenler(t.Beyan.BeyanSekli = 2);
            t.Beyan.SetDegisenler(t.Beyan.BeyanTarihi = tarih);
            t.Beyan.SetDegisenler(t.Beyan.KabulTarihi = tarih);
            t.Beyan.SetDegisenler(t.Beyan.Aciklama = "CESITLI " + sicil.Kodu);
            // Every detail part is filled whatever the type; the occupation-fee and parking tests
            // add their own fields on top.
            t.CesitliGelir.SetDegisenler(t.CesitliGelir.Matrah = tutar);
            t.CesitliGelir.SetDegisenler(t.CesitliGelir.Donem = "1");
            t.Isgaliye.SetDegisenler(t.Isgaliye.CalismaSekli = 1);
            t.Isgaliye.SetDegisenler(t.Isgaliye.Yil = tarih.Year);
            t.Isgaliye.SetDegisenler(t.Isgaliye.Donem = tarih.Month);
            t.Isgaliye.SetDegisenler(t.Isgaliye.Sayisi = 3);
            t.Isgaliye.SetDegisenler(t.Isgaliye.Matrah = tutar);
            t.Vezne.SetDegisenler(t.Vezne.Tarih = tarih);
            t.Vezne.SetDegisenler(t.Vezne.Adi = "VEZNE" + sicil.Kodu);
            t.Vezne.SetDegisenler(t.Vezne.Soyadi = "MUKELLEF");
            t.Vezne.SetDegisenler(t.Vezne.TcKimlikNo = sicil.Kodu);
            // A kalemId of 0 takes the item from SabitTanitimlarWSTests.VergiKalemi(); Matrah,
            // Tutar and Toplam all equal tutar, so 120 is read back as TOPLAM 120.
            t.TahakkukDetayList.Add(new BvkTahakkukDetayCL { VergiKalemiId = kalemId > 0 ? kalemId : SabitTanitimlarWSTests.VergiKalemi().Id, Yili = tarih.Year, Donem = 1, TaksitNo = 1, VadeTarihi = tarih, Matrah = tutar, Tutar = tutar, Toplam = tutar });
            return t;
        }

        static GenThkBeyanTahakkukType BeyanYaz(BvkSicilCL sicil, decimal tutar, DateTime tarih, int beyanTipi = (int)VergiTipi.GenTicGelir, long kalemId = 0)
        {
            // IslemSonuc false means the save succeeded; otherwise the description becomes the
            // failure message.
            GenThkBeyanTahakkukType kayit = new GenThkBeyanTahakkukSV().Kayit(BeyanIstegi(sicil, tutar, tarih, beyanTipi, kalemId));
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            return kayit;
        }

        // A declaration with its detail and accrual line is saved in one go and read back by its id.
        [Fact]
        public void GenThkBeyanTahakkukSV_beyani_tahakkukuyla_kaydeder_ve_okur()
        {
            BvkSicilCL sicil = SicilYaz();
            // 1 April of a year from 2005 to 2029, since the upper bound of Next is excluded.
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 4, 1);
            GenThkBeyanTahakkukType kayit = BeyanYaz(sicil, 120m, tarih);
            Assert.True(kayit.Beyan.Id > 0);
            // The first declaration of a new taxpayer record gets sequence 1.
            Assert.Equal(1L, kayit.Beyan.BeyanSira);

            GenThkBeyanTahakkukType oku = new GenThkBeyanTahakkukSV().BeyanOku("ID", new GenThkBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = kayit.Beyan.Id });
            Assert.Equal(sicil.Id, oku.Sicil.Id);
            Assert.Equal(120m, oku.CesitliGelir.Matrah);
            DataRow satir = Assert.Single(oku.Data.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(120m, Convert.ToDecimal(satir["TOPLAM"]));
        }

        // Reading a declaration by its id also gives the taxpayer's last declaration sequence in
        // its region: 1 after the first declaration.
        [Fact]
        public void GenThkBeyanTahakkukSV_beyani_okurken_sicilin_son_beyan_sirasini_verir()
        {
            BvkSicilCL sicil = SicilYaz();
            GenThkBeyanTahakkukType kayit = BeyanYaz(sicil, 120m, new DateTime(Rnd.Next(2005, 2030), 4, 1));
            GenThkBeyanTahakkukType oku = new GenThkBeyanTahakkukSV().BeyanOku("ID", new GenThkBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = kayit.Beyan.Id, BeyanTipi = (int)VergiTipi.GenTicGelir });
            Assert.Equal(1L, oku.SonBeyanSira);
        }

        // A declaration taken at an address (form 1) is read by its key: region, form, unit, type
        // and its sequence at that unit.
        [Fact]
        public void GenThkBeyanTahakkukSV_adres_beyanini_anahtariyla_okur()
        {
            BvkSicilCL sicil = SicilYaz();
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 4, 2);
            GenThkBeyanTahakkukType t = BeyanIstegi(sicil, 80m, tarih);
            t.Beyan.SetDegisenler(t.Beyan.BeyanSekli = 1);
            t.Beyan.SetDegisenler(t.Beyan.BagimsizBolumId = NumaratajWSTests.AdresYaz().Bolum.Id);
            GenThkBeyanTahakkukType kayit = new GenThkBeyanTahakkukSV().Kayit(t);
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);

            // The key is region, form 1, unit, type and the sequence the save returned.
            GenThkBeyanTahakkukType oku = new GenThkBeyanTahakkukSV().BeyanOku("KEY", new GenThkBeyanTahakkukType { ServisKontrol = Istek(), BolgeId = t.Beyan.BolgeId, BeyanSekli = 1, BagimsizBolumId = t.Beyan.BagimsizBolumId, BeyanTipi = t.Beyan.BeyanTipi, BeyanSira = kayit.Beyan.BeyanSira });
            Assert.Equal(kayit.Beyan.Id, oku.Beyan.Id);
        }

        // An occupation fee declaration keeps the total and the occupied area it is sent with.
        [Fact]
        public void GenThkBeyanTahakkukSV_ecrimisil_beyaninin_alanlarini_kaydeder()
        {
            BvkSicilCL sicil = SicilYaz();
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 4, 1);
            GenThkBeyanTahakkukType t = BeyanIstegi(sicil, 300m, tarih, new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri().BeyanTipi_Ecrimisil);
            t.Ecrimisil.SetDegisenler(t.Ecrimisil.ToplamAlan = 40m);
            t.Ecrimisil.SetDegisenler(t.Ecrimisil.IsgalEdilenAlan = 12.5m);
            GenThkBeyanTahakkukType kayit = new GenThkBeyanTahakkukSV().Kayit(t);
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);

            GenThkBeyanTahakkukType oku = new GenThkBeyanTahakkukSV().BeyanOku("ID", new GenThkBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = kayit.Beyan.Id });
            Assert.Equal(40m, oku.Ecrimisil.ToplamAlan);
            Assert.Equal(12.5m, oku.Ecrimisil.IsgalEdilenAlan);
        }

        // A parking-fee declaration cancelled on the day it is taken goes with its parking detail row.
        [Fact]
        public void GenThkBeyanTahakkukSV_otopark_beyanini_detayiyla_iptal_eder()
        {
            GenThkBeyanTahakkukType t = BeyanIstegi(SicilYaz(), 50m, DateTime.Today, new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri().BeyanTipi_OtoparkHarci);
            t.OtoparkHarci.NumBinaId = NumaratajWSTests.AdresYaz().Bina.Id;
            t.OtoparkHarci.AracSayisi = 2;
            // One chained assignment sets both dates to today.
            t.OtoparkHarci.TahakkukTarihi = t.OtoparkHarci.IlkVadeTarihi = DateTime.Today;
            GenThkBeyanTahakkukType kayit = new GenThkBeyanTahakkukSV().Kayit(t);
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);

            GenThkBeyanTahakkukType iptal = new GenThkBeyanTahakkukSV().BeyanIptal(new GenThkBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = kayit.Beyan.Id, BeyanTipi = t.Beyan.BeyanTipi });
            Assert.False(iptal.IslemSonuc, iptal.IslemSonucAciklama);
            // After cancelling, no parking detail row is left for the declaration.
            Assert.Equal(0L, Convert.ToInt64(BelmeRo.WS.Vt.VtIslem.ExecuteScalar("SELECT COUNT(*) FROM BVKBEYANDETAYOTOPARK WHERE BVKBEYANID = " + kayit.Beyan.Id)));
        }

        // Each missing part of a declaration is refused with its own message before anything is written.
        [Fact]
        public void GenThkBeyanTahakkukSV_eksik_beyani_kaydetmez()
        {
            BvkSicilCL sicil = SicilYaz();
            DateTime tarih = new DateTime(2020, 4, 1);
            GenThkBeyanTahakkukSV sv = new GenThkBeyanTahakkukSV();

            // Each case starts from a fresh request, so exactly one field differs from a valid
            // one.
            GenThkBeyanTahakkukType t = BeyanIstegi(sicil, 10m, tarih);
            t.Beyan.BolgeId = 0;
            Assert.Equal("Bölge tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)", sv.Kayit(t).IslemSonucAciklama);
            t = BeyanIstegi(sicil, 10m, tarih);
            t.Beyan.SicilId = 0;
            Assert.Equal("Sicil tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)", sv.Kayit(t).IslemSonucAciklama);
            t = BeyanIstegi(sicil, 10m, tarih);
            t.Beyan.BeyanSekli = 3;
            Assert.StartsWith("Beyan alma şekli hatalı", sv.Kayit(t).IslemSonucAciklama);
            t = BeyanIstegi(sicil, 10m, tarih);
            t.Beyan.BeyanSekli = 1;
            Assert.StartsWith("Numarataj bağımsız bölüm", sv.Kayit(t).IslemSonucAciklama);
            t = BeyanIstegi(sicil, 10m, tarih);
            t.TahakkukTarihi = null;
            Assert.Equal("Tahakkuk tarihi oluşturulmamış(GenThkBeyanTahakkuk.Svc_Kayit)", sv.Kayit(t).IslemSonucAciklama);
            t = BeyanIstegi(sicil, 10m, tarih);
            // A fine declaration is refused when the request has no fine article.
            t.Beyan.BeyanTipi = (int)VergiTipi.ParaCezalari;
            Assert.Equal("Para cezalarında ceza maddesi tanımlı değil(ParaCezalari.CezaMaddesiId)", sv.Kayit(t).IslemSonucAciklama);
            // Counting by taxpayer id works because SicilYaz made a record no other test uses.
            Assert.Equal(0L, Convert.ToInt64(BelmeRo.WS.Vt.VtIslem.ExecuteScalar("SELECT COUNT(*) FROM BVKBEYAN WHERE BVKSICILID = " + sicil.Id)));
        }

        // The log screen shows when a declaration was saved and its accrual lines, joined to the detail
        // table of the declaration's type.
        [Fact]
        public void GenThkLogSV_beyanin_kayit_bilgilerini_ve_tahakkuk_satirlarini_verir()
        {
            BvkSicilCL sicil = SicilYaz();
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 5, 2);
            GenThkBeyanTahakkukType kayit = BeyanYaz(sicil, 75m, tarih);

            // BeyanTipi is passed as a long here, where the save requests use int.
            GenThkLogType log = new GenThkLogSV().GenThkBilgileriDoldur(new GenThkLogType { ServisKontrol = Istek(), BeyanId = kayit.Beyan.Id, BeyanTipi = (long)VergiTipi.GenTicGelir });
            DataRow ust = Assert.Single(log.Data.Tables["USTBILGILER"].Rows.Cast<DataRow>());
            Assert.Equal("GENTHK S" + sicil.Kodu, ust["ADSOYAD"]);
            // The quoted slashes are literal, so the expected text is dd/MM/yyyy whatever the
            // current culture's date separator.
            Assert.Equal(tarih.ToString("dd'/'MM'/'yyyy"), ust["BEYANTARIHI"]);
            // The first-save date is the day the test ran, not the declaration date.
            Assert.Equal(DateTime.Today.ToString("dd'/'MM'/'yyyy"), ust["ILKKAYITTARIHI"]);
            DataRow grid = Assert.Single(log.Data.Tables["GRIDBILGILERI"].Rows.Cast<DataRow>());
            Assert.Equal(75m, Convert.ToDecimal(grid["TOPLAM"]));
        }
    }
}
