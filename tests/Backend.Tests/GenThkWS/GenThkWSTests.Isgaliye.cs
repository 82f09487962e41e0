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
        // An open occupancy declaration of a month, accrued for the tax item, is selected for the
        // next month's accrual in its region; another month selects nothing.
        [Fact]
        public void GenThkIsgaliyeAylikTahakkukSV_donemin_acik_isgaliye_beyanlarini_secer()
        {
            SbtVergiKalemiCL kalem = SabitTanitimlarWSTests.VergiKalemi();
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 5, 1);
            BvkSicilCL sicil = SicilYaz();
            GenThkBeyanTahakkukType beyan = BeyanYaz(sicil, 30m, tarih, new GelirBeyanTipleri().BeyanTipi_Isgaliye, kalem.Id);

            GenThkIsgaliyeAylikTahakkukSV sv = new GenThkIsgaliyeAylikTahakkukSV();
            GenThkIsgaliyeAylikTahakkukType kriter = new GenThkIsgaliyeAylikTahakkukType { ServisKontrol = Istek(), BolgeId = beyan.Beyan.BolgeId, CalismaSekli = 1, EskiYil = tarih.Year, EskiDonem = 5, VergiKalemiId = kalem.Id };
            DataRow satir = Assert.Single(sv.YeniDonemTahakkukYapilacaklariSec(kriter).Data.Tables["YENIDONEMTAHAKKUKYAPILACAKLAR"].Rows.Cast<DataRow>());
            Assert.Equal(beyan.Beyan.Id, Convert.ToInt64(satir["BVKBEYANID"]));
            Assert.Equal(3L, Convert.ToInt64(satir["ISGALIYEGUNMASASAYISI"]));
            Assert.Equal(sicil.Kodu, Convert.ToInt64(satir["SICILKODU"]));

            kriter.EskiDonem = 6;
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
            t.TahakkukDetayList.Add(new BvkTahakkukDetayCL { VergiKalemiId = kalem.Id, Yili = tarih.Year, Donem = 1, TaksitNo = 2, VadeTarihi = tarih.AddMonths(1), Matrah = 30m, Tutar = 30m, Toplam = 30m });
            GenThkBeyanTahakkukType beyan = new GenThkBeyanTahakkukSV().Kayit(t);
            Assert.False(beyan.IslemSonuc, beyan.IslemSonucAciklama);

            GenThkIsgaliyeAylikTahakkukType kriter = new GenThkIsgaliyeAylikTahakkukType { ServisKontrol = Istek(), BolgeId = beyan.Beyan.BolgeId, CalismaSekli = 1, EskiYil = tarih.Year, EskiDonem = 5, VergiKalemiId = kalem.Id };
            DataRow satir = Assert.Single(new GenThkIsgaliyeAylikTahakkukSV().YeniDonemTahakkukYapilacaklariSec(kriter).Data.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(beyan.Beyan.Id, Convert.ToInt64(satir["BVKBEYANID"]));
        }
    }
}
