/*
 * Tests the new-year accrual service. It covers listing last year's declarations for a tax item,
 * writing and rewriting a new-year accrual, refusing incomplete input, and cancelling. Each test
 * writes its declaration with BeyanYaz and then drives GenThkYeniYilTahakkukSV with fresh Istek()
 * controls. Results are checked through the service replies and through direct counts on the
 * accrual header, detail and cancel-detail tables. YeniYilBaslik finds the header a new-year
 * accrual wrote, so that later calls can target it.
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
        // A declaration accrued for a tax item last year is listed for the new year with the item's
        // new-year price; once its new-year line is written it is no longer listed.
        [Fact]
        public void GenThkYeniYilTahakkukSV_gecen_yilin_beyanlarini_listeler_ve_yeni_yila_tahakkuk_eder()
        {
            SbtVergiKalemiCL kalem = SabitTanitimlarWSTests.VergiKalemi();
            // The year starts at 2006, so last year, yil - 1, is at least 2005.
            int yil = Rnd.Next(2006, 2030);
            // The new-year price of 85 is stored for this item, for year yil, in a price group of
            // a new region.
            SbtVergiKalemiFiyatlariType fiyat = new SbtVergiKalemiFiyatlariType { ServisKontrol = Istek(), Yili = yil, FiyatGrubuId = FiyatGrubuYaz(BolgeYaz()) };
            fiyat.Tablo.Add(new SbtVergiKalemiFiyatlariTablo { VergiKalemiId = kalem.Id, Fiyati = 85m });
            new TntVergiKalemiFiyatlariSV().Kayit(fiyat);
            BvkSicilCL sicil = SicilYaz();
            // Last year's declaration is accrued at 70, not 85, so the listed price shows which
            // year it came from.
            GenThkBeyanTahakkukType beyan = BeyanYaz(sicil, 70m, new DateTime(yil - 1, 3, 1), (int)VergiTipi.GenTicGelir, kalem.Id);

            GenThkYeniYilTahakkukSV sv = new GenThkYeniYilTahakkukSV();
            // The taxpayer code range is a single code, so only this taxpayer's declaration can be
            // listed.
            GenThkYeniYilTahakkukType kriter = new GenThkYeniYilTahakkukType { ServisKontrol = Istek(), IslemYili = yil, VergiKalemiId = kalem.Id, BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu };
            GenThkYeniYilTahakkukType liste = sv.YeniYilTahakkukListe(kriter);
            // The list reports the new-year price, 85, not last year's 70.
            Assert.Equal(85m, liste.Fiyat);
            DataRow satir = Assert.Single(liste.Data.Tables["YENIYILTAHAKKUK"].Rows.Cast<DataRow>());
            Assert.Equal(beyan.Beyan.Id, Convert.ToInt64(satir["BVKBEYANID"]));
            Assert.Equal(sicil.Id, Convert.ToInt64(satir["BVKSICILID"]));

            DateTime tarih = new DateTime(yil, 1, 2);
            GenThkYeniYilTahakkukType thk = new GenThkYeniYilTahakkukType { ServisKontrol = Istek(), BeyanId = beyan.Beyan.Id, TahakkukTarihi = tarih, ModulKodu = (int)VergiTipi.GenTicGelir };
            // One installment of 85, due one month after the accrual date.
            thk.TahakkukDetayList.Add(new BvkTahakkukDetayCL { VergiKalemiId = kalem.Id, Yili = yil, Donem = 1, TaksitNo = 1, VadeTarihi = tarih.AddMonths(1), Matrah = 85m, Tutar = 85m, Toplam = 85m });
            Assert.Equal("İşlem Tamamlandı!", sv.YeniYilTahakkukIslemi(thk).IslemSonucAciklama);
            kriter.ServisKontrol = Istek();
            // Once it is accrued for yil, the declaration drops out of the list.
            Assert.Empty(sv.YeniYilTahakkukListe(kriter).Data.Tables[0].Rows);
            // The declaration now has two headers: the one from its original accrual and the
            // new-year one.
            Assert.Equal(2L, Convert.ToInt64(BelmeRo.WS.Vt.VtIslem.ExecuteScalar("SELECT COUNT(*) FROM BVKTAHAKKUKBASLIK WHERE BVKBEYANID = " + beyan.Beyan.Id)));
        }

        // A new-year accrual needs a known declaration and an accrual date.
        [Fact]
        public void GenThkYeniYilTahakkukSV_beyansiz_veya_tarihsiz_tahakkuk_etmez()
        {
            GenThkYeniYilTahakkukSV sv = new GenThkYeniYilTahakkukSV();
            // Half of long.MaxValue is an Id no declaration has, so the declaration check fails.
            GenThkYeniYilTahakkukType thk = new GenThkYeniYilTahakkukType { ServisKontrol = Istek(), BeyanId = long.MaxValue / 2, TahakkukTarihi = DateTime.Today };
            thk.TahakkukDetayList.Add(new BvkTahakkukDetayCL { VergiKalemiId = 1, Toplam = 1m, VadeTarihi = DateTime.Today });
            Assert.Equal("Beyan Id nosu tanımlı değil(BvkTahakkukCI_TahakkukKayit)", sv.YeniYilTahakkukIslemi(thk).IslemSonucAciklama);

            GenThkBeyanTahakkukType beyan = BeyanYaz(SicilYaz(), 5m, new DateTime(2019, 3, 1));
            thk.BeyanId = beyan.Beyan.Id;
            thk.ServisKontrol = Istek();
            // With a real declaration in place, clearing only the date gives the date message.
            thk.TahakkukTarihi = null;
            Assert.Equal("Tahakkuk tarihi tanımlı değil(BvkTahakkukCI_TahakkukKayit)", sv.YeniYilTahakkukIslemi(thk).IslemSonucAciklama);
        }

        // Input that writes no line changes nothing: an accrual whose every line lacks a due date
        // writes no header, and a rewrite at price zero keeps the lines it would replace.
        [Fact]
        public void GenThkYeniYilTahakkukSV_gecersiz_satirla_tahakkuku_degistirmez()
        {
            long kalem = SabitTanitimlarWSTests.VergiKalemi().Id;
            GenThkBeyanTahakkukType beyan = BeyanYaz(SicilYaz(), 5m, new DateTime(2019, 3, 1));
            DateTime tarih = new DateTime(2020, 1, 2);
            GenThkYeniYilTahakkukSV sv = new GenThkYeniYilTahakkukSV();
            GenThkYeniYilTahakkukType thk = new GenThkYeniYilTahakkukType { ServisKontrol = Istek(), BeyanId = beyan.Beyan.Id, TahakkukTarihi = tarih, ModulKodu = (int)VergiTipi.GenTicGelir };
            // The only line has no VadeTarihi, and the test expects no header to be written.
            thk.TahakkukDetayList.Add(new BvkTahakkukDetayCL { VergiKalemiId = kalem, Yili = 2020, TaksitNo = 1, Tutar = 40m, Toplam = 40m });
            Assert.False(sv.YeniYilTahakkukIslemi(thk).IslemSonuc);
            // YeniYilBaslik returns 0 when no new-year header exists.
            Assert.Equal(0L, YeniYilBaslik(beyan.Beyan.Id));

            thk.ServisKontrol = Istek();
            // Once a due date is set, the same request writes one line under a new header.
            thk.TahakkukDetayList[0].VadeTarihi = tarih.AddMonths(1);
            sv.YeniYilTahakkukIslemi(thk);
            long baslik = YeniYilBaslik(beyan.Beyan.Id);
            // The rewrite request carries no price. Afterwards the header is expected to still
            // hold its one line.
            Assert.False(sv.TahakkukDuzenlemeIslemi(new GenThkYeniYilTahakkukType { ServisKontrol = Istek(), BvkTahakkukBaslikId = baslik, VergiKalemiId = kalem, TahakkukTarihi = tarih, VadeTarihi = tarih.AddMonths(1) }).IslemSonuc);
            Assert.Equal(1L, Convert.ToInt64(BelmeRo.WS.Vt.VtIslem.ExecuteScalar("SELECT COUNT(*) FROM BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKBASLIKID = " + baslik)));
        }

        // Cancelling a past new-year accrual books every one of its lines as cancelled.
        [Fact]
        public void GenThkYeniYilTahakkukSV_iptal_her_satiri_iptal_eder()
        {
            long kalem = SabitTanitimlarWSTests.VergiKalemi().Id;
            BvkSicilCL sicil = SicilYaz();
            GenThkBeyanTahakkukType beyan = BeyanYaz(sicil, 5m, new DateTime(2019, 3, 1));
            DateTime tarih = new DateTime(2020, 1, 2);
            GenThkYeniYilTahakkukSV sv = new GenThkYeniYilTahakkukSV();
            GenThkYeniYilTahakkukType thk = new GenThkYeniYilTahakkukType { ServisKontrol = Istek(), BeyanId = beyan.Beyan.Id, TahakkukTarihi = tarih, ModulKodu = (int)VergiTipi.GenTicGelir };
            // Two installments of 40 each, due one and two months after the accrual date.
            for (int taksit = 1; taksit <= 2; taksit++)
                thk.TahakkukDetayList.Add(new BvkTahakkukDetayCL { VergiKalemiId = kalem, Yili = 2020, TaksitNo = taksit, VadeTarihi = tarih.AddMonths(taksit), Tutar = 40m, Toplam = 40m });
            sv.YeniYilTahakkukIslemi(thk);
            long baslik = YeniYilBaslik(beyan.Beyan.Id);

            GenThkYeniYilTahakkukType iptal = sv.YeniYilTahakkukIptalIslemi(new GenThkYeniYilTahakkukType { ServisKontrol = Istek(), BvkTahakkukBaslikId = baslik, BvkSicilId = sicil.Id, TahakkukTarihi = tarih });
            Assert.True(iptal.IslemSonuc, iptal.IslemSonucAciklama);
            // The cancelled totals over the header's lines sum to 40 + 40 = 80.
            Assert.Equal(80m, Convert.ToDecimal(BelmeRo.WS.Vt.VtIslem.ExecuteScalar("SELECT SUM(IPTALTOPLAM) FROM BVKTAHAKKUKIPTALDETAY WHERE BVKTAHAKKUKDETAYID IN (SELECT ID FROM BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKBASLIKID = " + baslik + ")")));
        }

        /// <summary>
        /// Returns the highest Id among the declaration's headers flagged YENIYILTAHAKKUK = 1,
        /// which is its newest new-year header. NVL turns the null MAX of an empty set into 0.
        /// </summary>
        static long YeniYilBaslik(long beyanId)
        {
            return Convert.ToInt64(BelmeRo.WS.Vt.VtIslem.ExecuteScalar("SELECT NVL(MAX(ID), 0) FROM BVKTAHAKKUKBASLIK WHERE YENIYILTAHAKKUK = 1 AND BVKBEYANID = " + beyanId));
        }
    }
}
