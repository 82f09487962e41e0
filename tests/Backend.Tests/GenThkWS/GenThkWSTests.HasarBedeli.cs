/*
 * Tests of the damage-fee notice service. Each test builds a request with HasarBedeliIstegi, saves
 * it with KayitDetay and reads it back with BeyanOku, by "ID" or by "KEY", or through the log
 * service. A save counts as successful when IslemSonuc is false, and IslemSonucAciklama is passed
 * as the assertion message so a refusal shows its text. Fields are set inside SetDegisenler calls:
 * the assignment expression yields the assigned value, so SetDegisenler receives that same value.
 * The sequence tests copy the first notice's region into the second, so both notices fall in one
 * region.
 */
using System;
using System.Data;
using System.Linq;
using Backend.Tests.SabitTanitimlarWS;
using BireyKurum.Lib.CLib;
using GenThk.Lib.CInterface;
using GenThk.Lib.CLib;
using GenThk.WS.GenThkServis;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using Xunit;

namespace Backend.Tests.GenThkWS
{
    public partial class GenThkWSTests
    {
        /// <summary>
        /// Saves a penalty article through TntCezaMaddesiSV with the "KAYIT" operation and returns
        /// its new id. Each call adds another article, so every notice built here gets its own.
        /// </summary>
        static long CezaMaddesiYaz()
        {
            SbtCezaMaddesiType yaz = new SbtCezaMaddesiType { ServisKontrol = Istek() };
            // Random.Next excludes its upper bound, so the code runs from 10000 to 99998.
            yaz.CezaMaddesi.Kodu = Rnd.Next(10000, 99999);
            // The name is "HASAR " followed by the code, e.g. "HASAR 12345".
            yaz.CezaMaddesi.SetDegisenler(yaz.CezaMaddesi.Adi = "HASAR " + yaz.CezaMaddesi.Kodu);
            return new TntCezaMaddesiSV().Islem("KAYIT", yaz).CezaMaddesi.Id;
        }

        // A damage-fee notice with one accrual line, taken from a taxpayer's record, as the form sends it.
        static GenThkHasarBedeliType HasarBedeliIstegi(BvkSicilCL sicil, decimal toplam, DateTime tarih)
        {
            // The request's accrual date is the same date used for every date on the notice, and
            // the accrual line is due one month later.
            GenThkHasarBedeliType t = new GenThkHasarBedeliType { ServisKontrol = Istek(), TahakkukTarihi = tarih, TahakkukDetayKayitEdilsinmi = true };
            GenThkHasarBedeliCL h = t.GenThkHasarBedeli;
            // The sequence tests overwrite this region with the first notice's region, so both of
            // their notices share one region.
            h.SetDegisenler(h.BolgeId = BolgeYaz());
            h.SetDegisenler(h.SicilId = sicil.Id);
            h.SetDegisenler(h.BeyanSekli = 2);
            h.SetDegisenler(h.BeyanTarihi = tarih);
            h.SetDegisenler(h.KabulTarihi = tarih);
            h.SetDegisenler(h.HasarTarihi = tarih);
            h.SetDegisenler(h.Yili = tarih.Year);
            // Only the last three digits of the taxpayer code go into the plate: code 123456 gives
            // "35 H 456".
            h.SetDegisenler(h.Plaka = "35 H " + sicil.Kodu % 1000);
            // The first test reads this text back to show it got the notice it saved.
            h.SetDegisenler(h.Aciklama = "HASAR " + sicil.Kodu);
            h.SetDegisenler(h.CezaMaddesiId = CezaMaddesiYaz());
            // The nested article keeps the same id as CezaMaddesiId. The refusal test changes only
            // CezaMaddesi.Id, to -1, and expects the article error.
            h.CezaMaddesi.Id = h.CezaMaddesiId;
            // The single accrual line carries the same amount as base, amount and total, so a read
            // shows that figure as TOPLAM.
            GenThkHasarBedeliDetayCL d = new GenThkHasarBedeliDetayCL();
            d.SetDegisenler(d.SbtVergiKalemiId = SabitTanitimlarWSTests.VergiKalemi().Id);
            d.SetDegisenler(d.TahakkukTarihi = tarih);
            d.SetDegisenler(d.VadeTarihi = tarih.AddMonths(1));
            d.SetDegisenler(d.TaksitNo = 1);
            d.SetDegisenler(d.Matrah = toplam);
            d.SetDegisenler(d.Tutar = toplam);
            d.SetDegisenler(d.Toplam = toplam);
            // This is the request's only line, so reads of the notice give exactly one detail row.
            t.GenThkHasarBedeliDetayList.Add(d);
            return t;
        }

