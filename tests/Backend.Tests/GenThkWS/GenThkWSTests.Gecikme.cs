using System;
using System.Data;
using System.Linq;
using Backend.Tests.BireyKurumWS;
using BireyKurum.Lib.CLib;
using GenThk.Lib.CInterface;
using GenThk.WS.GenThkServis;
using SabitTanitimlar.Lib.CLib;
using Xunit;

namespace Backend.Tests.GenThkWS
{
    /// <summary>
    /// Debts read with their late-payment charge up to today (006's V_BVKBORCEX and
    /// FN_GECIKMEHESAP), on rates written through 031's TntGecikmeOranlariSV.
    /// </summary>
    public partial class GenThkWSTests
    {
        // A declaration owing 1000 under a tax item of late type 1 (2.5 % a month from 2020), due
        // on the 1st three months before this month.
        static GenThkBeyanTahakkukType GecikmeliBeyanYaz(BvkSicilCL sicil, long kalemId)
        {
            BireyKurumWSTests.TahsilatParametresiYaz();
            BireyKurumWSTests.OranYaz(1, 1, (new DateTime(2020, 1, 1), 2.5m));
            DateTime vade = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-3);
            return BeyanYaz(sicil, 1000m, vade, (int)VergiTipi.GenTicGelir, kalemId);
        }

        // Its charge today: late from the 2nd of the due month and a month begun counts, so four
        // months (three on the 1st) x 2.5 % of 1000 = 100.00 (75.00).
        static decimal BugunkuGecikme => 25m * (DateTime.Today.Day > 1 ? 4 : 3);

        // The debt report, by debt (type 1), by taxpayer and tax item (type 2) and by tax item (type
        // 3), each one line here: 1000 owed, the charge above, and their sum.
        [Fact]
        public void GenThkRaporlarSV_borc_listesi_gecikmeyi_bugune_kadar_hesaplar()
        {
            SbtVergiKalemiCL kalem = BireyKurumWSTests.VergiKalemiYaz(1);
            BvkSicilCL sicil = SicilYaz();
            GecikmeliBeyanYaz(sicil, kalem.Id);
            DateTime bas = new DateTime(2000, 1, 1);
            GenThkRaporlarSV sv = new GenThkRaporlarSV();
            foreach (int tip in new[] { 1, 2, 3 })
            {
                GenThkTahakkukListesiSorguKriteri kriter = new GenThkTahakkukListesiSorguKriteri { Istek = Istek(), RaporTipi = tip, BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu, BslVergiKalemi = kalem.Kodu, BtsVergiKalemi = kalem.Kodu, BslTahakkukTarihi = bas, BtsTahakkukTarihi = DateTime.Today, BslVadeTarihi = bas, BtsVadeTarihi = DateTime.Today, VergiGrubu = "", BolumTipi = "", BeyanTipi = "" };
                DataRow satir = Assert.Single(sv.TahakkukBorcListesi(kriter).Rows.Cast<DataRow>());
                Assert.Equal(1000m, Convert.ToDecimal(satir["BORCTOPLAM"]));
                Assert.Equal(BugunkuGecikme, Convert.ToDecimal(satir["GECIKMETOPLAM"]));
                Assert.Equal(1000m + BugunkuGecikme, Convert.ToDecimal(satir["GENELBORCTOPLAM"]));
            }
        }

        // The closing screen reads the declaration with the taxpayer's whole debt (first table,
        // row TIPI 1) and the declaration's debt lines (second table), both with the charge above;
        // an unknown declaration comes back empty, with no tables.
        [Fact]
        public void GenThkBeyanKapanisSV_beyan_oku_borcu_gecikmesiyle_verir()
        {
            GenThkBeyanTahakkukType beyan = GecikmeliBeyanYaz(SicilYaz(), BireyKurumWSTests.VergiKalemiYaz(1).Id);
            GenThkBeyanKapanisSV sv = new GenThkBeyanKapanisSV();
            GenThskBeyanKapanisType oku = sv.BeyanOku(new GenThskBeyanKapanisType { ServisKontrol = Istek(), BeyanId = beyan.Beyan.Id });
            Assert.Equal(beyan.Beyan.SicilId, oku.Sicil.Id);
            DataRow sicil = oku.Data.Tables["BEYANBORC"].Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["TIPI"]) == 1);
            Assert.Equal(1000m, Convert.ToDecimal(sicil["BORC"]));
            Assert.Equal(BugunkuGecikme, Convert.ToDecimal(sicil["GECIKME"]));
            Assert.Equal(1000m + BugunkuGecikme, Convert.ToDecimal(sicil["TOPLAM"]));
            DataRow satir = Assert.Single(oku.Data.Tables["BEYANKAPANISBORCDETAY"].Rows.Cast<DataRow>());
            Assert.Equal(1000m, Convert.ToDecimal(satir["BORCTOPLAM"]));
            Assert.Equal(BugunkuGecikme, Convert.ToDecimal(satir["GECIKME"]));

            oku = sv.BeyanOku(new GenThskBeyanKapanisType { ServisKontrol = Istek(), BeyanId = -1 });
            Assert.False(oku.Beyan.KayitVarmi);
            Assert.Empty(oku.Data.Tables);
        }
    }
}
