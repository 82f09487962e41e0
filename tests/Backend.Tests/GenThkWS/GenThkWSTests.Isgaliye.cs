/*
 * Tests of the monthly occupancy accrual service. Each test saves an occupancy declaration for May
 * of a random year, using the occupancy declaration type and a fresh tax item. It then either asks
 * YeniDonemTahakkukYapilacaklariSec which declarations of month 5 to carry forward, or accrues
 * June with YeniDonemTahakkuk and lists the result with YeniDonemTahakkukIptalSec. Rows are read
 * from the returned DataSet by column name.
 */
using System;
using System.Data;
using System.Linq;
using Backend.Tests.SabitTanitimlarWS;
using BireyKurum.Lib.CLib;
using GenThk.Lib.CInterface;
using GenThk.WS.GenThkServis;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using Xunit;

namespace Backend.Tests.GenThkWS
{
    public partial class GenThkWSTests
    {
        // An open occupancy declaration of a month, accrued for the tax item, is selected for the
        // next month's accrual in its region; another month selects nothing.
        [Fact]
        public void GenThkIsgaliyeAylikTahakkukSV_donemin_acik_isgaliye_beyanlarini_secer()
        {
            SbtVergiKalemiCL kalem = SabitTanitimlarWSTests.VergiKalemi();
            // The declaration is dated 1 May, so the selection asks for EskiDonem 5 of that year.
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 5, 1);
            BvkSicilCL sicil = SicilYaz();
            GenThkBeyanTahakkukType beyan = BeyanYaz(sicil, 30m, tarih, new GelirBeyanTipleri().BeyanTipi_Isgaliye, kalem.Id);

            GenThkIsgaliyeAylikTahakkukSV sv = new GenThkIsgaliyeAylikTahakkukSV();
            // The region of the saved declaration and the fresh tax item narrow the selection to
            // this one declaration.
            GenThkIsgaliyeAylikTahakkukType kriter = new GenThkIsgaliyeAylikTahakkukType { ServisKontrol = Istek(), BolgeId = beyan.Beyan.BolgeId, CalismaSekli = 1, EskiYil = tarih.Year, EskiDonem = 5, VergiKalemiId = kalem.Id };
            DataRow satir = Assert.Single(sv.YeniDonemTahakkukYapilacaklariSec(kriter).Data.Tables["YENIDONEMTAHAKKUKYAPILACAKLAR"].Rows.Cast<DataRow>());
            Assert.Equal(beyan.Beyan.Id, Convert.ToInt64(satir["BVKBEYANID"]));
            Assert.Equal(3L, Convert.ToInt64(satir["ISGALIYEGUNMASASAYISI"]));
            Assert.Equal(sicil.Kodu, Convert.ToInt64(satir["SICILKODU"]));

            // June holds no declaration here, so the same criteria with month 6 must select
            // nothing.
            kriter.EskiDonem = 6;
            // Each service call in these tests gets its own Istek(), so the reused criteria take a
            // new one as well.
            kriter.ServisKontrol = Istek();
            Assert.Empty(sv.YeniDonemTahakkukYapilacaklariSec(kriter).Data.Tables[0].Rows);
        }

        // A declaration accrued in two instalments of the tax item is selected once.
        [Fact]
        public void GenThkIsgaliyeAylikTahakkukSV_iki_taksitli_beyani_bir_kez_secer()
        {
            SbtVergiKalemiCL kalem = SabitTanitimlarWSTests.VergiKalemi();
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 5, 1);
            GenThkBeyanTahakkukType t = BeyanIstegi(SicilYaz(), 30m, tarih, new GelirBeyanTipleri().BeyanTipi_Isgaliye, kalem.Id);
            // A second line for the same item, with instalment 2, gives the declaration two detail
            // lines. The selection must still return one row for it.
            t.TahakkukDetayList.Add(new BvkTahakkukDetayCL { VergiKalemiId = kalem.Id, Yili = tarih.Year, Donem = 1, TaksitNo = 2, VadeTarihi = tarih.AddMonths(1), Matrah = 30m, Tutar = 30m, Toplam = 30m });
            GenThkBeyanTahakkukType beyan = new GenThkBeyanTahakkukSV().Kayit(t);
            Assert.False(beyan.IslemSonuc, beyan.IslemSonucAciklama);

