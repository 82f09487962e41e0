using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Backend.Tests.BireyKurumWS;
using Emlak.Lib.CInterface;
using Emlak.WS.EmlakServis;
using Xunit;

namespace Backend.Tests.EmlakWS
{
    /// <summary>
    /// The declaration print's grid, and the debts of a declaration read with their late-payment
    /// charge (006's FN_GECIKME on the rates written through 031's TntGecikmeOranlariSV).
    /// </summary>
    public partial class EmlakWSTests
    {
        // The print's dwelling grid: the year's account line with its exemption (the computed tax
        // exemption, HESAPLANANVERGIMUAFIYETI) and its debt, accrual less collection and cancellation.
        [Fact]
        public void EmlakBeyanDokumuSV_konut_satirini_muafiyeti_ve_borcuyla_verir()
        {
            int yil = Rnd.Next(2005, 2030);
            YilTanimla(yil);
            EmlakBeyanTahakkukType istek = BeyanIstegi(SicilYaz(), BolumYaz(), yil, 1000m);
            istek.EmlakHesapList[0].HesaplananVergiMuafiyeti = 250m;
            long beyanId = new EmlakBeyanTahakkukSV().EmlakBeyanHesapKayit(istek).Beyan.Id;
            DataTable grid = new EmlakBeyanDokumuSV().GridDoldur(new BeyanDokumuBilgileri { Istek = Istek(), SicilKodu = istek.SicilKodu, VergiBilgilerininYili = (short)yil }, 1);
            DataRow satir = Assert.Single(grid.Rows.Cast<DataRow>());
            Assert.Equal(beyanId, Convert.ToInt64(satir["BVKBEYANID"]));
            Assert.Equal(250m, Convert.ToDecimal(satir["MUAFIYETTUTARI"]));
            Assert.Equal(1100m, Convert.ToDecimal(satir["BORC"]));
        }

        // The print's dwelling report of a declaration chosen in the grid, for the grid's year: the
        // title deed and values of that year's account of the declaration (the year before has its
        // own), with the building's floor area, not its land area; an account with no parcel number
        // is listed too.
        [Fact]
        public void EmlakBeyanDokumuSV_mesken_raporu_beyanin_yil_hesabini_verir()
        {
            int yil = Rnd.Next(2005, 2030);
            YilTanimla(yil);
            EmlakBeyanTahakkukType istek = BeyanIstegi(SicilYaz(), BolumYaz(400m), yil, 1000m);
            istek.EmlakHesapList[0].TapuCiltNo = "12";
            istek.EmlakHesapList[0].BinadistandisaAlani = 120m;
            istek.EmlakHesapList.Insert(0, new Emlak.Lib.CLib.BvkBeyanHesapEmlakCL { Yili = yil - 1, BeyanTuru = 11, TapuMudParsel = "44", VergiMatrahi = 500000m, VergiTutari = 1000m });
            long beyanId = new EmlakBeyanTahakkukSV().EmlakBeyanHesapKayit(istek).Beyan.Id;
            DataRow satir = Assert.Single(new EmlakBeyanDokumuSV().MeskenRaporDoldur(new BeyanDokumuBilgileri { Istek = Istek() }, new List<long> { beyanId }, yil, new List<long>()).Rows.Cast<DataRow>());
            Assert.Equal("12", satir["CiltNo"]);
            Assert.Equal(120m, Convert.ToDecimal(satir["BinaninYuzolcumu"]));
        }

        // A 2004 declaration owing a tax of 1000 (no culture levy before 2005) in two instalments,
        // both due on the 1st three months before this month, at 2.5 % a month (type 1 of the fixed
        // tax items).
        static EmlakBeyanTahakkukType BorcluBeyanYaz(out long beyanId)
        {
            BireyKurumWSTests.TahsilatParametresiYaz();
            BireyKurumWSTests.OranYaz(1, 1, (new DateTime(2020, 1, 1), 2.5m));
            YilTanimla(2004, new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-3));
            EmlakBeyanTahakkukType istek = BeyanIstegi(SicilYaz(), BolumYaz(), 2004, 1000m);
            EmlakBeyanTahakkukType sonuc = new EmlakBeyanTahakkukSV().EmlakBeyanHesapKayit(istek);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            beyanId = sonuc.Beyan.Id;
            return istek;
        }

        // The charge on a debt due on the 1st three months back: a month begun counts, one from the
        // 2nd of each month, so four months (three on the 1st): 4 x 2.5 % = 10 %, 100.00 on 1000.
        static decimal Gecikme(decimal borc)
        {
            return borc * 0.025m * (DateTime.Today.Day > 1 ? 4 : 3);
        }

