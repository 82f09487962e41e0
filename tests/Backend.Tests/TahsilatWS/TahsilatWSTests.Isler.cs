using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using Tahsilat.WS.CIslem;
using Tahsilat.WS.TahsilatServis;
using Xunit;

namespace Backend.Tests.TahsilatWS
{
    public partial class TahsilatWSTests
    {
        // A desk saved through TahsilatVezneSV's KAYIT, with its password when one is given.
        static TahsilatVezneCL VezneYaz(string sifre = null)
        {
            TahsilatVezneType t = new TahsilatVezneType { ServisKontrol = Istek() };
            t.Vezne.SetDegisenler(t.Vezne.Kodu = Kod());
            t.Vezne.SetDegisenler(t.Vezne.Adi = "VEZNE " + t.Vezne.Kodu);
            t.Vezne.SifreDegistir = sifre != null;
            t.Vezne.Sifre = sifre;
            return new TahsilatVezneSV().Islem("KAYIT", t).Vezne;
        }

        // The saved settings replace the old ones; LISTE reads the general record (kind 1, order 0)
        // beside the whole list and the budget codes; a command it does not know gets nothing.
        [Fact]
        public void TahsilatGenelParametreSV_kayit_ayarlari_yeniler_liste_genel_kaydi_okur()
        {
            TahsilatGenelParametreSV sv = new TahsilatGenelParametreSV();
            TahsilatGenelParametreType yaz = new TahsilatGenelParametreType { ServisKontrol = Istek() };
            yaz.GenelParametreListe.Add(new TahsilatGenelParametreCL { KayitTipi = 1, Sira = 0, MakbuzSeri = "T", MakbuzSatirSayisi = 12, MakbuzKesilirmi = 1 });
            yaz.GenelParametreListe.Add(new TahsilatGenelParametreCL { KayitTipi = 2, Sira = 51, MakbuzSatiriTutarYazmaSekli = 2 });
            sv.Islem("KAYIT", yaz);

            TahsilatGenelParametreType oku = sv.Islem("LISTE", new TahsilatGenelParametreType { ServisKontrol = Istek() });
            Assert.Equal("T", oku.GenelParametre.MakbuzSeri);
            Assert.Equal(12, oku.GenelParametre.MakbuzSatirSayisi);
            Assert.Equal(new long[] { 0, 51 }, oku.GenelParametreListe.Select(p => p.Sira).ToArray());
            Assert.Equal(2, oku.GenelParametreListe[1].MakbuzSatiriTutarYazmaSekli);
            Assert.Single(oku.Data.Tables.Cast<DataTable>());
            Assert.Null(sv.Islem("SIL", new TahsilatGenelParametreType { ServisKontrol = Istek() }));
        }

        // A guarantee work gets the next code; it is read by its code, found by a part of its name,
        // the previous-record command steps back to the first, and a cancelled one is gone.
        [Fact]
        public void TahsilatKasaTeminatIsTanitimiSV_kaydeder_arar_konumlanir_iptal_eder()
        {
            TahsilatKasaTeminatIsTanitimiSV sv = new TahsilatKasaTeminatIsTanitimiSV();
            string ad = "TEMINAT IS " + Kod();
            TahsilatKasaTeminatIsTanitimiCL[] isler = new TahsilatKasaTeminatIsTanitimiCL[2];
            for (int i = 0; i < 2; i++)
            {
                TahsilatKasaTeminatIsTanitimiType t = new TahsilatKasaTeminatIsTanitimiType { ServisKontrol = Istek() };
                t.TeminatIs.SetDegisenler(t.TeminatIs.Adi = ad + " " + i);
                isler[i] = sv.Kayit(t).TeminatIs;
            }
            Assert.True(isler[0].KayitEdildimi);
            Assert.Equal(isler[0].Kodu + 1, isler[1].Kodu);

            TahsilatKasaTeminatIsTanitimiType oku = new TahsilatKasaTeminatIsTanitimiType { ServisKontrol = Istek() };
            oku.TeminatIs.Kodu = isler[1].Kodu;
            Assert.Equal(ad + " 1", sv.OkuKey(oku).TeminatIs.Adi);
            oku.ServisKontrol = Istek();
            Assert.Equal(isler[0].Id, sv.KayitKonumlan("KAYITONCEKI", oku).TeminatIs.Id);

            DataTable liste = sv.IsTable(new TahsilatKasaTeminatIsTanitimiType { ServisKontrol = Istek(), aramaTuru = 3, aramaAdi = ad }).Data.Tables[0];
            Assert.Equal(new[] { ad + " 0", ad + " 1" }, liste.Rows.Cast<DataRow>().Select(r => (string)r["ADI"]).ToArray());

            TahsilatKasaTeminatIsTanitimiType iptal = new TahsilatKasaTeminatIsTanitimiType { ServisKontrol = Istek() };
            iptal.TeminatIs.Id = isler[0].Id;
            Assert.True(sv.Iptal(iptal).TeminatIs.IptalEdildimi);
            oku = new TahsilatKasaTeminatIsTanitimiType { ServisKontrol = Istek() };
            oku.TeminatIs.Id = isler[0].Id;
            Assert.False(sv.OkuId(oku).TeminatIs.KayitVarmi);
        }

