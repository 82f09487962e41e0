/*
 * Tests the licence services against stored data. Each test writes records through a service's
 * Islem call with "KAYIT", reads them back with "OKUKEY" or "OKUID", and checks that the list or
 * print queries return the same row. SicilYaz, TurYaz and IsyeriYaz build the taxpayer, the
 * licence type and the workplace licence that later records point at, so a test calls them in that
 * order when it needs a licence. Every request carries an Istek() in ServisKontrol. Names embed a
 * Kod() value because the single-row asserts on name searches hold only while no other row shares
 * that text.
 */
using System;
using System.Data;
using System.Linq;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.BireyKurumServis;
using ZabitaRuhsat.Lib.CInterface;
using ZabitaRuhsat.Lib.CLib;
using ZabitaRuhsat.WS.ZabitaRuhsatServis;
using Xunit;

namespace Backend.Tests.ZabitaRuhsatWS
{
    /// <summary>
    /// Licence types, workplace classes, applications and workplace licences.
    /// </summary>
    public partial class ZabitaRuhsatWSTests
    {
        /// <summary>
        /// Writes a taxpayer record with MukelefTipi 1 and surname "ESNAF" and returns what the
        /// KAYIT call gives back. The Id check makes a failed write stop the calling test here
        /// rather than at a later foreign-key use. The licence print test compares against this
        /// fixed surname.
        /// </summary>
        static BvkSicilCL SicilYaz(string adi)
        {
            BvkSicilType yaz = new BvkSicilType { ServisKontrol = Istek() };
            // Each value is assigned inside the SetDegisenler argument, so the property already
            // holds the value when SetDegisenler receives it.
            yaz.Sicil.SetDegisenler(yaz.Sicil.Kodu = 600000000L + Kod());
            yaz.Sicil.SetDegisenler(yaz.Sicil.MukelefTipi = 1);
            yaz.Sicil.SetDegisenler(yaz.Sicil.Adi = adi);
            yaz.Sicil.SetDegisenler(yaz.Sicil.Soyadi = "ESNAF");
            BvkSicilCL sicil = new BvkSicilSV().Islem("KAYIT", yaz).Sicil;
            Assert.True(sicil.Id > 0);
            return sicil;
        }

        /// <summary>
        /// Writes a licence type with Turu 1 under a Kod() code and does not check the result.
        /// Callers either assert on the Id or use it as the parent of type documents and workplace
        /// licences.
        /// </summary>
        static TntRhTurCL TurYaz(string adi)
        {
            TntRhTurType yaz = new TntRhTurType { ServisKontrol = Istek() };
            // Kodu is set plainly while Adi and Turu go through SetDegisenler; every write below
            // follows the same split.
            yaz.RuhsatTurBilgisi.Kodu = Kod();
            yaz.RuhsatTurBilgisi.SetDegisenler(yaz.RuhsatTurBilgisi.Adi = adi);
            yaz.RuhsatTurBilgisi.SetDegisenler(yaz.RuhsatTurBilgisi.Turu = 1);
            return new TntRhTurSV().Islem("KAYIT", yaz).RuhsatTurBilgisi;
        }

        /// <summary>
        /// Writes a workplace licence for the given taxpayer and type in the current year, with
        /// today's issue date and an address built from the name, and asserts KayitEdildimi.
        /// Another IsyeriYaz overload takes a year and a code instead of a name and skips the
        /// check.
        /// </summary>
        static RhIsyeriCL IsyeriYaz(BvkSicilCL sicil, long turId, string adi)
        {
            RhIsyeriType yaz = new RhIsyeriType { ServisKontrol = Istek() };
            yaz.IsyeriRuhsatiBilgisi.Tur = turId;
            // Tur, Yili and Kodu together are the key that OKUKEY later uses to read the licence
            // back.
            yaz.IsyeriRuhsatiBilgisi.Yili = DateTime.Today.Year;
            yaz.IsyeriRuhsatiBilgisi.Kodu = Kod();
            yaz.IsyeriRuhsatiBilgisi.BvkSicilId = sicil.Id;
            yaz.IsyeriRuhsatiBilgisi.SetDegisenler(yaz.IsyeriRuhsatiBilgisi.Adi = adi);
            yaz.IsyeriRuhsatiBilgisi.SetDegisenler(yaz.IsyeriRuhsatiBilgisi.VerilisTarihi = DateTime.Today);
            yaz.IsyeriRuhsatiBilgisi.SetDegisenler(yaz.IsyeriRuhsatiBilgisi.IsyeriAdresi = "CARSI " + adi);
            RhIsyeriCL isyeri = new RhIsyeriSV().Islem("KAYIT", yaz).IsyeriRuhsatiBilgisi;
            Assert.True(isyeri.KayitEdildimi);
            return isyeri;
        }

