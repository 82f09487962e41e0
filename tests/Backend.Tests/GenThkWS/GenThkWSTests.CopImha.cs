/*
 * Exercises the waste-delivery services against a live backend: saving a delivery and reading it
 * back, the validation messages, the per-taxpayer report, the yearly accrual that rounds
 * quantities up to whole thousands, and market places with their stalls. The static helpers build
 * requests the way the forms fill them, with each field assigned inside SetDegisenler, and every
 * service call gets its own ServisKontrol from Istek(). Each test first writes its own taxpayer,
 * region, price group and tax item. Deliveries therefore point at rows that exist, and queries
 * filtered by that region or taxpayer see only this test's data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Backend.Tests.SabitTanitimlarWS;
using BireyKurum.Lib.CLib;
using GenThk.Lib.CInterface;
using GenThk.Lib.CLib;
using GenThk.WS.GenThkServis;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using Xunit;

namespace Backend.Tests.GenThkWS
{
    public partial class GenThkWSTests
    {
        /// <summary>
        /// Saves price group 1 in the given region and returns its database id. Deliveries and the
        /// item's yearly price both carry that id, and the accrual test relies on it to find the
        /// price. Kodu and BolgeId are set directly, and only Adi goes through SetDegisenler.
        /// </summary>
        static long FiyatGrubuYaz(long bolgeId)
        {
            SbtFiyatGrubuType grup = new SbtFiyatGrubuType { ServisKontrol = Istek() };
            grup.FiyatGrubu.BolgeId = bolgeId;
            grup.FiyatGrubu.Kodu = 1;
            grup.FiyatGrubu.SetDegisenler(grup.FiyatGrubu.Adi = "GRUP 1");
            return new TntFiyatGrubuSV().Islem("KAYIT", grup).FiyatGrubu.Id;
        }

        // One waste delivery as the form sends it: the taxpayer by code, the rest on the delivery.
        static GenThkCopImhaType CopImhaIstegi(long bolgeId, BvkSicilCL sicil, long kalemId, long fiyatGrubuId, int sira, decimal miktar, DateTime tarih)
        {
            // The taxpayer code, year, tax item and order number are set twice: on the request as
            // the lookup key and on CopImha as stored values. The validation test changes one side
            // at a time to reach each check.
            GenThkCopImhaType t = new GenThkCopImhaType { ServisKontrol = Istek(), Yili = tarih.Year, VergiKalemiId = kalemId, SicilKodu = sicil.Kodu, Sira = sira };
            t.CopImha.SetDegisenler(t.CopImha.BolgeId = bolgeId);
            t.CopImha.SetDegisenler(t.CopImha.VergiKalemiId = kalemId);
            t.CopImha.SetDegisenler(t.CopImha.FiyatGrubuId = fiyatGrubuId);
            t.CopImha.SetDegisenler(t.CopImha.Yili = tarih.Year);
            t.CopImha.SetDegisenler(t.CopImha.Sira = sira);
            t.CopImha.SetDegisenler(t.CopImha.Tarih = tarih);
            t.CopImha.SetDegisenler(t.CopImha.Miktar = miktar);
            // The plate number ends in the order number, e.g. Sira 2 gives "35 C 2".
            t.CopImha.SetDegisenler(t.CopImha.PlakaNo = "35 C " + sira);
            t.CopImha.SetDegisenler(t.CopImha.SoforAdi = "SOFOR");
            return t;
        }

        // A delivery is saved against the taxpayer found by code and read back by its key.
        [Fact]
        public void GenThkCopImhaSV_teslimi_kaydeder_ve_anahtariyla_okur()
        {
            BvkSicilCL sicil = SicilYaz();
            long bolge = BolgeYaz();
            long kalem = SabitTanitimlarWSTests.VergiKalemi().Id;
            // The date's year is reused as Yili everywhere in the request, so the check that
            // matches year and date passes.
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 6, 3);
            GenThkCopImhaSV sv = new GenThkCopImhaSV();
            // IslemSonuc is false on success here, so every save is checked with Assert.False,
            // with the message passed as the failure text.
            GenThkCopImhaType kayit = sv.Kayit(CopImhaIstegi(bolge, sicil, kalem, FiyatGrubuYaz(bolge), 1, 420m, tarih));
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);

            // The key read matches on region, year, tax item, taxpayer code and order number. The
            // delivery is found by code, while the SicilId read back must equal the id of the
            // taxpayer whose code was sent.
            GenThkCopImhaType oku = sv.CopImhaOku("KEY", new GenThkCopImhaType { ServisKontrol = Istek(), BolgeId = bolge, Yili = tarih.Year, VergiKalemiId = kalem, SicilKodu = sicil.Kodu, Sira = 1 });
            Assert.False(oku.IslemSonuc, oku.IslemSonucAciklama);
            Assert.Equal(kayit.CopImha.Id, oku.CopImha.Id);
            Assert.Equal(420m, oku.CopImha.Miktar);
            Assert.Equal(sicil.Id, oku.CopImha.SicilId);
            // After a single delivery with order number 1, SonSira for the same taxpayer, item,
            // region and year is 1.
            Assert.Equal(1L, sv.SicilOkuKey(new GenThkCopImhaType { ServisKontrol = Istek(), BolgeId = bolge, SicilKodu = sicil.Kodu, VergiKalemiId = kalem, Yili = tarih.Year }).SonSira);
        }

        // A delivery needs a taxpayer, an order number, a quantity and a date in its own year.
        [Fact]
        public void GenThkCopImhaSV_eksik_teslimi_kaydetmez()
        {
            BvkSicilCL sicil = SicilYaz();
            long bolge = BolgeYaz();
            long kalem = SabitTanitimlarWSTests.VergiKalemi().Id;
            DateTime tarih = new DateTime(2021, 6, 3);
            GenThkCopImhaSV sv = new GenThkCopImhaSV();

            // Each case starts from a fresh request, so only one field is wrong at a time. The
            // price group id 0 does not matter because another field refuses the request first.
            GenThkCopImhaType t = CopImhaIstegi(bolge, sicil, kalem, 0, 1, 10m, tarih);
            t.SicilKodu = 0;
            // The message suffix shows where each check runs. Taxpayer code and order number are
            // checked in the service's Svc_Kayit, and quantity and the year/date match in
            // GenThkCopImhaCI_Kayit.
            Assert.Equal("Sicil kodu tanımlı değil(GenThkCopImhaSV.Svc_Kayit)", sv.Kayit(t).IslemSonucAciklama);
            t = CopImhaIstegi(bolge, sicil, kalem, 0, 1, 10m, tarih);
            t.Sira = 0;
            Assert.Equal("İşlem sırası tanımlı değil(GenThkCopImhaSV.Svc_Kayit)", sv.Kayit(t).IslemSonucAciklama);
            Assert.Equal("Miktar tanımlı değil(GenThkCopImhaCI_Kayit)", sv.Kayit(CopImhaIstegi(bolge, sicil, kalem, 0, 1, 0m, tarih)).IslemSonucAciklama);
            t = CopImhaIstegi(bolge, sicil, kalem, 0, 1, 10m, tarih);
            // Only the delivery's own year is changed, to 2020 against a 2021 date, while the
            // request-level Yili stays 2021. The refusal therefore comes from comparing
            // CopImha.Yili with CopImha.Tarih.
            t.CopImha.Yili = 2020;
            Assert.Equal("İşlem yılı ile tahakkuk tarihi uyumlu değil(GenThkCopImhaCI_Kayit)", sv.Kayit(t).IslemSonucAciklama);
            // A key read for taxpayer code 1 is refused with the not-defined message, this time
            // from Svc_CopImhaOku.
            Assert.Equal("Sicil kodu tanımlı değil(GenThkCopImhaSV.Svc_CopImhaOku)", sv.CopImhaOku("KEY", new GenThkCopImhaType { ServisKontrol = Istek(), BolgeId = bolge, Yili = 2021, VergiKalemiId = kalem, SicilKodu = 1, Sira = 1 }).IslemSonucAciklama);
        }

        // The waste report lists a taxpayer's deliveries of the years asked, with the tax item's name.
        [Fact]
        public void GenThkRapCopImhaSV_sicilin_teslimlerini_listeler()
        {
            BvkSicilCL sicil = SicilYaz();
            long bolge = BolgeYaz();
            long grup = FiyatGrubuYaz(bolge);
            SbtVergiKalemiCL kalem = SabitTanitimlarWSTests.VergiKalemi();
            int yil = Rnd.Next(2005, 2030);
            GenThkCopImhaSV sv = new GenThkCopImhaSV();
            Assert.False(sv.Kayit(CopImhaIstegi(bolge, sicil, kalem.Id, grup, 1, 300m, new DateTime(yil, 1, 5))).IslemSonuc);
            Assert.False(sv.Kayit(CopImhaIstegi(bolge, sicil, kalem.Id, grup, 2, 700m, new DateTime(yil, 2, 5))).IslemSonuc);

            // The start and end taxpayer codes are equal, and so are the start and end years, so
            // the range covers one taxpayer in one year.
            GenThkSorguKriteri kriter = new GenThkSorguKriteri { Istek = Istek(), BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu, BslIslemYili = yil, BtsIslemYili = yil };
            DataTable dt = new GenThkRapCopImhaSV().RaporDoldur(kriter, new List<string> { kalem.Adi });
            // The quantities must come back in the order they were saved: 300 then 700.
            Assert.Equal(new[] { 300m, 700m }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["MIKTAR"])).ToArray());
            Assert.Equal(kalem.Adi, dt.Rows[0]["ADI"]);
            // The expected full name is "GENTHK S" followed by the taxpayer code, e.g. code 5012
            // gives "GENTHK S5012".
            Assert.Equal("GENTHK S" + sicil.Kodu, dt.Rows[0]["ADSOYAD"]);
            // The name list filters by tax item name, so a name that matches no item gives an
            // empty table.
            Assert.Empty(new GenThkRapCopImhaSV().RaporDoldur(kriter, new List<string> { "YOK" }).Rows);
        }

        // Deliveries not yet accrued are summed per taxpayer and price group and charged by whole
        // thousands: 300 + 700 = 1000 stays 1000, 2500 becomes 3000, each times the year's price.
        [Fact]
        public void GenThkCopImhaTahakkukSV_teslimleri_binlige_yuvarlayip_fiyatlar()
        {
            long bolge = BolgeYaz();
            long grup = FiyatGrubuYaz(bolge);
            SbtVergiKalemiCL kalem = SabitTanitimlarWSTests.VergiKalemi();
            int yil = Rnd.Next(2005, 2030);
            // The price 0.5 is stored for this item, year and price group, the same group the
            // deliveries carry, so the accrual can price them.
            SbtVergiKalemiFiyatlariType fiyat = new SbtVergiKalemiFiyatlariType { ServisKontrol = Istek(), Yili = yil, FiyatGrubuId = grup };
            fiyat.Tablo.Add(new SbtVergiKalemiFiyatlariTablo { VergiKalemiId = kalem.Id, Fiyati = 0.5m });
            new TntVergiKalemiFiyatlariSV().Kayit(fiyat);

            BvkSicilCL birinci = SicilYaz(), ikinci = SicilYaz();
            GenThkCopImhaSV sv = new GenThkCopImhaSV();
            // The first taxpayer's two deliveries add up to 300 + 700 = 1000. The second taxpayer
            // has one delivery of 2500.
            Assert.False(sv.Kayit(CopImhaIstegi(bolge, birinci, kalem.Id, grup, 1, 300m, new DateTime(yil, 3, 1))).IslemSonuc);
            Assert.False(sv.Kayit(CopImhaIstegi(bolge, birinci, kalem.Id, grup, 2, 700m, new DateTime(yil, 3, 2))).IslemSonuc);
            Assert.False(sv.Kayit(CopImhaIstegi(bolge, ikinci, kalem.Id, grup, 1, 2500m, new DateTime(yil, 3, 3))).IslemSonuc);

            GenThkCopImhaTahakkukSV thk = new GenThkCopImhaTahakkukSV();
            // The accrual is asked for the new region, the random year and this item. Only the
            // three deliveries above match, and they fold into two rows, one per taxpayer and
            // price group.
            DataTable dt = thk.CopImhaHesapla(new GenThkCopImhaTahakkukType { ServisKontrol = Istek(), BolgeId = bolge, TahakkukYili = yil, VergiId = kalem.Id }).Data.Tables[0];
            Assert.Equal(2, dt.Rows.Count);
            DataRow r1 = dt.Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["SICILID"]) == birinci.Id);
            // MIKTAR is the summed quantity and HESAPLANANMIKTAR the rounded one. At exactly 1000
            // the two are equal, so TOPLAM is 1000 × 0.5 = 500.
            Assert.Equal(1000m, r1["MIKTAR"]);
            Assert.Equal(1000m, r1["HESAPLANANMIKTAR"]);
            Assert.Equal(500m, r1["TOPLAM"]);
            DataRow r2 = dt.Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["SICILID"]) == ikinci.Id);
            // 2500 rounds up to the next whole thousand, 3000, and 3000 × 0.5 gives 1500.
            Assert.Equal(3000m, r2["HESAPLANANMIKTAR"]);
            Assert.Equal(1500m, r2["TOPLAM"]);
            // On this type IslemSonuc holds the message text itself, so the unknown item id -1 is
            // checked by comparing it with the expected string.
            Assert.Equal("Vergi kalemi tanımlı değil", thk.CopImhaHesapla(new GenThkCopImhaTahakkukType { ServisKontrol = Istek(), BolgeId = bolge, TahakkukYili = yil, VergiId = -1 }).IslemSonuc);
        }

        // A quantity of whole thousands is charged as it is: 2000 stays 2000, not 3000.
        [Fact]
        public void GenThkCopImhaTahakkukSV_tam_binligi_oldugu_gibi_fiyatlar()
        {
            long bolge = BolgeYaz();
            long grup = FiyatGrubuYaz(bolge);
            SbtVergiKalemiCL kalem = SabitTanitimlarWSTests.VergiKalemi();
            int yil = Rnd.Next(2005, 2030);
            SbtVergiKalemiFiyatlariType fiyat = new SbtVergiKalemiFiyatlariType { ServisKontrol = Istek(), Yili = yil, FiyatGrubuId = grup };
            fiyat.Tablo.Add(new SbtVergiKalemiFiyatlariTablo { VergiKalemiId = kalem.Id, Fiyati = 0.5m });
            new TntVergiKalemiFiyatlariSV().Kayit(fiyat);
            Assert.False(new GenThkCopImhaSV().Kayit(CopImhaIstegi(bolge, SicilYaz(), kalem.Id, grup, 1, 2000m, new DateTime(yil, 3, 1))).IslemSonuc);

            DataTable dt = new GenThkCopImhaTahakkukSV().CopImhaHesapla(new GenThkCopImhaTahakkukType { ServisKontrol = Istek(), BolgeId = bolge, TahakkukYili = yil, VergiId = kalem.Id }).Data.Tables[0];
            DataRow r = Assert.Single(dt.Rows.Cast<DataRow>());
            Assert.Equal(2000m, r["HESAPLANANMIKTAR"]);
            // 2000 × 0.5 = 1000; rounding up to 3000 would have given 1500.
            Assert.Equal(1000m, r["TOPLAM"]);
        }

        // A market place with a code (the next free one when it is taken) and two stalls (area codes 2 and 1 of group A) let to a taxpayer.
        static GenThkPazarYeriTanitimBaslikCL PazarYeriYaz(BvkSicilCL sicil)
        {
            GenThkPazarYeriTanitimiBaslikSV sv = new GenThkPazarYeriTanitimiBaslikSV();
            GenThkPazarYeriTanitimBaslikType yaz = new GenThkPazarYeriTanitimBaslikType { ServisKontrol = Istek() };
            // The code is a random six-digit number that the service may replace with the next
            // free one. Later reads therefore use the returned Kodu, not kod.
            long kod = Rnd.Next(100000, 999999);
            yaz.PazarYeriTanitimBaslik.Kodu = kod;
            yaz.PazarYeriTanitimBaslik.SetDegisenler(yaz.PazarYeriTanitimBaslik.Adi = "PAZAR " + sicil.Kodu);
            yaz.PazarYeriTanitimBaslik.SetDegisenler(yaz.PazarYeriTanitimBaslik.TahakkukSekli = 1);
            GenThkPazarYeriTanitimBaslikCL baslik = sv.Islem("KAYIT", yaz).PazarYeriTanitimBaslik;
            Assert.True(baslik.Kodu >= kod);
            // Area 2 is written before area 1, which lets the reads check that stalls come back
            // sorted rather than in saving order.
            foreach (long alan in new[] { 2L, 1L })
            {
                GenThkPazarYeriTanitimBaslikType detay = new GenThkPazarYeriTanitimBaslikType { ServisKontrol = Istek() };
                detay.PazarYeriTanitimDetay.GenThkPazarYeriBaslikId = baslik.Id;
                detay.PazarYeriTanitimDetay.GrupKodu = "A";
                detay.PazarYeriTanitimDetay.AlanKodu = alan;
                // The area is 4.5 m² times the area code: area 1 gets 4.5 and area 2 gets 9.
                detay.PazarYeriTanitimDetay.SetDegisenler(detay.PazarYeriTanitimDetay.AlanM2 = 4.5m * alan);
                detay.PazarYeriTanitimDetay.SetDegisenler(detay.PazarYeriTanitimDetay.BvkSicilId = sicil.Id);
                // KAYITDETAY saves a stall under the header whose id it carries, and each stall
                // save must come back with KayitEdildimi set.
                Assert.True(sv.Islem("KAYITDETAY", detay).PazarYeriTanitimDetay.KayitEdildimi);
            }
            return baslik;
        }

        // A market place is saved with a new code, its stall rows under it, and the place is read
        // back by code with its stalls in group and area order.
        [Fact]
        public void GenThkPazarYeriTanitimiBaslikSV_pazar_yerini_tezgahlariyla_kaydeder_ve_okur()
        {
            BvkSicilCL sicil = SicilYaz();
            GenThkPazarYeriTanitimBaslikCL baslik = PazarYeriYaz(sicil);

            GenThkPazarYeriTanitimBaslikType oku = new GenThkPazarYeriTanitimBaslikType { ServisKontrol = Istek() };
            oku.PazarYeriTanitimBaslik.Kodu = baslik.Kodu;
            // OKUKEY reads by the header's code and returns the stalls in the DETAY table of Data.
            GenThkPazarYeriTanitimBaslikType okunan = new GenThkPazarYeriTanitimiBaslikSV().Islem("OKUKEY", oku);
            Assert.Equal("PAZAR " + sicil.Kodu, okunan.PazarYeriTanitimBaslik.Adi);
            DataTable dt = okunan.Data.Tables["DETAY"];
            Assert.Equal(new[] { 1L, 2L }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ALANKODU"])).ToArray());
            // The second row is area 2, so its area is 4.5 × 2 = 9 and its taxpayer is the one the
            // stall was let to.
            Assert.Equal(9m, Convert.ToDecimal(dt.Rows[1]["ALANM2"]));
            Assert.Equal(sicil.Id, Convert.ToInt64(dt.Rows[1]["BVKSICILID"]));
        }

        // The bulk accrual screen lists a market place's stalls with their taxpayers for a period.
        [Fact]
        public void GenThkPazarYeriTopluTahakkukSV_donemin_tezgahlarini_sicilleriyle_listeler()
        {
            BvkSicilCL sicil = SicilYaz();
            GenThkPazarYeriTanitimBaslikCL baslik = PazarYeriYaz(sicil);
            PazarYeriTopluTahakkukType kriter = new PazarYeriTopluTahakkukType { ServisKontrol = Istek() };
            kriter.PazarYeriTanitimBaslik.Id = baslik.Id;
            // The stalls were written without any period, yet they are still listed for year 2024,
            // period 3.
            kriter.GenThkPazarYeriFisBaslikCL.Yil = 2024;
            kriter.GenThkPazarYeriFisBaslikCL.Donem = 3;
            DataTable dt = new GenThkPazarYeriTopluTahakkukSV().TahakkukPazarYeriListele(kriter).Data.Tables["LISTE"];
            Assert.Equal(new[] { 1L, 2L }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ALANKODU"])).ToArray());
            // Both stalls were let to the same taxpayer, so every listed row carries that
            // taxpayer's code in KODU.
            Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.Equal(sicil.Kodu, Convert.ToInt64(r["KODU"])));
            Assert.Equal(9m, Convert.ToDecimal(dt.Rows[1]["ALANM2"]));
        }
    }
}