        // A damage-fee notice is saved with its accrual lines and read back by its id with them.
        [Fact]
        public void GenThkHasarBedeliSV_bildirimi_satirlariyla_kaydeder_ve_okur()
        {
            BvkSicilCL sicil = SicilYaz();
            // The year is random, from 2005 to 2029, with the date fixed on 1 July.
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 7, 1);
            GenThkHasarBedeliSV sv = new GenThkHasarBedeliSV();
            GenThkHasarBedeliType kayit = sv.KayitDetay(HasarBedeliIstegi(sicil, 340m, tarih));
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            Assert.True(kayit.GenThkHasarBedeli.Id > 0);

            // The "ID" read needs only the saved id; the "KEY" read in the next test needs region,
            // taxpayer, form and sequence instead.
            GenThkHasarBedeliType oku = sv.BeyanOku("ID", new GenThkHasarBedeliType { ServisKontrol = Istek(), GenThkHasarBedeliId = kayit.GenThkHasarBedeli.Id });
            Assert.Equal(sicil.Id, oku.Sicil.Id);
            Assert.Equal("HASAR " + sicil.Kodu, oku.GenThkHasarBedeli.Aciklama);
            // Tables[0] holds the accrual lines. GenThkHasarBedeliDetay carries the same line,
            // with the same 340.
            DataRow satir = Assert.Single(oku.Data.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(340m, Convert.ToDecimal(satir["TOPLAM"]));
            Assert.Equal(340m, oku.GenThkHasarBedeliDetay.Toplam);
        }

        // A notice is read back by its key: region, the taxpayer the form sends and its sequence.
        [Fact]
        public void GenThkHasarBedeliSV_bildirimi_anahtariyla_okur()
        {
            BvkSicilCL sicil = SicilYaz();
            GenThkHasarBedeliType t = HasarBedeliIstegi(sicil, 45m, new DateTime(Rnd.Next(2005, 2030), 6, 3));
            // The sequence is set to 1 so that the key read below can ask for BeyanSira 1.
            t.GenThkHasarBedeli.SetDegisenler(t.GenThkHasarBedeli.SicilBeyanSira = 1);
            GenThkHasarBedeliType kayit = new GenThkHasarBedeliSV().KayitDetay(t);
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);

            // BeyanSekli 2 matches the form HasarBedeliIstegi writes.
            GenThkHasarBedeliType oku = new GenThkHasarBedeliSV().BeyanOku("KEY", new GenThkHasarBedeliType { ServisKontrol = Istek(), BolgeId = t.GenThkHasarBedeli.BolgeId, Sicil = sicil, BeyanSekli = 2, BeyanSira = 1 });
            Assert.Equal(kayit.GenThkHasarBedeli.Id, oku.GenThkHasarBedeli.Id);
        }

        // Reading a notice by its id gives its taxpayer's last notice sequence in the region.
        [Fact]
        public void GenThkHasarBedeliSV_id_ile_okurken_sicilin_son_sirasini_verir()
        {
            BvkSicilCL sicil = SicilYaz();
            GenThkHasarBedeliSV sv = new GenThkHasarBedeliSV();
            GenThkHasarBedeliType ilk = HasarBedeliIstegi(sicil, 45m, new DateTime(Rnd.Next(2005, 2030), 6, 4));
            ilk.GenThkHasarBedeli.SetDegisenler(ilk.GenThkHasarBedeli.SicilBeyanSira = 1);
            long ilkId = sv.KayitDetay(ilk).GenThkHasarBedeli.Id;
            GenThkHasarBedeliType ikinci = HasarBedeliIstegi(sicil, 55m, new DateTime(Rnd.Next(2005, 2030), 6, 5));
            // The second notice goes into the first notice's region with sequence 2, for the same
            // taxpayer.
            ikinci.GenThkHasarBedeli.SetDegisenler(ikinci.GenThkHasarBedeli.BolgeId = ilk.GenThkHasarBedeli.BolgeId);
            ikinci.GenThkHasarBedeli.SetDegisenler(ikinci.GenThkHasarBedeli.SicilBeyanSira = 2);
            Assert.False(sv.KayitDetay(ikinci).IslemSonuc);

            GenThkHasarBedeliType oku = sv.BeyanOku("ID", new GenThkHasarBedeliType { ServisKontrol = Istek(), BolgeId = ilk.GenThkHasarBedeli.BolgeId, GenThkHasarBedeliId = ilkId });
            // The first notice is read, yet 2 comes back. So SonSicilBeyanSira is the taxpayer's
            // highest sequence in the region, not the sequence of the notice read.
            Assert.Equal(2L, oku.SonSicilBeyanSira);
        }