        [Fact]
        public void TntRhTurSV_kaydeder_adla_listeler_koduyla_okur()
        {
            long kod = Kod();
            TntRhTurCL tur = TurYaz("RUHSAT " + kod);
            Assert.True(tur.Id > 0);

            TntRhTurType oku = new TntRhTurType { ServisKontrol = Istek() };
            // Only Kodu is filled on this read request, so OKUKEY for types finds the record by
            // code alone, without a year.
            oku.RuhsatTurBilgisi.Kodu = tur.Kodu;
            TntRhTurCL okunan = new TntRhTurSV().Islem("OKUKEY", oku).RuhsatTurBilgisi;
            Assert.Equal(tur.Id, okunan.Id);
            Assert.Equal("RUHSAT " + kod, okunan.Adi);
            Assert.Equal(1L, okunan.Turu);

            // aramaTuru 2 searches by name. The search text is lower case while the stored name is
            // upper case, so the match must ignore case for the row to be found.
            DataTable dt = new TntRhTurSV().GridListe(new TntRhTurType { ServisKontrol = Istek(), aramaTuru = 2, aramaAdi = "ruhsat " + kod }).Tables[0];
            // Assert.Single fails on zero rows or on several, so this also proves that no other
            // type's name matches the search text.
            Assert.Equal(tur.Id, Convert.ToInt64(Assert.Single(dt.Rows.Cast<DataRow>())["ID"]));
        }

        [Fact]
        public void TntRhTurBelgeSV_turun_belgelerini_siraya_gore_listeler()
        {
            TntRhTurCL tur = TurYaz("BELGELI " + Kod());
            TntRhTurBelgeSV sv = new TntRhTurBelgeSV();
            // Documents are written with Sira 2 before Sira 1, so the order checked below can only
            // come from Sira and not from write order.
            foreach (long sira in new long[] { 2, 1 })
            {
                TntRhTurBelgeType yaz = new TntRhTurBelgeType { ServisKontrol = Istek() };
                yaz.RuhsatTurBelgeBilgisi.TntRhTurId = tur.Id;
                yaz.RuhsatTurBelgeBilgisi.SetDegisenler(yaz.RuhsatTurBelgeBilgisi.Sira = sira);
                yaz.RuhsatTurBelgeBilgisi.SetDegisenler(yaz.RuhsatTurBelgeBilgisi.Adi = "BELGE " + sira);
                yaz.RuhsatTurBelgeBilgisi.SetDegisenler(yaz.RuhsatTurBelgeBilgisi.Sure = 30);
                Assert.True(sv.Islem("KAYIT", yaz).RuhsatTurBelgeBilgisi.KayitEdildimi);
            }
            // aramaRuhsatTurID limits the list to documents of this fresh type, so exactly the two
            // written rows come back.
            DataTable dt = sv.GridListe(new TntRhTurBelgeType { ServisKontrol = Istek(), aramaRuhsatTurID = tur.Id }).Tables[0];
            // The expected order is BELGE 1 then BELGE 2, the reverse of the order in which they
            // were written.
            Assert.Equal(new[] { "BELGE 1", "BELGE 2" }, dt.Rows.Cast<DataRow>().Select(r => r["ADI"].ToString()));
            // Sonuc was never set on these documents, so the SONUC column reads "0" on every row.
            Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.Equal("0", r["SONUC"].ToString()));

            TntRhTurBelgeType oku = new TntRhTurBelgeType { ServisKontrol = Istek() };
            // The first listed row is BELGE 1. OKUID reads it by Id and must return the parent
            // type link and the 30 written as Sure.
            oku.RuhsatTurBelgeBilgisi.Id = Convert.ToInt64(dt.Rows[0]["ID"]);
            TntRhTurBelgeCL belge = sv.Islem("OKUID", oku).RuhsatTurBelgeBilgisi;
            Assert.Equal(tur.Id, belge.TntRhTurId);
            Assert.Equal(30L, belge.Sure);
        }

