/*
 * Checks the per-item and per-taxpayer totals of the accrual list report against two accruals of
 * one new tax item on one date. Every range in the criteria starts and ends at that item and that
 * date, so only this test's rows fall inside it. Each reuse of the criteria gets a new Istek().
 */
using System;
using System.Data;
using System.Linq;
using Backend.Tests.SabitTanitimlarWS;
using GenThk.Lib.CInterface;
using GenThk.WS.GenThkServis;
using SabitTanitimlar.Lib.CLib;
using Xunit;

namespace Backend.Tests.GenThkWS
{
    public partial class GenThkWSTests
    {
        // The accrual list by tax item (report type 3) sums the item's accrual lines of every
        // declaration; type 2 gives one row per taxpayer.
        [Fact]
        public void GenThkRaporlarSV_tahakkuk_listesi_vergi_kalemine_ve_sicile_gore_toplar()
        {
            SbtVergiKalemiCL kalem = SabitTanitimlarWSTests.VergiKalemi();
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 12, 1);
            // Two taxpayers accrue 11 and 22, which sum to 33 per item.
            GenThkBeyanTahakkukType birinci = BeyanYaz(SicilYaz(), 11m, tarih, (int)VergiTipi.GenTicGelir, kalem.Id);
            BeyanYaz(SicilYaz(), 22m, tarih, (int)VergiTipi.GenTicGelir, kalem.Id);

            // Empty VergiGrubu, BolumTipi and BeyanTipi strings leave these filters open, as the
            // rows found below show.
            GenThkTahakkukListesiSorguKriteri kriter = new GenThkTahakkukListesiSorguKriteri { Istek = Istek(), RaporTipi = 3, BslVergiKalemi = kalem.Kodu, BtsVergiKalemi = kalem.Kodu, BslTahakkukTarihi = tarih, BtsTahakkukTarihi = tarih, BslVadeTarihi = tarih, BtsVadeTarihi = tarih, VergiGrubu = "", BolumTipi = "", BeyanTipi = "" };
            GenThkRaporlarSV sv = new GenThkRaporlarSV();
            DataRow satir = Assert.Single(sv.TahakkukListesi(kriter).Rows.Cast<DataRow>());
            Assert.Equal(kalem.Adi, satir["VERGIADI"]);
            Assert.Equal(33m, Convert.ToDecimal(satir["TAHAKKUKTOPLAM"]));

            kriter.RaporTipi = 2;
            kriter.Istek = Istek();
            // The per-taxpayer rows are sorted before comparing, because their order is not
            // asserted.
            Assert.Equal(new[] { 11m, 22m }, sv.TahakkukListesi(kriter).Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["TAHAKKUKTOPLAM"])).OrderBy(t => t).ToArray());
            // A declaration type of "52" is expected to match neither declaration written here, so
            // the list comes back empty.
            kriter.BeyanTipi = "52";
            kriter.Istek = Istek();
            Assert.Empty(sv.TahakkukListesi(kriter).Rows);
        }
    }
}