        // Notices saved without a sequence take the next number of their region and form, one
        // after another.
        [Fact]
        public void GenThkHasarBedeliSV_sirasiz_bildirimlere_bolgenin_sonraki_sirasini_verir()
        {
            GenThkHasarBedeliSV sv = new GenThkHasarBedeliSV();
            // No sequence is set, so the save assigns one. The expected 1 takes the region from
            // BolgeYaz as having no earlier notices.
            GenThkHasarBedeliType ilk = HasarBedeliIstegi(SicilYaz(), 20m, new DateTime(Rnd.Next(2005, 2030), 6, 6));
            Assert.Equal(1L, sv.KayitDetay(ilk).GenThkHasarBedeli.SicilBeyanSira);
            // A different taxpayer in the same region gets 2, so the count runs by region and
            // form, not by taxpayer.
            GenThkHasarBedeliType ikinci = HasarBedeliIstegi(SicilYaz(), 30m, new DateTime(Rnd.Next(2005, 2030), 6, 7));
            ikinci.GenThkHasarBedeli.SetDegisenler(ikinci.GenThkHasarBedeli.BolgeId = ilk.GenThkHasarBedeli.BolgeId);
            Assert.Equal(2L, sv.KayitDetay(ikinci).GenThkHasarBedeli.SicilBeyanSira);
        }

        // A notice needs a taxpayer and a known article; a key read needs form 1 or 2.
        [Fact]
        public void GenThkHasarBedeliSV_eksik_bildirimi_kaydetmez()
        {
            BvkSicilCL sicil = SicilYaz();
            DateTime tarih = new DateTime(2022, 7, 1);
            GenThkHasarBedeliSV sv = new GenThkHasarBedeliSV();
            GenThkHasarBedeliType t = HasarBedeliIstegi(sicil, 10m, tarih);
            // SicilId is zeroed directly, not through SetDegisenler, and the save must answer with
            // the taxpayer message.
            t.GenThkHasarBedeli.SicilId = 0;
            Assert.Equal("Sicil tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)", sv.KayitDetay(t).IslemSonucAciklama);
            t = HasarBedeliIstegi(sicil, 10m, tarih);
            t.GenThkHasarBedeli.CezaMaddesi.Id = -1;
            Assert.Equal("Para cezalarında ceza maddesi tanımlı değil(ParaCezalari.CezaMaddesiId)", sv.KayitDetay(t).IslemSonucAciklama);
            t = HasarBedeliIstegi(sicil, 10m, tarih);
            t.GenThkHasarBedeli.KabulTarihi = null;
            Assert.Equal("Beyan kabul tarihi boş geçilemez(GenThkBeyanTahakkuk.Svc_Kayit)", sv.KayitDetay(t).IslemSonucAciklama);
            // Form 3 lies outside the allowed 1 and 2, so the key read is refused before any
            // lookup by key.
            Assert.Equal("Beyan şekli tanımlı değil(1-2)(GenThkBeyanTahakkuk.Svc_BeyanOku)", sv.BeyanOku("KEY", new GenThkHasarBedeliType { ServisKontrol = Istek(), BeyanSekli = 3 }).IslemSonucAciklama);
            // A direct SQL count checks that none of the three refused saves left a row for this
            // taxpayer.
            Assert.Equal(0L, Convert.ToInt64(BelmeRo.WS.Vt.VtIslem.ExecuteScalar("SELECT COUNT(*) FROM GENTHKHASARBEDELI WHERE BVKSICILID = " + sicil.Id)));
        }

        // The damage-fee log shows who saved a notice and, for a notice with no declaration yet,
        // its own accrual lines.
        [Fact]
        public void GenThkHasarBedeliLogSV_bildirimin_kayit_bilgilerini_ve_satirlarini_verir()
        {
            BvkSicilCL sicil = SicilYaz();
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 8, 9);
            GenThkHasarBedeliType kayit = new GenThkHasarBedeliSV().KayitDetay(HasarBedeliIstegi(sicil, 99m, tarih));
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);

            GenThkHasarBedeliLogType log = new GenThkHasarBedeliLogSV().GenThkBilgileriDoldur(new GenThkHasarBedeliLogType { ServisKontrol = Istek(), GenThkHasarBedeliId = kayit.GenThkHasarBedeli.Id });
            DataRow ust = Assert.Single(log.Data.Tables["USTBILGILER"].Rows.Cast<DataRow>());
            // The name is expected as "GENTHK S" followed by the taxpayer code.
            Assert.Equal("GENTHK S" + sicil.Kodu, ust["ADSOYAD"]);
            // The quoted slashes in the format keep '/' whatever the culture's date separator is:
            // 9 August 2010 gives "09/08/2010".
            Assert.Equal(tarih.ToString("dd'/'MM'/'yyyy"), ust["BEYANTARIHI"]);
            DataRow grid = Assert.Single(log.Data.Tables["GRIDBILGILERI"].Rows.Cast<DataRow>());
            Assert.Equal(99m, Convert.ToDecimal(grid["TOPLAM"]));
            // Both sides go through strings, so the check holds whether YILI comes back as a
            // number or as text.
            Assert.Equal(tarih.Year.ToString(), Convert.ToString(grid["YILI"]));
        }
    }
}