        [Fact]
        public void TntRhIsyeriSinifiSV_kaydeder_koduyla_okur_ve_listeler()
        {
            TntRhIsyeriSinifiSV sv = new TntRhIsyeriSinifiSV();
            long kod = Kod();
            TntRhIsyeriSinifiType yaz = new TntRhIsyeriSinifiType { ServisKontrol = Istek() };
            yaz.IsyeriSinifiBilgisi.Kodu = kod;
            yaz.IsyeriSinifiBilgisi.SetDegisenler(yaz.IsyeriSinifiBilgisi.Adi = "SINIF " + kod);
            TntRhIsyeriSinifiCL kayit = sv.Islem("KAYIT", yaz).IsyeriSinifiBilgisi;
            Assert.True(kayit.Id > 0);

            TntRhIsyeriSinifiType oku = new TntRhIsyeriSinifiType { ServisKontrol = Istek() };
            oku.IsyeriSinifiBilgisi.Kodu = kayit.Kodu;
            // OKUKEY by code alone returns the name written under that code.
            Assert.Equal("SINIF " + kod, sv.Islem("OKUKEY", oku).IsyeriSinifiBilgisi.Adi);

            // Unlike the type search above, the search text here has the same case as the stored
            // name.
            DataTable dt = sv.GridListe(new TntRhIsyeriSinifiType { ServisKontrol = Istek(), aramaTuru = 2, aramaAdi = "SINIF " + kod }).Tables[0];
            Assert.Equal(kayit.Id, Convert.ToInt64(Assert.Single(dt.Rows.Cast<DataRow>())["ID"]));
        }