            GenThkIsgaliyeAylikTahakkukType kriter = new GenThkIsgaliyeAylikTahakkukType { ServisKontrol = Istek(), BolgeId = beyan.Beyan.BolgeId, CalismaSekli = 1, EskiYil = tarih.Year, EskiDonem = 5, VergiKalemiId = kalem.Id };
            DataRow satir = Assert.Single(new GenThkIsgaliyeAylikTahakkukSV().YeniDonemTahakkukYapilacaklariSec(kriter).Data.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(beyan.Beyan.Id, Convert.ToInt64(satir["BVKBEYANID"]));
        }

        // A request with no working mode accrues the new month as a monthly one: unit price x days
        // of the month x area, 2.5 x 30 x 12 for June.
        [Fact]
        public void GenThkIsgaliyeAylikTahakkukSV_calisma_sekli_verilmeyen_donemi_aylik_tahakkuk_eder()
        {
            SbtVergiKalemiCL kalem = SabitTanitimlarWSTests.VergiKalemi();
            int yil = Rnd.Next(2005, 2030);
            BvkSicilCL sicil = SicilYaz();
            GenThkBeyanTahakkukType t = BeyanIstegi(sicil, 30m, new DateTime(yil, 5, 1), new GelirBeyanTipleri().BeyanTipi_Isgaliye, kalem.Id);
            // A price group in the declaration's region carries the unit price 2.5 and the area 12
            // on the occupancy record.
            long grup = FiyatGrubuYaz(t.Beyan.BolgeId);
            t.Isgaliye.SetDegisenler(t.Isgaliye.FiyatGrubuId = grup);
            t.Isgaliye.SetDegisenler(t.Isgaliye.BirimFiyati = 2.5m);
            t.Isgaliye.SetDegisenler(t.Isgaliye.IsgalAlani = 12m);
            GenThkBeyanTahakkukType beyan = new GenThkBeyanTahakkukSV().Kayit(t);
            Assert.False(beyan.IslemSonuc, beyan.IslemSonucAciklama);
            // The year's price table gives the tax item the same 2.5 in that group.
            SbtVergiKalemiFiyatlariType fiyat = new SbtVergiKalemiFiyatlariType { ServisKontrol = Istek(), Yili = yil, FiyatGrubuId = grup };
            fiyat.Tablo.Add(new SbtVergiKalemiFiyatlariTablo { VergiKalemiId = kalem.Id, Fiyati = 2.5m });
            new TntVergiKalemiFiyatlariSV().Kayit(fiyat);

            GenThkIsgaliyeAylikTahakkukSV sv = new GenThkIsgaliyeAylikTahakkukSV();
            // No CalismaSekli is set. That is the case under test, and it must still accrue June
            // as a monthly period.
            GenThkIsgaliyeAylikTahakkukType thk = new GenThkIsgaliyeAylikTahakkukType { ServisKontrol = Istek(), BolgeId = beyan.Beyan.BolgeId, BeyanId = beyan.Beyan.Id, SicilId = sicil.Id, VergiKalemiId = kalem.Id, TahakkukTarihi = new DateTime(yil, 6, 1), TahakkukKorunsunMu = "H", YeniYil = yil, YeniDonem = 6 };
            // IslemSonuc is a message string on this type. June's 30 days give 2.5 x 30 x 12 = 900
            // in one instalment.
            Assert.StartsWith("1 adet taksit sayısı ve 900", sv.YeniDonemTahakkuk(thk).IslemSonuc);

            GenThkIsgaliyeAylikTahakkukType kriter = new GenThkIsgaliyeAylikTahakkukType { ServisKontrol = Istek(), BolgeId = beyan.Beyan.BolgeId, CalismaSekli = 1, YeniYil = yil, YeniDonem = 6 };
            // Listing June's accruals for cancellation shows the new line, with 30, June's day
            // count, in its day column.
            DataRow satir = Assert.Single(sv.YeniDonemTahakkukIptalSec(kriter).Data.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(30L, Convert.ToInt64(satir["ISGALIYEGUNMASASAYISI"]));
        }
    }
}
