/*
 * xUnit tests that call this part's services in process against the database. GenThkVt, as a class
 * fixture, is built once before the tests: it first constructs EmlakVt and then calls VtOlustur.
 * Every service call gets its own request from Istek(), because a request that was already used is
 * refused (see HostTests). Tests keep their rows apart from other rows through random years and
 * item ids, then read back through the same services.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Backend.Tests.EmlakWS;
using Backend.Tests.SabitTanitimlarWS;
using GenThk.Lib.CInterface;
using GenThk.Lib.CLib;
using GenThk.WS.GenThkServis;
using Xunit;

namespace Backend.Tests.GenThkWS
{
    /// <summary>
    /// Creates 002's, 031's, 027's, 033's, 041's, 006's and 014's objects (through 014's fixture:
    /// the jobs read addresses, tills and collections), then this part's tables through its own
    /// SrvVeriTabaniSV, once for the test class.
    /// </summary>
    public class GenThkVt
    {
        /// <summary>
        /// The text VtOlustur returned; the fixture keeps it, but no test checks it.
        /// </summary>
        public string Sonuc;

        public GenThkVt()
        {
            // Constructed only for what its constructor writes to the database, and the instance
            // is dropped; it has to run before VtOlustur below.
            new EmlakVt();
            // Istek is static on the test class, so the fixture can build a request before any
            // test instance exists.
            Sonuc = new SrvVeriTabaniSV().VtOlustur(new VtOlusturType { ServisKontrol = GenThkWSTests.Istek() });
        }
    }

    public partial class GenThkWSTests : IClassFixture<GenThkVt>
    {
        /// <summary>
        /// Read once from the LisansNo app setting and put into every request as KurumLisans.
        /// </summary>
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        readonly GenThkVt vt;

        public GenThkWSTests(GenThkVt vt)
        {
            this.vt = vt;
        }

        /// <summary>
        /// Builds a new request for user 1 (ADMIN) on link 1, with today's date and the current
        /// time; callers take a fresh one for each service call.
        /// </summary>
        public static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", Tarih = DateTime.Today, SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        static readonly Random Rnd = new Random();

        [Fact]
        public void SrvVeriTabaniSV_tablolari_olusturur()
        {
            // VtTabloVarmi is called with an empty first argument. Each name is also the assertion
            // message, so a failure names the missing table.
            foreach (string tablo in new[] { "GENTHKGENELPARAMETRE", "GENTHKPAZARYERITANDETAY", "BVKBEYANDETAYKABAHATLER", "SULAMAKANAL", "GENTHKKESPARACEZAPARAMETRE" })
                Assert.True(new VtIslem().VtTabloVarmi("", tablo), tablo);
        }

        [Fact]
        public void SrvVeriTabaniSV_istek_kontrolu_olmadan_calismaz()
        {
            // Without ServisKontrol, VtOlustur has to fail; any exception type passes.
            Assert.ThrowsAny<Exception>(() => new SrvVeriTabaniSV().VtOlustur(new VtOlusturType()));
        }

        // Row 1 is the only settings row: the first KAYIT inserts it, later ones update it.
        [Fact]
        public void GenThkGenelParametreSV_kayit_tek_satiri_yazar_oku_geri_verir()
        {
            GenThkGenelParametreSV sv = new GenThkGenelParametreSV();
            // Two random headings: the first round may insert row 1, and the second must update
            // it. Each round reads back what was just written.
            foreach (string baslik in new[] { "BASLIK " + Rnd.Next(), "BASLIK " + Rnd.Next() })
            {
                GenThkGenelParametreType t = new GenThkGenelParametreType { ServisKontrol = Istek() };
                t.GenelParametre.RaporBaslik1 = baslik;
                // The value has five decimal places, so reading back exactly 0.00948 shows that
                // this scale is kept.
                t.GenelParametre.DamgaOrani = 0.00948m;
                sv.Islem("KAYIT", t);

                GenThkGenelParametreCL okunan = sv.Islem("OKU", new GenThkGenelParametreType { ServisKontrol = Istek() }).GenelParametre;
                Assert.True(okunan.KayitVarmi);
                Assert.Equal(1, okunan.Id);
                Assert.Equal(baslik, okunan.RaporBaslik1);
                Assert.Equal(0.00948m, okunan.DamgaOrani);
            }
            // The count covers the whole table, so the second KAYIT must have left a single row in
            // total.
            Assert.Equal(1L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM GENTHKGENELPARAMETRE")));
            // An operation name that Islem doesn't handle gives null instead of an exception.
            Assert.Null(sv.Islem("BILINMEYEN", new GenThkGenelParametreType { ServisKontrol = Istek() }));
        }

        // A year and tax item are written once: a second new row for the same pair is ignored, an
        // existing row is updated by its id, and a row marked for cancelling is deleted.
        [Fact]
        public void GenThkOtoBilParSV_yil_ve_vergi_kalemi_bir_kez_yazilir_guncellenir_silinir()
        {
            GenThkOtoBilParSV sv = new GenThkOtoBilParSV();
            // Rnd.Next(1, 5000) gives 1 to 4999, so yil runs from 3001 to 7999 and kalem from
            // 900000001 to 999999998. Assert.Single below relies on this pair not having been
            // written before.
            int yil = 3000 + Rnd.Next(1, 5000);
            long kalem = 900000000L + Rnd.Next(1, 99999999);

            // Both rows have no Id and the same year and item, so only ILK is kept.
            foreach (string ad in new[] { "ILK", "IKINCI" })
            {
                GenThkOtoBilParType kayit = new GenThkOtoBilParType { ServisKontrol = Istek() };
                kayit.Liste.Add(new GenThkOtoBilParCL { Yili = yil, SbtVergiKalemiId = kalem, Adi = ad, Tutari = 12.5m });
                sv.Kayit(kayit);
            }
            List<GenThkOtoBilParCL> liste = sv.YiliOku(new GenThkOtoBilParType { ServisKontrol = Istek(), Yili = yil }).Liste;
            GenThkOtoBilParCL satir = Assert.Single(liste);
            Assert.Equal("ILK", satir.Adi);
            Assert.Equal(12.5m, satir.Tutari);

            GenThkOtoBilParType guncelle = new GenThkOtoBilParType { ServisKontrol = Istek() };
            // With the Id set, the same pair is updated instead of ignored.
            guncelle.Liste.Add(new GenThkOtoBilParCL { Id = satir.Id, Yili = yil, SbtVergiKalemiId = kalem, Adi = "YENI", Tutari = 20m });
            sv.Kayit(guncelle);
            satir = Assert.Single(sv.YiliOku(new GenThkOtoBilParType { ServisKontrol = Istek(), Yili = yil }).Liste);
            Assert.Equal("YENI", satir.Adi);
            Assert.Equal(20m, satir.Tutari);

            GenThkOtoBilParType sil = new GenThkOtoBilParType { ServisKontrol = Istek() };
            // IptalOnayi together with the Id removes the row, so YiliOku then returns nothing for
            // that year.
            sil.Liste.Add(new GenThkOtoBilParCL { Id = satir.Id, Yili = yil, SbtVergiKalemiId = kalem, IptalOnayi = true });
            sv.Kayit(sil);
            Assert.Empty(sv.YiliOku(new GenThkOtoBilParType { ServisKontrol = Istek(), Yili = yil }).Liste);
        }

        // The bus ticket parameters offered for a year are that year's alone.
        [Fact]
        public void GenThkBeyanTahakkukSV_otobus_bileti_parametrelerini_istenen_yildan_listeler()
        {
            int yil = 3000 + Rnd.Next(1, 5000);
            long kalem = 900000000L + Rnd.Next(1, 99999999);
            // The same item is written for yil and for yil + 1, each through its own service
            // instance, so the list asked for yil must leave the next year's row out.
            foreach (int y in new[] { yil, yil + 1 })
            {
                GenThkOtoBilParType kayit = new GenThkOtoBilParType { ServisKontrol = Istek() };
                kayit.Liste.Add(new GenThkOtoBilParCL { Yili = y, SbtVergiKalemiId = kalem, Adi = "BILET " + y, Tutari = 3m });
                new GenThkOtoBilParSV().Kayit(kayit);
            }
            // The rows come back in the DataSet table named GENTHKOTOBILPAR.
            DataTable liste = new GenThkBeyanTahakkukSV().OtobusBiletGoreVergiKalemleri(new GenThkBeyanTahakkukType { ServisKontrol = Istek(), Yili = yil }).Data.Tables["GENTHKOTOBILPAR"];
            DataRow satir = Assert.Single(liste.Rows.Cast<DataRow>());
            Assert.Equal("BILET " + yil, satir["ADI"]);
        }
    }
}
