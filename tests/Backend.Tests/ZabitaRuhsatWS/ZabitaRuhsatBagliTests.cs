/*
 * Tests the services around workplace licences, routes, vehicle papers and fines against the
 * database. Each test builds its own register entries and licences with fresh codes from Kod, so
 * lists filtered by those ids are expected to give a single row. Most services follow one pattern:
 * Islem("KAYIT") saves and returns the stored record, Islem("OKUKEY") reads it back by year and
 * code (routes and fines also by Tur), and a list or print method is then checked for its columns.
 * The last test checks that saves leave exactly one insert row per record in the audit table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BireyKurum.Lib.CLib;
using Oracle.DataAccess.Client;
using ZabitaRuhsat.Lib.CInterface;
using ZabitaRuhsat.Lib.CLib;
using ZabitaRuhsat.WS.ZabitaRuhsatServis;
using Xunit;

namespace Backend.Tests.ZabitaRuhsatWS
{
    /// <summary>
    /// Permits that hang on a workplace licence (transfer, live music, food register, responsible
    /// manager, holiday work and its visas), routes, vehicles, fines and the reports.
    /// </summary>
    public partial class ZabitaRuhsatWSTests
    {
        // A workplace licence of a new licence type, owned by a new register entry.
        static RhIsyeriCL IsyeriYaz(string adi)
        {
            // The lists and reports below expect this owner's name to read as the given word
            // followed by ESNAF.
            BvkSicilCL sicil = SicilYaz(adi);
            // The licence type's name begins with "TUR " and the word, which the report test
            // matches with StartsWith. The licence name carries the register code, so a search by
            // title finds only this licence.
            return IsyeriYaz(sicil, TurYaz("TUR " + adi + " " + Kod()).Id, adi + " " + sicil.Kodu);
        }

        [Fact]
        public void RhIsyeriDevirSV_devri_kaydeder_ve_ruhsatin_devir_listesinde_taraflari_gosterir()
        {
            RhIsyeriCL isyeri = IsyeriYaz("DEVREDEN");
            BvkSicilCL alan = SicilYaz("DEVRALAN");
            RhIsyeriDevirSV sv = new RhIsyeriDevirSV();
            RhIsyeriDevirType yaz = new RhIsyeriDevirType { ServisKontrol = Istek() };
            // The licence and the handing-over owner are set directly; the receiving side, date
            // and receipt amount go through SetDegisenler.
            yaz.IsyeriRuhsatiDevirBilgisi.RhIsyeriId = isyeri.Id;
            yaz.IsyeriRuhsatiDevirBilgisi.BvkSicilIdDevirEden = isyeri.BvkSicilId;
            yaz.IsyeriRuhsatiDevirBilgisi.SetDegisenler(yaz.IsyeriRuhsatiDevirBilgisi.BvkSicilIdDevirAlan = alan.Id);
            yaz.IsyeriRuhsatiDevirBilgisi.SetDegisenler(yaz.IsyeriRuhsatiDevirBilgisi.DevirTarihi = DateTime.Today);
            yaz.IsyeriRuhsatiDevirBilgisi.SetDegisenler(yaz.IsyeriRuhsatiDevirBilgisi.MakbuzTutari = 150.5m);
            RhIsyeriDevirCL devir = sv.Islem("KAYIT", yaz).IsyeriRuhsatiDevirBilgisi;
            Assert.True(devir.Id > 0);

            // The licence is new, so its transfer list holds only the one row saved above.
            DataRow satir = Assert.Single(sv.RuhsatDevirListesi(new RhIsyeriDevirType { ServisKontrol = Istek(), paramRuhsatId = isyeri.Id }).Tables[0].Rows.Cast<DataRow>());
            // The list names both sides of the transfer, taken from the two register entries.
            Assert.Equal("DEVREDEN ESNAF", satir["EDEN"].ToString());
            Assert.Equal("DEVRALAN ESNAF", satir["ALAN"].ToString());
            Assert.Equal(150.5m, Convert.ToDecimal(satir["MAKBUZTUTARI"]));
        }

        [Fact]
        public void RhCanliMuzikSV_izni_kaydeder_yil_ve_koduyla_okur_ve_yazdirir()
        {
            RhIsyeriCL isyeri = IsyeriYaz("MUZIKHOL");
            RhCanliMuzikSV sv = new RhCanliMuzikSV();
            RhCanliMuzikType yaz = new RhCanliMuzikType { ServisKontrol = Istek() };
            yaz.CanliMuzikBilgisi.Yili = DateTime.Today.Year;
            yaz.CanliMuzikBilgisi.Kodu = Kod();
            yaz.CanliMuzikBilgisi.RhIsyeriId = isyeri.Id;
            // Hours are kept as text, and a closing time after midnight such as 01:00 is stored as
            // given.
            yaz.CanliMuzikBilgisi.SetDegisenler(yaz.CanliMuzikBilgisi.AcilisSaati = "20:00");
            yaz.CanliMuzikBilgisi.SetDegisenler(yaz.CanliMuzikBilgisi.KapanmaSaati = "01:00");
            RhCanliMuzikCL kayit = sv.Islem("KAYIT", yaz).CanliMuzikBilgisi;
            Assert.True(kayit.Id > 0);

            RhCanliMuzikType oku = new RhCanliMuzikType { ServisKontrol = Istek() };
            oku.CanliMuzikBilgisi.Yili = kayit.Yili;
            oku.CanliMuzikBilgisi.Kodu = kayit.Kodu;
            // The read uses only year and code. It also brings back the linked licence in
            // IsyeriRuhsatBilgisi.
            RhCanliMuzikCL okunan = sv.Islem("OKUKEY", oku).CanliMuzikBilgisi;
            Assert.Equal(kayit.Id, okunan.Id);
            Assert.Equal("01:00", okunan.KapanmaSaati);
            Assert.Equal(isyeri.Id, okunan.IsyeriRuhsatBilgisi.Id);

            // The print is looked up by the permit's record id, passed as aramaKodu, and shows the
            // licence name as the firm title.
            DataRow satir = Assert.Single(sv.RuhsatYazdir(new RhCanliMuzikType { ServisKontrol = Istek(), aramaKodu = kayit.Id }).Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(isyeri.Adi, satir["FIRMAUNVANI"].ToString());
        }

        [Fact]
        public void RhGidaSicilSV_belgeyi_kaydeder_ve_yil_koduyla_okur()
        {
            RhIsyeriCL isyeri = IsyeriYaz("LOKANTA");
            RhGidaSicilSV sv = new RhGidaSicilSV();
            RhGidaSicilType yaz = new RhGidaSicilType { ServisKontrol = Istek() };
            yaz.GidaSicilBilgisi.Yili = DateTime.Today.Year;
            yaz.GidaSicilBilgisi.Kodu = Kod();
            yaz.GidaSicilBilgisi.RhIsyeriId = isyeri.Id;
            // The food register number is built from the licence code, so it differs between runs.
            yaz.GidaSicilBilgisi.SetDegisenler(yaz.GidaSicilBilgisi.GidaSicilNo = "GS-" + isyeri.Kodu);
            yaz.GidaSicilBilgisi.SetDegisenler(yaz.GidaSicilBilgisi.HarcTutari = 75m);
            RhGidaSicilCL kayit = sv.Islem("KAYIT", yaz).GidaSicilBilgisi;
            Assert.True(kayit.Id > 0);

            RhGidaSicilType oku = new RhGidaSicilType { ServisKontrol = Istek() };
            oku.GidaSicilBilgisi.Yili = kayit.Yili;
            oku.GidaSicilBilgisi.Kodu = kayit.Kodu;
            RhGidaSicilCL okunan = sv.Islem("OKUKEY", oku).GidaSicilBilgisi;
            Assert.Equal(kayit.Id, okunan.Id);
            Assert.Equal("GS-" + isyeri.Kodu, okunan.GidaSicilNo);
            Assert.Equal(75m, okunan.HarcTutari);
            // The licence name comes through the linked licence read with the permit.
            Assert.Equal(isyeri.Adi, okunan.IsyeriRuhsatBilgisi.Adi);
        }

        [Fact]
        public void RhMesulMudurSV_belgeyi_kaydeder_ve_yil_koduyla_okur()
        {
            RhIsyeriCL isyeri = IsyeriYaz("ECZANE");
            // A second register entry, so the check below tells the manager apart from the licence
            // owner.
            BvkSicilCL mudur = SicilYaz("MUDUR");
            RhMesulMudurSV sv = new RhMesulMudurSV();
            RhMesulMudurType yaz = new RhMesulMudurType { ServisKontrol = Istek() };
            yaz.MesulMudurBilgisi.Yili = DateTime.Today.Year;
            yaz.MesulMudurBilgisi.Kodu = Kod();
            yaz.MesulMudurBilgisi.RhIsyeriId = isyeri.Id;
            yaz.MesulMudurBilgisi.BvkSicilId = mudur.Id;
            yaz.MesulMudurBilgisi.SetDegisenler(yaz.MesulMudurBilgisi.MesulMudurAdresi = "ECZANE SOKAK");
            yaz.MesulMudurBilgisi.SetDegisenler(yaz.MesulMudurBilgisi.VerilisTarihi = DateTime.Today);
            RhMesulMudurCL kayit = sv.Islem("KAYIT", yaz).MesulMudurBilgisi;
            Assert.True(kayit.Id > 0);

            RhMesulMudurType oku = new RhMesulMudurType { ServisKontrol = Istek() };
            oku.MesulMudurBilgisi.Yili = kayit.Yili;
            oku.MesulMudurBilgisi.Kodu = kayit.Kodu;
            RhMesulMudurCL okunan = sv.Islem("OKUKEY", oku).MesulMudurBilgisi;
            Assert.Equal(kayit.Id, okunan.Id);
            Assert.Equal("ECZANE SOKAK", okunan.MesulMudurAdresi);
            // The permit keeps the manager's register id, not the licence owner's.
            Assert.Equal(mudur.Id, okunan.BvkSicilId);
        }

        /// <summary>
        /// Saves a holiday-work permit with a fresh code for this year on the given licence and
        /// returns the stored record. Callers check its Id.
        /// </summary>
        static RhTatilCalismaCL TatilYaz(RhIsyeriCL isyeri)
        {
            RhTatilCalismaType yaz = new RhTatilCalismaType { ServisKontrol = Istek() };
            yaz.TatilCalismaBilgisi.Yili = DateTime.Today.Year;
            yaz.TatilCalismaBilgisi.Kodu = Kod();
            yaz.TatilCalismaBilgisi.RhIsyeriId = isyeri.Id;
            yaz.TatilCalismaBilgisi.SetDegisenler(yaz.TatilCalismaBilgisi.AcilisSaati = "09:00");
            yaz.TatilCalismaBilgisi.SetDegisenler(yaz.TatilCalismaBilgisi.VerilisTarihi = DateTime.Today);
            return new RhTatilCalismaSV().Islem("KAYIT", yaz).TatilCalismaBilgisi;
        }

        [Fact]
        public void RhTatilCalismaSV_izni_kaydeder_ve_yil_koduyla_okur()
        {
            RhIsyeriCL isyeri = IsyeriYaz("MARKET");
            RhTatilCalismaCL kayit = TatilYaz(isyeri);
            Assert.True(kayit.Id > 0);

            RhTatilCalismaType oku = new RhTatilCalismaType { ServisKontrol = Istek() };
            oku.TatilCalismaBilgisi.Yili = kayit.Yili;
            oku.TatilCalismaBilgisi.Kodu = kayit.Kodu;
            RhTatilCalismaCL okunan = new RhTatilCalismaSV().Islem("OKUKEY", oku).TatilCalismaBilgisi;
            Assert.Equal(kayit.Id, okunan.Id);
            Assert.Equal("09:00", okunan.AcilisSaati);
            Assert.Equal(isyeri.Id, okunan.IsyeriRuhsatBilgisi.Id);
        }

        [Fact]
        public void RhTatilCalismaVizeSV_vizeleri_iznin_listesinde_yeniden_eskiye_siralar()
        {
            RhTatilCalismaCL izin = TatilYaz(IsyeriYaz("FIRIN"));
            RhTatilCalismaVizeSV sv = new RhTatilCalismaVizeSV();
            // The 2024 visa is saved before the 2025 one.
            foreach (int yil in new[] { 2024, 2025 })
            {
                RhTatilCalismaVizeType yaz = new RhTatilCalismaVizeType { ServisKontrol = Istek() };
                yaz.VizeBilgisi.RhTatilCalismaId = izin.Id;
                yaz.VizeBilgisi.SetDegisenler(yaz.VizeBilgisi.VizeTarihi = new DateTime(yil, 1, 15));
                yaz.VizeBilgisi.SetDegisenler(yaz.VizeBilgisi.MakbuzNo = "VZ" + yil);
                Assert.True(sv.Islem("KAYIT", yaz).VizeBilgisi.Id > 0);
            }
            DataTable dt = sv.VizeListesi(new RhTatilCalismaVizeType { ServisKontrol = Istek(), paramRuhsatId = izin.Id }).Tables[0];
            // The list gives them newest first, the reverse of the order saved.
            Assert.Equal(new[] { "VZ2025", "VZ2024" }, dt.Rows.Cast<DataRow>().Select(r => r["MAKBUZNO"].ToString()));
        }

        /// <summary>
        /// Saves a route permit of Tur 1 with a fresh code for this year, for the given person and
        /// plate, and returns the stored record.
        /// </summary>
        static RhGuzergahCL GuzergahYaz(BvkSicilCL sicil, string plaka)
        {
            RhGuzergahType yaz = new RhGuzergahType { ServisKontrol = Istek() };
            yaz.GuzergahBilgisi.Tur = 1;
            yaz.GuzergahBilgisi.Yili = DateTime.Today.Year;
            yaz.GuzergahBilgisi.Kodu = Kod();
            yaz.GuzergahBilgisi.BvkSicilId = sicil.Id;
            yaz.GuzergahBilgisi.SetDegisenler(yaz.GuzergahBilgisi.Plakasi = plaka);
            yaz.GuzergahBilgisi.SetDegisenler(yaz.GuzergahBilgisi.GidecegiGuzergah = "OKUL - MERKEZ");
            yaz.GuzergahBilgisi.SetDegisenler(yaz.GuzergahBilgisi.YolcuKapasitesi = 16);
            return new RhGuzergahSV().Islem("KAYIT", yaz).GuzergahBilgisi;
        }

        [Fact]
        public void RhGuzergahSV_ruhsati_kaydeder_ve_tur_yil_koduyla_okur()
        {
            BvkSicilCL sicil = SicilYaz("SERVISCI");
            // The plate ends in the last three digits of the register code, so 12345 gives "34 SRV
            // 345".
            RhGuzergahCL kayit = GuzergahYaz(sicil, "34 SRV " + sicil.Kodu % 1000);
            Assert.True(kayit.Id > 0);

            RhGuzergahType oku = new RhGuzergahType { ServisKontrol = Istek() };
            // Route reads need Tur as well as year and code.
            oku.GuzergahBilgisi.Tur = 1;
            oku.GuzergahBilgisi.Yili = kayit.Yili;
            oku.GuzergahBilgisi.Kodu = kayit.Kodu;
            RhGuzergahCL okunan = new RhGuzergahSV().Islem("OKUKEY", oku).GuzergahBilgisi;
            Assert.Equal(kayit.Id, okunan.Id);
            Assert.Equal("OKUL - MERKEZ", okunan.GidecegiGuzergah);
            Assert.Equal(16, okunan.YolcuKapasitesi);
            Assert.Equal(sicil.Id, okunan.BvkSicilId);
        }

        [Fact]
        public void RhGuzergahVizeSV_vizeyi_kaydeder_ve_ruhsatin_listesinde_gosterir()
        {
            // This plate is fixed; the visa list is filtered by the route's id, so the plate does
            // not affect it.
            RhGuzergahCL guzergah = GuzergahYaz(SicilYaz("VIZECI"), "06 VZ 1");
            RhGuzergahVizeSV sv = new RhGuzergahVizeSV();
            RhGuzergahVizeType yaz = new RhGuzergahVizeType { ServisKontrol = Istek() };
            yaz.VizeBilgisi.RhGuzergahId = guzergah.Id;
            yaz.VizeBilgisi.SetDegisenler(yaz.VizeBilgisi.VizeTarihi = DateTime.Today);
            yaz.VizeBilgisi.SetDegisenler(yaz.VizeBilgisi.MakbuzTutari = 40m);
            RhGuzergahVizeCL vize = sv.Islem("KAYIT", yaz).VizeBilgisi;
            Assert.True(vize.Id > 0);

            // One row is expected, with the visa's id and receipt amount.
            DataRow satir = Assert.Single(sv.VizeListesi(new RhGuzergahVizeType { ServisKontrol = Istek(), paramRuhsatId = guzergah.Id }).Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(vize.Id, Convert.ToInt64(satir["ID"]));
            Assert.Equal(40m, Convert.ToDecimal(satir["MAKBUZTUTARI"]));
        }

        [Fact]
        public void RhAracUygunlukSV_belgeyi_kaydeder_okur_ve_sicilin_listesinde_gosterir()
        {
            BvkSicilCL sicil = SicilYaz("ARACSAHIBI");
            RhAracUygunlukSV sv = new RhAracUygunlukSV();
            RhAracUygunlukType yaz = new RhAracUygunlukType { ServisKontrol = Istek() };
            yaz.AracUygunlukBilgisi.Yili = DateTime.Today.Year;
            yaz.AracUygunlukBilgisi.Kodu = Kod();
            yaz.AracUygunlukBilgisi.BvkSicilId = sicil.Id;
            // The plate again ends in the last three digits of the register code.
            yaz.AracUygunlukBilgisi.SetDegisenler(yaz.AracUygunlukBilgisi.Plakasi = "35 AU " + sicil.Kodu % 1000);
            yaz.AracUygunlukBilgisi.SetDegisenler(yaz.AracUygunlukBilgisi.Markasi = "MARKA");
            RhAracUygunlukCL kayit = sv.Islem("KAYIT", yaz).AracUygunlukBilgisi;
            Assert.True(kayit.Id > 0);

            RhAracUygunlukType oku = new RhAracUygunlukType { ServisKontrol = Istek() };
            oku.AracUygunlukBilgisi.Yili = kayit.Yili;
            oku.AracUygunlukBilgisi.Kodu = kayit.Kodu;
            RhAracUygunlukCL okunan = sv.Islem("OKUKEY", oku).AracUygunlukBilgisi;
            Assert.Equal(kayit.Id, okunan.Id);
            Assert.Equal("MARKA", okunan.Markasi);

            // The person is new, so their list of earlier papers holds only this one.
            DataRow satir = Assert.Single(sv.SicileAitOncekiRuhsatListesi(new RhAracUygunlukType { ServisKontrol = Istek(), paramSicilId = sicil.Id }).Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(kayit.Id, Convert.ToInt64(satir["ID"]));
        }

        /// <summary>
        /// Saves a fine of the given Tur for this year with a fresh code, a receipt amount of 500
        /// and an officer number made from the person's code, then returns the stored record.
        /// </summary>
        static ZabitaCeza.WS.CLib.ZabitaCezaCL CezaYaz(BvkSicilCL sicil, long tur)
        {
            ZabitaCezaType yaz = new ZabitaCezaType { ServisKontrol = Istek() };
            yaz.ZabitaCezaBilgisi.Tur = tur;
            yaz.ZabitaCezaBilgisi.Yili = DateTime.Today.Year;
            yaz.ZabitaCezaBilgisi.Kodu = Kod();
            yaz.ZabitaCezaBilgisi.BvkSicilId = sicil.Id;
            yaz.ZabitaCezaBilgisi.SetDegisenler(yaz.ZabitaCezaBilgisi.Adi = sicil.Adi + " " + sicil.Kodu);
            yaz.ZabitaCezaBilgisi.SetDegisenler(yaz.ZabitaCezaBilgisi.VerilisTarihi = DateTime.Today);
            yaz.ZabitaCezaBilgisi.SetDegisenler(yaz.ZabitaCezaBilgisi.MakbuzTutari = 500m);
            yaz.ZabitaCezaBilgisi.SetDegisenler(yaz.ZabitaCezaBilgisi.ZabitNo = "Z" + sicil.Kodu);
            return new ZabitaCezaSV().Islem("KAYIT", yaz).ZabitaCezaBilgisi;
        }

        [Fact]
        public void ZabitaCezaSV_cezayi_kaydeder_ve_sicilin_onceki_cezalarinda_turunu_adlandirir()
        {
            BvkSicilCL sicil = SicilYaz("CEZALI");
            ZabitaCeza.WS.CLib.ZabitaCezaCL ceza = CezaYaz(sicil, 3);
            Assert.True(ceza.Id > 0);

            ZabitaCezaType oku = new ZabitaCezaType { ServisKontrol = Istek() };
            // Fine reads need Tur as well as year and code.
            oku.ZabitaCezaBilgisi.Tur = 3;
            oku.ZabitaCezaBilgisi.Yili = ceza.Yili;
            oku.ZabitaCezaBilgisi.Kodu = ceza.Kodu;
            Assert.Equal(ceza.Id, new ZabitaCezaSV().Islem("OKUKEY", oku).ZabitaCezaBilgisi.Id);

            DataRow satir = Assert.Single(new ZabitaCezaSV().SicileAitOncekiCezaListesi(new ZabitaCezaType { ServisKontrol = Istek(), paramSicilId = sicil.Id }).Tables[0].Rows.Cast<DataRow>());
            // The list shows a text label for the type rather than the number 3, and this is the
            // label expected.
            Assert.Equal("İhtar", satir["TUR"].ToString());
            Assert.Equal(500m, Convert.ToDecimal(satir["MAKBUZTUTARI"]));
            Assert.Equal("Z" + sicil.Kodu, satir["ZABITNO"].ToString());
        }

        [Fact]
        public void ZabitaCezaDetaySV_islemleri_cezanin_listesinde_turuyle_gosterir()
        {
            // The fine's own type here is 1; the detail below has its own type.
            ZabitaCeza.WS.CLib.ZabitaCezaCL ceza = CezaYaz(SicilYaz("DETAYLI"), 1);
            ZabitaCezaDetaySV sv = new ZabitaCezaDetaySV();
            ZabitaCezaDetayType yaz = new ZabitaCezaDetayType { ServisKontrol = Istek() };
            yaz.ZabitaCezaDetayBilgisi.ZabitaCezaId = ceza.Id;
            yaz.ZabitaCezaDetayBilgisi.SetDegisenler(yaz.ZabitaCezaDetayBilgisi.Tur = 2);
            yaz.ZabitaCezaDetayBilgisi.SetDegisenler(yaz.ZabitaCezaDetayBilgisi.Tarihi = DateTime.Today);
            yaz.ZabitaCezaDetayBilgisi.SetDegisenler(yaz.ZabitaCezaDetayBilgisi.IslemYapanPersonel = "MEMUR");
            yaz.ZabitaCezaDetayBilgisi.SetDegisenler(yaz.ZabitaCezaDetayBilgisi.Aciklama = "MUHURLENDI");
            Assert.True(sv.Islem("KAYIT", yaz).ZabitaCezaDetayBilgisi.Id > 0);

            // One detail is expected, listed by the fine's id. The list shows the detail's type as
            // a label and its description under SONUCACIKLAMA.
            DataRow satir = Assert.Single(sv.ZabitaCezaDEtayListesi(new ZabitaCezaDetayType { ServisKontrol = Istek(), paramZabitaCezaId = ceza.Id }).Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("Kapama", satir["TURU"].ToString());
            Assert.Equal("MUHURLENDI", satir["SONUCACIKLAMA"].ToString());
        }

        [Fact]
        public void RhRaporlarSV_acma_ruhsati_listesi_unvana_gore_ruhsati_ve_sahibini_verir()
        {
            RhIsyeriCL isyeri = IsyeriYaz("RAPORLU");
            IsyeriAcmaRuhsatiSorguKriteri kriter = new IsyeriAcmaRuhsatiSorguKriteri { Istek = Istek(), IsyeriUnvani = isyeri.Adi, YetkiliAdi = "", VergiNo = "" };
            // The title holds the unique register code, so only this licence is expected.
            DataRow satir = Assert.Single(new RhRaporlarSV().AcmaRuhsatiListesi(kriter).Rows.Cast<DataRow>());
            Assert.Equal(isyeri.Kodu, Convert.ToInt64(satir["KODU"]));
            // The authorised person is the licence owner's name, and the type column starts with
            // the name given to the licence type.
            Assert.Equal("RAPORLU ESNAF", satir["YETKILI"].ToString());
            Assert.StartsWith("TUR RAPORLU", satir["TUR"].ToString());
        }

        // A save writes its insert to the audit trail (DORLEZALOG.SERVISVERIISLEM), as a cancel
        // writes its delete: the tables that are not written are listed.
        [Fact]
        public void Kayit_eklemeyi_denetim_kaydina_yazar()
        {
            RhIsyeriCL isyeri = IsyeriYaz("DENETIM");
            // Minimal requests: only the key fields and the licence link are set, with no hours or
            // other details.
            RhCanliMuzikType muzik = new RhCanliMuzikType { ServisKontrol = Istek() };
            muzik.CanliMuzikBilgisi.Yili = DateTime.Today.Year;
            muzik.CanliMuzikBilgisi.Kodu = Kod();
            muzik.CanliMuzikBilgisi.RhIsyeriId = isyeri.Id;
            RhMesulMudurType mudur = new RhMesulMudurType { ServisKontrol = Istek() };
            mudur.MesulMudurBilgisi.Yili = DateTime.Today.Year;
            mudur.MesulMudurBilgisi.Kodu = Kod();
            mudur.MesulMudurBilgisi.RhIsyeriId = isyeri.Id;
            // The licence owner serves as manager here, so no further register entry is needed.
            mudur.MesulMudurBilgisi.BvkSicilId = isyeri.BvkSicilId;
            // Maps each audited table to the id of the record saved in it. RHTUR's record is the
            // licence type that IsyeriYaz saved.
            Dictionary<string, long> kayitlar = new Dictionary<string, long>
            {
                { "RHCANLIMUZIK", new RhCanliMuzikSV().Islem("KAYIT", muzik).CanliMuzikBilgisi.Id },
                { "RHMESULMUDUR", new RhMesulMudurSV().Islem("KAYIT", mudur).MesulMudurBilgisi.Id },
                { "RHTUR", isyeri.Tur },
                { "ZABITACEZA", CezaYaz(SicilYaz("DENETLENEN"), 1).Id }
            };
            // Counts audit rows for each table and id, with both passed as bind parameters. Any
            // table whose count is not exactly 1 is kept, so a failure names those tables.
            Assert.Empty(kayitlar.Where(k => Convert.ToInt64(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(
                "SELECT COUNT(*) FROM DORLEZALOG.SERVISVERIISLEM WHERE ISLEM = '1' AND TABLO = :TABLO AND TABLOKAYITID = :ID",
                new List<OracleParameter> { new OracleParameter("TABLO", k.Key), new OracleParameter("ID", k.Value) })) != 1).Select(k => k.Key));
        }
    }
}