        // Every desk is listed for a cash box, marked only where the box holds a permission for it;
        // saving the marked list replaces the box's permissions.
        [Fact]
        public void TahsilatKasaVezneYetkiSV_isaretli_vezneleri_kasaya_yazar_okur()
        {
            TahsilatKasaVezneYetkiSV sv = new TahsilatKasaVezneYetkiSV();
            long kasa = KasaYaz(0, "YETKI KASA").Id;
            TahsilatVezneCL vezne = VezneYaz();
            KasaVezneYetkiType oku = sv.KayitOku(new KasaVezneYetkiType { ServisKontrol = Istek(), KasaId = kasa });
            DataTable tablo = oku.Data.Tables["KASAVEZNEKULLANICI"];
            DataRow satir = tablo.Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["ID"]) == vezne.Id);
            Assert.Equal(0, Convert.ToInt32(satir["ONAY"]));

            satir["ONAY"] = 1;
            KasaVezneYetkiType yaz = new KasaVezneYetkiType { ServisKontrol = Istek(), KasaId = kasa };
            yaz.Data.Tables.Add(tablo.Copy());
            sv.KayitYaz(yaz);

            DataTable okunan = sv.KayitOku(new KasaVezneYetkiType { ServisKontrol = Istek(), KasaId = kasa }).Data.Tables["KASAVEZNEKULLANICI"];
            Assert.Equal(new[] { vezne.Id }, okunan.Rows.Cast<DataRow>().Where(r => Convert.ToInt32(r["ONAY"]) == 1).Select(r => Convert.ToInt64(r["ID"])).ToArray());
        }

        // A desk's password, stored through FNSIFRELE, passes the check only when it is typed right.
        [Fact]
        public void TahsilatVezneKontrolSV_dogru_sifreyi_kabul_yanlisi_reddeder()
        {
            TahsilatVezneCL vezne = VezneYaz("S3cret");
            TahsilatVezneKontrolSV sv = new TahsilatVezneKontrolSV();
            Assert.True(sv.Kontrol(new TahsilatVezneKontrolType { ServisKontrol = Istek(), VezneId = vezne.Id, VezneKontrol = "S3cret" }).IslemSonuc);
            Assert.False(sv.Kontrol(new TahsilatVezneKontrolType { ServisKontrol = Istek(), VezneId = vezne.Id, VezneKontrol = "s3cret" }).IslemSonuc);
        }
    
        // A person of the register, saved through 006's BvkSicilSV.
        static BireyKurum.Lib.CLib.BvkSicilCL SicilYaz()
        {
            BireyKurum.Lib.CInterface.BvkSicilType yaz = new BireyKurum.Lib.CInterface.BvkSicilType { ServisKontrol = Istek() };
            yaz.Sicil.Kodu = Kod();
            yaz.Sicil.SetDegisenler(yaz.Sicil.MukelefTipi = 1);
            yaz.Sicil.SetDegisenler(yaz.Sicil.Adi = "MUKELLEF");
            yaz.Sicil.SetDegisenler(yaz.Sicil.Soyadi = "S" + yaz.Sicil.Kodu);
            return new BireyKurum.WS.BireyKurumServis.BvkSicilSV().Islem("KAYIT", yaz).Sicil;
        }

        // A receipt of the desk with one line, written through the collection's own header and line
        // saves, numbered next in the desk's series; returns the header id.
        static long MakbuzYaz(TahsilatVezneCL vezne, BireyKurum.Lib.CLib.BvkSicilCL sicil, DateTime tarih, int odemeSekli, decimal toplam, decimal gecikme)
        {
            TahsilatIslemiCI ci = new TahsilatIslemiCI();
            TahsilatKayitMakbuzBaslik b = new TahsilatKayitMakbuzBaslik
            {
                TahsilatYili = tarih.Year, VezneId = vezne.Id, VezneAdi = vezne.Adi, MakbuzKesilirmi = "H", MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON",
                KesilecekSeri = "A", MakbuzTarihi = tarih, OdemeTarihi = tarih, OdemeSekli = odemeSekli, OdemeTipi = 1, SicilId = sicil.Id, Sicil = sicil
            };
            long id = ci.TahsilatMakbuzBaslikKayit(b, Istek()).MakbuzBaslikId;
            ci.TahsilatMakbuzDetayKayit(new TahsilatKayitMakbuzDetay
            {
                MakbuzBaslikId = id, SatirNo = 1, Tutar = toplam, Toplam = toplam, Gecikme = gecikme, HesaplananGecikme = gecikme, SonucToplam = toplam + gecikme,
                VadeTarihi = tarih, Aciklama = "SATIR", TutarSekli = 1, BolumTipi = 3, EmlakBorcSekli = 1, SicilId = sicil.Id, SicilKodu = sicil.Kodu
            }, Istek());
            return id;
        }

        static TahsilatMakbuzIslemiType MakbuzIstek(TahsilatVezneCL vezne, long no, string iptalAciklama = "")
        {
            TahsilatMakbuzIslemiType t = new TahsilatMakbuzIslemiType { ServisKontrol = Istek(), VezneMakbuzYili = DateTime.Today.Year, VezneMakbuzSeri = "A", VezneMakbuzNosu = no };
            t.Vezne.Kodu = vezne.Kodu;
            t.MakbuzBaslik.IptalAciklama = iptalAciklama;
            return t;
        }

        // A receipt is read by desk code, year, series and number with its lines; it is cancelled
        // only with a reason, and the cancel is taken back.
        [Fact]
        public void TahsilatMakbuzIslemiSV_makbuzu_okur_gerekceyle_iptal_eder_geri_alir()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            long id = MakbuzYaz(vezne, sicil, DateTime.Today, 1, 120m, 4.5m);
            TahsilatMakbuzIslemiSV sv = new TahsilatMakbuzIslemiSV();

            TahsilatMakbuzIslemiType oku = sv.MakbuzOku(MakbuzIstek(vezne, 1));
            Assert.False(oku.IslemSonuc, oku.IslemSonucAciklama);
            Assert.Equal(id, oku.MakbuzBaslik.Id);
            Assert.Equal(sicil.Kodu, oku.Sicil.Kodu);
            DataRow satir = Assert.Single(oku.Data.Tables["MAKBUZDETAY"].Rows.Cast<DataRow>());
            Assert.Equal(124.5m, (decimal)satir["SONUCTOPLAM"]);

            Assert.Equal("Vezne'de bu makbuz bilgileri tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)", sv.MakbuzOku(MakbuzIstek(vezne, 2)).IslemSonucAciklama);
            Assert.Equal("Makbuz iptal açıklaması tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzIptal)", sv.MakbuzIptal(MakbuzIstek(vezne, 1, " ")).IslemSonucAciklama);

            TahsilatMakbuzIslemiType iptal = sv.MakbuzIptal(MakbuzIstek(vezne, 1, "YANLIS KESILDI"));
            Assert.False(iptal.IslemSonuc, iptal.IslemSonucAciklama);
            Assert.Equal(1, iptal.MakbuzBaslik.IptalDurumu);
            Assert.Equal("YANLIS KESILDI", iptal.MakbuzBaslik.IptalAciklama);

            sv.MakbuzIptalGeriAl(MakbuzIstek(vezne, 1));
            Assert.Equal(0, sv.MakbuzOku(MakbuzIstek(vezne, 1)).MakbuzBaslik.IptalDurumu);
        }

        // The receipts of a number range are read for printing, a cancelled one left out; a range
        // whose start is past its end is refused.
        [Fact]
        public void TahsilatMakbuzBasimiSV_aralikta_iptal_olmayan_makbuzlari_okur()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            for (int i = 1; i <= 3; i++)
                MakbuzYaz(vezne, sicil, DateTime.Today, 1, 10m * i, 0m);
            new TahsilatMakbuzIslemiSV().MakbuzIptal(MakbuzIstek(vezne, 2, "IPTAL"));
            TahsilatMakbuzBasimiSV sv = new TahsilatMakbuzBasimiSV();

            TahsilatMakbuzBasimiType t = new TahsilatMakbuzBasimiType { ServisKontrol = Istek(), MakbuzYili = DateTime.Today.Year, VezneKodu = vezne.Kodu, MakbuzSeri = "A", BslMakbuzNosu = 1, BtsMakbuzNosu = 3 };
            TahsilatMakbuzBasimiType sonuc = sv.MakbuzOku(t);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            Assert.Equal(new long[] { 1, 3 }, sonuc.MakbuzBilgileri.Select(m => m.MakbuzNosu).ToArray());
            Assert.Equal(30m, Assert.Single(sonuc.MakbuzBilgileri[1].MakbuzDetayList).SonucToplam);
            Assert.Equal(sicil.Id, sonuc.MakbuzBilgileri[0].Sicil.Id);

            t = new TahsilatMakbuzBasimiType { ServisKontrol = Istek(), MakbuzYili = DateTime.Today.Year, VezneKodu = vezne.Kodu, MakbuzSeri = "A", BslMakbuzNosu = 3, BtsMakbuzNosu = 1 };
            Assert.Equal("Makbuz başlangıcı bitişinden büyük olamaz..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)", sv.MakbuzOku(t).IslemSonucAciklama);
        }

        // The desk's receipts of a day are summed by payment method; a cancelled receipt counts only
        // as cancelled, and the total leaves it out.
        [Fact]
        public void TahsilatRaporVezneIzlemeSV_gunun_makbuzlarini_odeme_sekline_gore_toplar()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            DateTime gun = DateTime.Today.AddDays(-3);
            MakbuzYaz(vezne, sicil, gun, 1, 100m, 5m);
            MakbuzYaz(vezne, sicil, gun, 6, 40m, 0m);
            MakbuzYaz(vezne, sicil, gun, 1, 70m, 0m);
            TahsilatMakbuzIslemiType iptal = MakbuzIstek(vezne, 3, "IPTAL");
            iptal.VezneMakbuzYili = gun.Year;
            new TahsilatMakbuzIslemiSV().MakbuzIptal(iptal);

            DataTable tablo = new TahsilatRaporVezneIzlemeSV().VezneIzleme(new VezneIzleType { ServisKontrol = Istek(), BslMakbuzTarihi = gun }).Data.Tables["TAHSILATIZLEMEVEZNEICMAL"];
            DataRow satir = Assert.Single(tablo.Rows.Cast<DataRow>().Where(r => Convert.ToInt64(r["VEZNEID"]) == vezne.Id));
            Assert.Equal(105m, Convert.ToDecimal(satir["NORMAL"]));
            Assert.Equal(40m, Convert.ToDecimal(satir["KREDIKARTI"]));
            Assert.Equal(70m, Convert.ToDecimal(satir["IPTAL"]));
            Assert.Equal(145m, Convert.ToDecimal(satir["TOPLAM"]));
        }

        // The monthly summary of the chosen desks gives one line a month within the dates.
        [Fact]
        public void TahsilatRaporVezneAylikIcmalSV_masalari_aylara_gore_toplar()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            DateTime ay1 = new DateTime(DateTime.Today.Year, 1, 10), ay2 = new DateTime(DateTime.Today.Year, 2, 3);
            MakbuzYaz(vezne, sicil, ay1, 1, 10m, 0m);
            MakbuzYaz(vezne, sicil, ay1.AddDays(5), 8, 15m, 0m);
            MakbuzYaz(vezne, sicil, ay2, 1, 20m, 0m);

            DataTable tablo = new TahsilatRaporVezneAylikIcmalSV().VezneAylikIcmal(new VezneAylikIcmalType { ServisKontrol = Istek(), BslMakbuzTarihi = ay1, BtsMakbuzTarihi = ay2, VezneId = vezne.Id.ToString() }).Data.Tables["TAHSILATVEZNEAYLIKICMAL"];
            Assert.Equal(new[] { 1, 2 }, tablo.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["AY"])).ToArray());
            Assert.Equal(25m, Convert.ToDecimal(tablo.Rows[0]["TOPLAM"]));
            Assert.Equal(15m, Convert.ToDecimal(tablo.Rows[0]["BANKA"]));
            Assert.Equal(20m, Convert.ToDecimal(tablo.Rows[1]["TOPLAM"]));
        }

        // The daily summary gives one line a day for each chosen desk.
        [Fact]
        public void TahsilatRaporVezneGunlukIcmalSV_masalari_gunlere_gore_toplar()
        {
            TahsilatVezneCL[] vezneler = { VezneYaz(), VezneYaz() };
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            DateTime gun = DateTime.Today.AddDays(-10);
            MakbuzYaz(vezneler[0], sicil, gun, 1, 10m, 1m);
            MakbuzYaz(vezneler[0], sicil, gun.AddDays(1), 1, 20m, 0m);
            MakbuzYaz(vezneler[1], sicil, gun, 2, 30m, 0m);

            DataTable tablo = new TahsilatRaporVezneGunlukIcmalSV().VezneGunlukIcmal(new VezneGunlukIcmalType { ServisKontrol = Istek(), BslMakbuzTarihi = gun, BtsMakbuzTarihi = gun.AddDays(1), VezneId = vezneler[0].Id + ", " + vezneler[1].Id }).Data.Tables["TAHSILATGUNLUKVEZNEICMAL"];
            Assert.Equal(new[] { 11m, 20m, 30m }, tablo.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["TOPLAM"])).ToArray());
            Assert.Equal(30m, Convert.ToDecimal(tablo.Rows[2]["POSTACEKI"]));
        }

        // The summary of the dates gives one line for each desk, and a second table from the first
        // day of the start's year.
        [Fact]
        public void TahsilatRaporVezneIcmalSV_donem_ve_yil_basindan_toplar()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            DateTime bas = new DateTime(DateTime.Today.Year, 3, 1);
            MakbuzYaz(vezne, sicil, new DateTime(DateTime.Today.Year, 1, 5), 1, 50m, 0m);
            MakbuzYaz(vezne, sicil, bas.AddDays(2), 1, 30m, 0m);

            VezneIcmalType sonuc = new TahsilatRaporVezneIcmalSV().VezneIcmal(new VezneIcmalType { ServisKontrol = Istek(), BslMakbuzTarihi = bas, BtsMakbuzTarihi = bas.AddDays(10), VezneId = vezne.Id.ToString() });
            Assert.Equal(30m, Convert.ToDecimal(Assert.Single(sonuc.Data.Tables["TAHSILATVEZNEICMAL"].Rows.Cast<DataRow>())["TOPLAM"]));
            Assert.Equal(80m, Convert.ToDecimal(Assert.Single(sonuc.Data.Tables["TAHSILATVEZNEYILIICMAL"].Rows.Cast<DataRow>())["TOPLAM"]));
        }
    }
}