        // Reading a declaration with its debts gives the taxpayer's whole debt (1), this
        // declaration's (2) and that of the building, land and field declarations (4), each 1000
        // plus its charge.
        [Fact]
        public void EmlakBeyanTahakkukSV_beyani_borcu_ve_gecikmesiyle_okur()
        {
            long beyanId;
            EmlakBeyanTahakkukType istek = BorcluBeyanYaz(out beyanId);
            EmlakBeyanTahakkukType oku = new EmlakBeyanTahakkukSV().EmlakBeyanOku("ID", new EmlakBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = beyanId, SicilKodu = istek.SicilKodu, BorcGelecekmi = 1 });
            // The counts read with it: one open building declaration in the centre.
            Assert.Equal(1, Convert.ToInt32(oku.Data.Tables["EMLAKBEYANSAYISI"].Rows[0]["BINA"]));
            DataTable borc = oku.Data.Tables["BEYANBORC"];
            foreach (int tip in new[] { 1, 2, 4 })
                Assert.Equal(1000m + Gecikme(1000m), Convert.ToDecimal(borc.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["TIPI"]) == tip)["TOPLAM"]));
        }

        // A registry code must be known; a taxpayer read with its debts and no declaration chosen
        // gets its whole debt (1) and a zero for the declaration (2).
        [Fact]
        public void EmlakBeyanTahakkukSV_bilinmeyen_sicili_reddeder_ve_beyansiz_borcu_sifir_verir()
        {
            EmlakBeyanTahakkukSV sv = new EmlakBeyanTahakkukSV();
            EmlakBeyanTahakkukType yok = sv.SicilOkuKey(new EmlakBeyanTahakkukType { ServisKontrol = Istek(), SicilKodu = 987654321987 });
            Assert.True(yok.IslemSonuc);
            Assert.Equal("Sicil kodu tanımlı değil", yok.IslemSonucAciklama);

            long beyanId;
            EmlakBeyanTahakkukType istek = BorcluBeyanYaz(out beyanId);
            DataTable borc = sv.SicilOkuKey(new EmlakBeyanTahakkukType { ServisKontrol = Istek(), SicilKodu = istek.SicilKodu, BolgeId = istek.Beyan.BolgeId, DigerBilgilerVarmi = true, BorcGelecekmi = 1 }).Data.Tables["BEYANBORC"];
            Assert.Equal(1000m + Gecikme(1000m), Convert.ToDecimal(borc.Rows[0]["TOPLAM"]));
            Assert.Equal(0m, Convert.ToDecimal(borc.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["TIPI"]) == 2)["TOPLAM"]));
        }

        // With the collection settings' debt mode 2 the declaration's debt is charged when read, by
        // FN_GECIKME on each due date's total: 1000 due three months back, 100.00 (see above).
        [Fact]
        public void EmlakBeyanTahakkukSV_borc_sekli_2_gecikmeyi_vade_toplamina_hesaplar()
        {
            long beyanId;
            EmlakBeyanTahakkukType istek = BorcluBeyanYaz(out beyanId);
            Tahsilat.Lib.CLib.TahsilatGenelParametreCL p = new Tahsilat.Lib.CLib.TahsilatGenelParametreCL();
            p.SetDegisenler(p.KayitTipi = 1);
            p.SetDegisenler(p.Sira = 0);
            p.SetDegisenler(p.EmlakBorcSekli = 2);
            Tahsilat.Lib.CInterface.TahsilatGenelParametreType yaz = new Tahsilat.Lib.CInterface.TahsilatGenelParametreType { ServisKontrol = Istek() };
            yaz.GenelParametreListe.Add(p);
            try
            {
                new Tahsilat.WS.TahsilatServis.TahsilatGenelParametreSV().Islem("KAYIT", yaz);
                DataTable borc = new EmlakBeyanTahakkukSV().EmlakBeyanOku("ID", new EmlakBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = beyanId, SicilKodu = istek.SicilKodu, BorcGelecekmi = 1 }).Data.Tables["BEYANBORC"];
                foreach (int tip in new[] { 2, 4 })
                    Assert.Equal(1000m + Gecikme(1000m), Convert.ToDecimal(borc.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["TIPI"]) == tip)["TOPLAM"]));
            }
            finally
            {
                BireyKurumWSTests.TahsilatParametresiYaz();
            }
        }

        // The declaration notice shows the declaration's debt with its charge.
        [Fact]
        public void EmlakBeyanRaporlariSV_beyan_bildiriminde_borcu_gecikmesiyle_verir()
        {
            long beyanId;
            EmlakBeyanTahakkukType istek = BorcluBeyanYaz(out beyanId);
            EmlakBeyanRaporlariType sonuc = new EmlakBeyanRaporlariSV().BeyanBildirimi(new EmlakBeyanRaporlariType { ServisKontrol = Istek(), BeyanId = beyanId, SicilKodu = istek.SicilKodu });
            DataRow satir = Assert.Single(sonuc.Data.Tables["EMLAKBEYANLARI"].Rows.Cast<DataRow>());
            Assert.Equal(1000m + Gecikme(1000m), Convert.ToDecimal(satir["BORC"]));
        }

        // The ex officio statement lists each instalment owed with its charge and penalty (none):
        // 500 each, 50.00 charge each (see above).
        [Fact]
        public void EmlakBeyanRaporlariSV_resen_tahriyatta_taksitleri_gecikmesiyle_verir()
        {
            long beyanId;
            EmlakBeyanTahakkukType istek = BorcluBeyanYaz(out beyanId);
            DataTable tablo = new EmlakBeyanRaporlariSV().ResenTahriyat(new EmlakBeyanRaporlariType { ServisKontrol = Istek(), SicilKodu = istek.SicilKodu }).Data.Tables["TAHRIYAT"];
            Assert.Equal(new[] { "2004-1", "2004-2" }, tablo.Rows.Cast<DataRow>().Select(r => r["DONEM"].ToString()));
            foreach (DataRow satir in tablo.Rows)
            {
                Assert.Equal(500m, Convert.ToDecimal(satir["TOPLAM"]));
                Assert.Equal(Gecikme(500m), Convert.ToDecimal(satir["GECIKME"]));
                Assert.Equal(0m, Convert.ToDecimal(satir["ZIYAI"]));
                Assert.Equal(500m + Gecikme(500m), Convert.ToDecimal(satir["GENELTOPLAM"]));
            }
        }

        // The debt list by tax item: the building tax's 1000 with its charge.
        [Fact]
        public void EmlakRaporlarSV_vergi_kalemine_gore_borc_listesi_gecikmeyi_verir()
        {
            long beyanId;
            EmlakBeyanTahakkukType istek = BorcluBeyanYaz(out beyanId);
            DataTable liste = new EmlakRaporlarSV().TahakkukBorcListesi(new EmlakTahakkukListesiSorguKriteri { Istek = Istek(), RaporTipi = 3, BslSicilKodu = istek.SicilKodu, BtsSicilKodu = istek.SicilKodu, VergiGrubu = "", BolumTipi = "", BeyanTipi = "" });
            DataRow satir = Assert.Single(liste.Rows.Cast<DataRow>());
            Assert.Equal(1L, Convert.ToInt64(satir["VERGIKODU"]));
            Assert.Equal(1000m, Convert.ToDecimal(satir["BORCTOPLAM"]));
            Assert.Equal(Gecikme(1000m), Convert.ToDecimal(satir["GECIKMETOPLAM"]));
            Assert.Equal(1000m + Gecikme(1000m), Convert.ToDecimal(satir["GENELBORCTOPLAM"]));
            // A list criterion takes numbers only.
            Assert.Equal("Liste yalnızca sayısal değerler içermelidir.\nParameter name: liste", Assert.Throws<ArgumentException>(() => new EmlakRaporlarSV().TahakkukBorcListesi(new EmlakTahakkukListesiSorguKriteri { Istek = Istek(), RaporTipi = 3, VergiGrubu = "1,x", BolumTipi = "", BeyanTipi = "" })).Message);
        }

        // A declaration already accrued for a year is not offered for that year's new accrual.
        [Fact]
        public void EmlakYeniYilTahakkukSV_yili_tahakkuk_etmis_beyani_secmez()
        {
            int yil = Rnd.Next(2005, 2029);
            YilTanimla(yil);
            YilTanimla(yil + 1);
            EmlakBeyanTahakkukType istek = BeyanIstegi(SicilYaz(), BolumYaz(), yil, 400m);
            istek.EmlakHesapList.Add(new Emlak.Lib.CLib.BvkBeyanHesapEmlakCL { Yili = yil + 1, BeyanTuru = 11, IktisapTarihi = new DateTime(yil - 1, 6, 1), VergiMatrahi = 200000m, VergiTutari = 400m });
            istek.BtsTahakkukYili = yil + 1;
            EmlakBeyanTahakkukType sonuc = new EmlakBeyanTahakkukSV().EmlakBeyanHesapKayit(istek);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            Assert.Empty(new EmlakYeniYilTahakkukSV().YeniYilTahakkukYapilacaklariSec(new EmlakYeniYilTahakkukType { ServisKontrol = Istek(), BolgeId = istek.Beyan.BolgeId, Yili = yil + 1 }).Data.Tables["YENIYILTAHAKKUKYAPILACAKLAR"].Rows);
        }
    }
}
