/*
 * Tests three declaration listings of the GenThk services against rows the test writes itself.
 * Each test creates taxpayers and declarations through SicilYaz and BeyanYaz, queries a service
 * with a fresh Istek() control and checks the returned DataTable by column name. A second query
 * whose filter cannot match then shows that the filter really narrows the result.
 */
using System;
using System.Data;
using System.Linq;
using Backend.Tests.SabitTanitimlarWS;
using BireyKurum.Lib.CLib;
using GenThk.Lib.CInterface;
using GenThk.WS.GenThkServis;
using SabitTanitimlar.Lib.CLib;
using Xunit;

namespace Backend.Tests.GenThkWS
{
    public partial class GenThkWSTests
    {
        // The miscellaneous income list gives one row per declaration of a taxpayer, with the sum
        // of its accrual lines; a name filter matches the first letters of the name.
        [Fact]
        public void GenThkListeBeyanTahakkukSV_cesitli_gelir_beyanlarini_toplamlariyla_listeler()
        {
            BvkSicilCL sicil = SicilYaz();
            // The year is random in 2005–2029, since Next's upper bound is exclusive. The month is
            // fixed to September, so this test's dates differ from the months the sibling tests
            // use.
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 9, 1);
            GenThkBeyanTahakkukType birinci = BeyanYaz(sicil, 40m, tarih);
            // The second declaration is dated one day later and is expected as the second row
            // below.
            GenThkBeyanTahakkukType ikinci = BeyanYaz(sicil, 60m, tarih.AddDays(1));

            GenThkListeBeyanTahakkukSV sv = new GenThkListeBeyanTahakkukSV();
            // SicilSoyad and Aciklama are empty strings rather than null, and the test expects
            // them not to exclude any row.
            ListeBeyanTahakkukType kriter = new ListeBeyanTahakkukType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu, SicilAd = "GEN", SicilSoyad = "", Aciklama = "" };
            DataTable dt = sv.CesitliGelirListe(kriter).Data.Tables["CESITLIGELIRLISTE"];
            // One row per declaration is expected, in the order they were written, so a change in
            // the query's grouping or ordering breaks this assertion.
            Assert.Equal(new[] { birinci.Beyan.Id, ikinci.Beyan.Id }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["BVKBEYANID"])).ToArray());
            // Each row carries its own declaration's total, 40 and 60, not the taxpayer's sum of
            // 100.
            Assert.Equal(new[] { 40m, 60m }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["TOPLAM"])).ToArray());
            // The name column is expected as "GENTHK S" followed by the taxpayer code, which the
            // "GEN" prefix matches.
            Assert.Equal("GENTHK S" + sicil.Kodu, dt.Rows[0]["ADI"]);

            // The same criteria are reused with a prefix the name does not start with. A new
            // Istek() replaces the control already sent.
            kriter.SicilAd = "XYZ";
            kriter.ServisKontrol = Istek();
            // Tables[0] is taken to be the same list table that was read by name above.
            Assert.Empty(sv.CesitliGelirListe(kriter).Data.Tables[0].Rows);
        }

        // The express desk list finds the desk's declarations by the payer's name and identity number.
        [Fact]
        public void GenThkListeEkspresVezneSV_vezne_beyanlarini_ada_ve_kimlik_noya_gore_listeler()
        {
            BvkSicilCL sicil = SicilYaz();
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 10, 1);
            // The declaration is written with the express desk declaration type, which this list
            // is expected to find.
            GenThkBeyanTahakkukType kayit = BeyanYaz(sicil, 15m, tarih, new GelirBeyanTipleri().BeyanTipi_EksprezVezne);

            GenThkListeEkspresVezneSV sv = new GenThkListeEkspresVezneSV();
            // Both the name and the identity number are built from the taxpayer code.
            // Assert.Single below requires exactly one match.
            DataTable dt = sv.Liste(new EkspresVezneListeType { ServisKontrol = Istek(), Adi = "VEZNE" + sicil.Kodu, TCNosu = sicil.Kodu }).Data.Tables["VEZNELISTE"];
            DataRow satir = Assert.Single(dt.Rows.Cast<DataRow>());
            Assert.Equal(kayit.Beyan.Id, Convert.ToInt64(satir["BVKBEYANID"]));
            Assert.Equal("MUKELLEF", satir["SOYADI"]);
            // The same name with an identity number one higher must find nothing, so the name
            // alone is not enough for a match.
            Assert.Empty(sv.Liste(new EkspresVezneListeType { ServisKontrol = Istek(), Adi = "VEZNE" + sicil.Kodu, TCNosu = sicil.Kodu + 1 }).Data.Tables[0].Rows);
            // An item code of -5 matches no tax item, so VergiOku answers with its not-defined
            // message instead of data.
            Assert.Equal("Vergi kalemi tanımsız", sv.VergiOku(new EkspresVezneListeType { ServisKontrol = Istek(), VergikalemiKodu = -5 }).IslemSonucAciklama);
        }

        // The express desk report by tax item (type 1) sums the item's accruals net of
        // cancellations; with nothing collected the balance is the whole total.
        [Fact]
        public void GenThkRapEkspresVezneSV_vergi_kalemine_gore_tahakkuk_ve_bakiye_verir()
        {
            SbtVergiKalemiCL kalem = SabitTanitimlarWSTests.VergiKalemi();
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 11, 1);
            int vezne = new GelirBeyanTipleri().BeyanTipi_EksprezVezne;
            // Two separate taxpayers accrue the same item, giving ADET 2 and TOPLAM 20 + 30 = 50.
            BeyanYaz(SicilYaz(), 20m, tarih, vezne, kalem.Id);
            BeyanYaz(SicilYaz(), 30m, tarih, vezne, kalem.Id);

            // The start and end codes are equal, which limits the report to this one item.
            GenThkEkspresVezneThkTahsilatSorguKriteri kriter = new GenThkEkspresVezneThkTahsilatSorguKriteri { ServisKontrol = Istek(), RaporTipi = 1, BslVergiKodu = kalem.Kodu, BtsVergiKodu = kalem.Kodu };
            DataRow satir = Assert.Single(new GenThkRapEkspresVezneSV().EkspresVezneTahakkukTahsilatRapor(kriter).Data.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(kalem.Kodu, Convert.ToInt64(satir["VERGIKODU"]));
            Assert.Equal(2L, Convert.ToInt64(satir["ADET"]));
            Assert.Equal(50m, Convert.ToDecimal(satir["TOPLAM"]));
            Assert.Equal(0m, Convert.ToDecimal(satir["TAHSILAT"]));
            // BAKIYE is TOPLAM minus TAHSILAT: 50 − 0 = 50.
            Assert.Equal(50m, Convert.ToDecimal(satir["BAKIYE"]));
        }
    }
}