        [Fact]
        public void RhBasvuruSV_basvuruyu_kaydeder_okur_ve_sicilin_listesinde_gosterir()
        {
            BvkSicilCL sicil = SicilYaz("BASVURAN");
            RhBasvuruSV sv = new RhBasvuruSV();
            RhBasvuruType yaz = new RhBasvuruType { ServisKontrol = Istek() };
            // Tur 1 is the application type that the earlier-licence list below names as "İş Yeri
            // Ruhsatı".
            yaz.BasvuruRuhsatiBilgisi.Tur = 1;
            yaz.BasvuruRuhsatiBilgisi.Yili = DateTime.Today.Year;
            yaz.BasvuruRuhsatiBilgisi.Kodu = Kod();
            yaz.BasvuruRuhsatiBilgisi.BvkSicilId = sicil.Id;
            yaz.BasvuruRuhsatiBilgisi.SetDegisenler(yaz.BasvuruRuhsatiBilgisi.Adi = "BAKKAL " + sicil.Kodu);
            yaz.BasvuruRuhsatiBilgisi.SetDegisenler(yaz.BasvuruRuhsatiBilgisi.VerilisTarihi = DateTime.Today);
            RhBasvuruCL kayit = sv.Islem("KAYIT", yaz).BasvuruRuhsatiBilgisi;
            Assert.True(kayit.KayitEdildimi);

            RhBasvuruType oku = new RhBasvuruType { ServisKontrol = Istek() };
            // The read key is Tur, Yili and Kodu, the same three fields the write set.
            oku.BasvuruRuhsatiBilgisi.Tur = 1;
            oku.BasvuruRuhsatiBilgisi.Yili = kayit.Yili;
            oku.BasvuruRuhsatiBilgisi.Kodu = kayit.Kodu;
            RhBasvuruCL okunan = sv.Islem("OKUKEY", oku).BasvuruRuhsatiBilgisi;
            Assert.Equal(kayit.Id, okunan.Id);
            Assert.Equal("BAKKAL " + sicil.Kodu, okunan.Adi);
            Assert.Equal(sicil.Id, okunan.BvkSicilId);

            // The taxpayer is new and has one application, so the earlier-licence list for
            // paramSicilId holds exactly one row. Its TUR column names the type as text, and
            // FIRMAADI carries the application's Adi.
            DataRow satir = Assert.Single(sv.SicileAitOncekiRuhsatListesi(new RhBasvuruType { ServisKontrol = Istek(), paramSicilId = sicil.Id }).Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("İş Yeri Ruhsatı", satir["TUR"].ToString());
            Assert.Equal("BAKKAL " + sicil.Kodu, satir["FIRMAADI"].ToString());
            // RuhsatYazdir takes the application Id in aramaKodu, not its code. It returns the row
            // in a table named RHBASVURU, whose FIRMAUNVANI column holds the Adi.
            DataRow yazdir = Assert.Single(sv.RuhsatYazdir(new RhBasvuruType { ServisKontrol = Istek(), aramaKodu = kayit.Id }).Tables["RHBASVURU"].Rows.Cast<DataRow>());
            Assert.Equal("BAKKAL " + sicil.Kodu, yazdir["FIRMAUNVANI"].ToString());
        }

        [Fact]
        public void RhBasvuruBelgeSV_basvurunun_belgelerini_kaydeder_ve_listeler()
        {
            BvkSicilCL sicil = SicilYaz("BELGECI");
            RhBasvuruType basvuru = new RhBasvuruType { ServisKontrol = Istek() };
            // This is a bare Tur 2 application with no name; only its Id is needed, as the parent
            // of the document.
            basvuru.BasvuruRuhsatiBilgisi.Tur = 2;
            basvuru.BasvuruRuhsatiBilgisi.Yili = DateTime.Today.Year;
            basvuru.BasvuruRuhsatiBilgisi.Kodu = Kod();
            basvuru.BasvuruRuhsatiBilgisi.BvkSicilId = sicil.Id;
            long basvuruId = new RhBasvuruSV().Islem("KAYIT", basvuru).BasvuruRuhsatiBilgisi.Id;

            RhBasvuruBelgeSV sv = new RhBasvuruBelgeSV();
            RhBasvuruBelgeType yaz = new RhBasvuruBelgeType { ServisKontrol = Istek() };
            yaz.BelgeBilgisi.RhBasvuruId = basvuruId;
            yaz.BelgeBilgisi.SetDegisenler(yaz.BelgeBilgisi.Sira = 1);
            yaz.BelgeBilgisi.SetDegisenler(yaz.BelgeBilgisi.Adi = "KIRA KONTRATI");
            // Sonuc 1 is checked again at the end through OKUID.
            yaz.BelgeBilgisi.SetDegisenler(yaz.BelgeBilgisi.Sonuc = 1);
            RhBasvuruBelgeCL belge = sv.Islem("KAYIT", yaz).BelgeBilgisi;
            Assert.True(belge.Id > 0);

            DataRow satir = Assert.Single(sv.GridListe(new RhBasvuruBelgeType { ServisKontrol = Istek(), aramaRuhsatBasvuruID = basvuruId }).Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("KIRA KONTRATI", satir["ADI"].ToString());
            // The grid gives the document's Id in column ID1, not ID.
            Assert.Equal(belge.Id, Convert.ToInt64(satir["ID1"]));
            RhBasvuruBelgeType oku = new RhBasvuruBelgeType { ServisKontrol = Istek() };
            oku.BelgeBilgisi.Id = belge.Id;
            Assert.Equal(1L, sv.Islem("OKUID", oku).BelgeBilgisi.Sonuc);
        }

        [Fact]
        public void RhIsyeriSV_ruhsati_kaydeder_turuyle_okur_ve_yazdirir()
        {
            BvkSicilCL sicil = SicilYaz("ISYERI");
            TntRhTurCL tur = TurYaz("ISYERI ACMA " + Kod());
            RhIsyeriCL isyeri = IsyeriYaz(sicil, tur.Id, "KIRTASIYE " + sicil.Kodu);

            RhIsyeriType oku = new RhIsyeriType { ServisKontrol = Istek() };
            // The read key is the type's Id, the year and the code, the same three values the
            // write set.
            oku.IsyeriRuhsatiBilgisi.Tur = tur.Id;
            oku.IsyeriRuhsatiBilgisi.Yili = isyeri.Yili;
            oku.IsyeriRuhsatiBilgisi.Kodu = isyeri.Kodu;
            RhIsyeriCL okunan = new RhIsyeriSV().Islem("OKUKEY", oku).IsyeriRuhsatiBilgisi;
            Assert.Equal(isyeri.Id, okunan.Id);
            // OKUKEY also fills the nested type and taxpayer records, so their names match what
            // TurYaz and SicilYaz wrote.
            Assert.Equal(tur.Adi, okunan.RuhsatTurBilgisi.Adi);
            Assert.Equal(sicil.Adi, okunan.SicilBilgisi.Adi);
            // VerilisTarihi comes back equal to DateTime.Today, the date-only value that was
            // written.
            Assert.Equal(DateTime.Today, okunan.VerilisTarihi);

            // For licences, RuhsatYazdir uses the table RHISYERI. Besides the licence name, it
            // joins in the type name as TUR and the taxpayer's surname as SICILSOYADI, which
            // SicilYaz always sets to "ESNAF".
            DataRow satir = Assert.Single(new RhIsyeriSV().RuhsatYazdir(new RhIsyeriType { ServisKontrol = Istek(), aramaKodu = isyeri.Id }).Tables["RHISYERI"].Rows.Cast<DataRow>());
            Assert.Equal("KIRTASIYE " + sicil.Kodu, satir["FIRMAUNVANI"].ToString());
            Assert.Equal(tur.Adi, satir["TUR"].ToString());
            Assert.Equal("ESNAF", satir["SICILSOYADI"].ToString());
        }
    }
}
