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
        // A declaration accrued for a tax item last year is listed for the new year with the item's
        // new-year price; once its new-year line is written it is no longer listed.
        [Fact]
        public void GenThkYeniYilTahakkukSV_gecen_yilin_beyanlarini_listeler_ve_yeni_yila_tahakkuk_eder()
        {
            SbtVergiKalemiCL kalem = SabitTanitimlarWSTests.VergiKalemi();
            int yil = Rnd.Next(2006, 2030);
            SbtVergiKalemiFiyatlariType fiyat = new SbtVergiKalemiFiyatlariType { ServisKontrol = Istek(), Yili = yil, FiyatGrubuId = FiyatGrubuYaz(BolgeYaz()) };
            fiyat.Tablo.Add(new SbtVergiKalemiFiyatlariTablo { VergiKalemiId = kalem.Id, Fiyati = 85m });
            new TntVergiKalemiFiyatlariSV().Kayit(fiyat);
            BvkSicilCL sicil = SicilYaz();
            GenThkBeyanTahakkukType beyan = BeyanYaz(sicil, 70m, new DateTime(yil - 1, 3, 1), (int)VergiTipi.GenTicGelir, kalem.Id);

            GenThkYeniYilTahakkukSV sv = new GenThkYeniYilTahakkukSV();
            GenThkYeniYilTahakkukType kriter = new GenThkYeniYilTahakkukType { ServisKontrol = Istek(), IslemYili = yil, VergiKalemiId = kalem.Id, BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu };
            GenThkYeniYilTahakkukType liste = sv.YeniYilTahakkukListe(kriter);
            Assert.Equal(85m, liste.Fiyat);
            DataRow satir = Assert.Single(liste.Data.Tables["YENIYILTAHAKKUK"].Rows.Cast<DataRow>());
            Assert.Equal(beyan.Beyan.Id, Convert.ToInt64(satir["BVKBEYANID"]));
            Assert.Equal(sicil.Id, Convert.ToInt64(satir["BVKSICILID"]));

            DateTime tarih = new DateTime(yil, 1, 2);
            GenThkYeniYilTahakkukType thk = new GenThkYeniYilTahakkukType { ServisKontrol = Istek(), BeyanId = beyan.Beyan.Id, TahakkukTarihi = tarih, ModulKodu = (int)VergiTipi.GenTicGelir };
            thk.TahakkukDetayList.Add(new BvkTahakkukDetayCL { VergiKalemiId = kalem.Id, Yili = yil, Donem = 1, TaksitNo = 1, VadeTarihi = tarih.AddMonths(1), Matrah = 85m, Tutar = 85m, Toplam = 85m });
            Assert.Equal("İşlem Tamamlandı!", sv.YeniYilTahakkukIslemi(thk).IslemSonucAciklama);
            kriter.ServisKontrol = Istek();
            Assert.Empty(sv.YeniYilTahakkukListe(kriter).Data.Tables[0].Rows);
            Assert.Equal(2L, Convert.ToInt64(BelmeRo.WS.Vt.VtIslem.ExecuteScalar("SELECT COUNT(*) FROM BVKTAHAKKUKBASLIK WHERE BVKBEYANID = " + beyan.Beyan.Id)));
        }

        // A new-year accrual needs a known declaration and an accrual date.
        [Fact]
        public void GenThkYeniYilTahakkukSV_beyansiz_veya_tarihsiz_tahakkuk_etmez()
        {
            GenThkYeniYilTahakkukSV sv = new GenThkYeniYilTahakkukSV();
            GenThkYeniYilTahakkukType thk = new GenThkYeniYilTahakkukType { ServisKontrol = Istek(), BeyanId = long.MaxValue / 2, TahakkukTarihi = DateTime.Today };
            thk.TahakkukDetayList.Add(new BvkTahakkukDetayCL { VergiKalemiId = 1, Toplam = 1m, VadeTarihi = DateTime.Today });
            Assert.Equal("Beyan Id nosu tanımlı değil(BvkTahakkukCI_TahakkukKayit)", sv.YeniYilTahakkukIslemi(thk).IslemSonucAciklama);

            GenThkBeyanTahakkukType beyan = BeyanYaz(SicilYaz(), 5m, new DateTime(2019, 3, 1));
            thk.BeyanId = beyan.Beyan.Id;
            thk.ServisKontrol = Istek();
            thk.TahakkukTarihi = null;
            Assert.Equal("Tahakkuk tarihi tanımlı değil(BvkTahakkukCI_TahakkukKayit)", sv.YeniYilTahakkukIslemi(thk).IslemSonucAciklama);
        }
    }
}
