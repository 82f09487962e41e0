using System;
using System.Configuration;
using System.Data;
using System.Linq;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Backend.Tests.BireyKurumWS;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using Tahsilat.WS.TahsilatServis;
using Xunit;

namespace Backend.Tests.TahsilatWS
{
    /// <summary>
    /// Creates the objects of 002, 031, 027, 006 and the other parts' tables that 006's debt views
    /// and late charge read (through 006's fixture), 016's tables, which a device's debt query
    /// fills, and its settings row, which the desk's debt read reads, 039's functions that the
    /// debt read calls, then this part's tables, functions and views through its own
    /// SrvVeriTabaniSV, once for the test class.
    /// </summary>
    public class TahsilatVt
    {
        public TahsilatVt()
        {
            new BireyKurumVt();
            new EMobil.WS.CVt.VtOlustur().GetVtOlustur();
            new EMobil.WS.EMobilServis.EMobParametreSV().Kayit(new EMobil.Lib.CInterface.EMobParametreType { ServisKontrol = TahsilatWSTests.Istek() });
            new VtIslem().VtObjeOlustur(new Tebligat.WS.CVt.VtFn_HacizTahsilatKontrol().DorlezaVtObje());
            new VtIslem().VtObjeOlustur(new Tebligat.WS.CVt.VtFn_HacizVarakasiYilNo().DorlezaVtObje());
            new SrvVeriTabaniSV().VtOlustur(new VtOlusturType { ServisKontrol = TahsilatWSTests.Istek() });
            // Register id 1 is the code's placeholder (the express desk's), which a device does not
            // read: the first person written takes it.
            BireyKurumWSTests.SicilYaz();
        }
    }

    public partial class TahsilatWSTests : IClassFixture<TahsilatVt>
    {
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        static readonly Random Rnd = new Random();

        public static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, Tarih = DateTime.Today, KurumLisans = Lisans }.YeniServisIstek();
        }

        static long Kod()
        {
            return 900000000L + Rnd.Next(1, 99999999);
        }

        [Fact]
        public void SrvVeriTabaniSV_tablolari_olusturur()
        {
            foreach (string tablo in new[] { "TAHSKASATANITIMI", "TAHSKASAODEME", "TAHSKASABANKABASLIK", "BVKTAHSILATMAKBUZBASLIK", "TAHSVEZNE" })
                Assert.True(new VtIslem().VtTabloVarmi("", tablo), tablo);
        }

        static TahsilatKasaTanitimiCL KasaYaz(long parentId, string adi)
        {
            TahsilatKasaTanitimiType t = new TahsilatKasaTanitimiType { ServisKontrol = Istek() };
            t.Kasa.SetDegisenler(t.Kasa.ParentId = parentId);
            t.Kasa.SetDegisenler(t.Kasa.Kodu = 1);
            t.Kasa.SetDegisenler(t.Kasa.Adi = adi);
            t.Kasa.SetDegisenler(t.Kasa.Islem = 1);
            return new TahsilatKasaTanitimiSV().Kayit(t).Kasa;
        }

        // A new cash box gets the next code among the boxes under the same parent, whatever code
        // the caller sent; it is read back by its id, listed in the box tree under its root, and
        // gone once cancelled.
        [Fact]
        public void TahsilatKasaTanitimiSV_kasa_kodu_ayni_ust_altinda_artar_agacta_listelenir()
        {
            TahsilatKasaTanitimiCL kok = KasaYaz(0, "KASA KOK");
            TahsilatKasaTanitimiCL ilk = KasaYaz(kok.Id, "KASA A");
            TahsilatKasaTanitimiCL ikinci = KasaYaz(kok.Id, "KASA B");
            Assert.True(kok.Id > 0 && kok.Kodu > 0);
            Assert.Equal(1, ilk.Kodu);
            Assert.Equal(2, ikinci.Kodu);

            TahsilatKasaTanitimiType oku = new TahsilatKasaTanitimiType { ServisKontrol = Istek() };
            oku.Kasa.Id = ikinci.Id;
            Assert.Equal("KASA B", new TahsilatKasaTanitimiSV().OkuId(oku).Kasa.Adi);

            DataTable liste = new TahsilatKasaTanitimiSV().KasaList(new TahsilatKasaTanitimiType { ServisKontrol = Istek() }).Data.Tables[0];
            DataRow satir = liste.Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["ID"]) == ikinci.Id);
            Assert.Equal(kok.Id, Convert.ToInt64(satir["BABAID"]));
            Assert.Equal(2, Convert.ToInt32(satir["SEVIYE"]));

            TahsilatKasaTanitimiType iptal = new TahsilatKasaTanitimiType { ServisKontrol = Istek() };
            iptal.Kasa.Id = ilk.Id;
            TahsilatKasaTanitimiType sonuc = new TahsilatKasaTanitimiSV().Iptal(iptal);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            oku = new TahsilatKasaTanitimiType { ServisKontrol = Istek() };
            oku.Kasa.Id = ilk.Id;
            Assert.False(new TahsilatKasaTanitimiSV().OkuId(oku).Kasa.KayitVarmi);
        }

        static TahsilatKasaOdemeCL OdemeYaz(long kasaId, int yil, decimal tutar)
        {
            TahsilatKasaOdemeType t = new TahsilatKasaOdemeType { ServisKontrol = Istek() };
            t.Odeme.SetDegisenler(t.Odeme.KasaId = kasaId);
            t.Odeme.SetDegisenler(t.Odeme.Yili = yil);
            t.Odeme.SetDegisenler(t.Odeme.IslemNo = 1);
            t.Odeme.SetDegisenler(t.Odeme.Tarih = DateTime.Today);
            t.Odeme.SetDegisenler(t.Odeme.Tutar = tutar);
            t.Odeme.SetDegisenler(t.Odeme.OdemeTuru = 1);
            t.Odeme.SetDegisenler(t.Odeme.OdemeAdiSoyadi = "ODEYEN");
            return new TahsilatKasaOdemeSV().Kayit(t).Odeme;
        }

        // Payments of one cash box and year are numbered in order; they are read back by that key,
        // the last number is reported, and a cancelled payment is gone.
        [Fact]
        public void TahsilatKasaOdemeSV_odemeler_sirayla_numaralanir_okunur_iptal_edilir()
        {
            long kasa = Kod();
            int yil = DateTime.Today.Year;
            TahsilatKasaOdemeCL ilk = OdemeYaz(kasa, yil, 100m);
            TahsilatKasaOdemeCL ikinci = OdemeYaz(kasa, yil, 250.75m);
            Assert.Equal(1, ilk.IslemNo);
            Assert.Equal(2, ikinci.IslemNo);

            TahsilatKasaOdemeSV sv = new TahsilatKasaOdemeSV();
            Assert.Equal(2, sv.SonIslemNo(new TahsilatKasaOdemeType { ServisKontrol = Istek(), KasaId = kasa, Yili = yil }).SonIslemNo);
            TahsilatKasaOdemeType okunan = sv.OkuKey(new TahsilatKasaOdemeType { ServisKontrol = Istek(), KasaId = kasa, Yili = yil, IslemNo = 2 });
            Assert.Equal(250.75m, okunan.Odeme.Tutar);
            Assert.Equal("ODEYEN", okunan.Odeme.OdemeAdiSoyadi);

            // The previous-record command steps from number 2 back to number 1.
            Assert.Equal(ilk.Id, sv.KayitKonumlan("KAYITONCEKI", new TahsilatKasaOdemeType { ServisKontrol = Istek(), KasaId = kasa, Yili = yil, IslemNo = 2 }).Odeme.Id);

            TahsilatKasaOdemeType iptal = new TahsilatKasaOdemeType { ServisKontrol = Istek() };
            iptal.Odeme.Id = ikinci.Id;
            Assert.True(sv.Iptal(iptal).Odeme.IptalEdildimi);
            Assert.False(sv.OkuKey(new TahsilatKasaOdemeType { ServisKontrol = Istek(), KasaId = kasa, Yili = yil, IslemNo = 2 }).Odeme.KayitVarmi);
        }

        // A desk keeps a new code; a second desk sent with a code already in use gets the next
        // free one instead, and each is read back by its own code.
        [Fact]
        public void TahsilatVezneSV_kullanilan_kod_yerine_sonrakini_verir_okunur()
        {
            long kod = Kod();
            TahsilatVezneCL[] vezneler = new TahsilatVezneCL[2];
            for (int i = 0; i < 2; i++)
            {
                TahsilatVezneType t = new TahsilatVezneType { ServisKontrol = Istek() };
                t.Vezne.SetDegisenler(t.Vezne.Kodu = kod);
                t.Vezne.SetDegisenler(t.Vezne.Adi = "VEZNE " + i);
                vezneler[i] = new TahsilatVezneSV().Islem("KAYIT", t).Vezne;
            }
            Assert.Equal(kod, vezneler[0].Kodu);
            Assert.NotEqual(kod, vezneler[1].Kodu);
            Assert.True(vezneler[1].Kodu > kod);
            for (int i = 0; i < 2; i++)
            {
                TahsilatVezneType oku = new TahsilatVezneType { ServisKontrol = Istek() };
                oku.Vezne.Kodu = vezneler[i].Kodu;
                TahsilatVezneCL okunan = new TahsilatVezneSV().Islem("OKUKEY", oku).Vezne;
                Assert.Equal(vezneler[i].Id, okunan.Id);
                Assert.Equal("VEZNE " + i, okunan.Adi);
            }
        }

        // A transfer to a bank is refused before anything is written when the cash box is unknown.
        [Fact]
        public void TahsilatKasaBankaTransferSV_tanimsiz_kasayi_reddeder()
        {
            TahsilatKasaBankaTransferType t = new TahsilatKasaBankaTransferType { ServisKontrol = Istek() };
            t.KasaBankaBaslik.KasaId = Kod();
            Assert.Equal("Kasa tanımlı değil", new TahsilatKasaBankaTransferSV().KasaBankaKayit(t).IslemSonuc);
        }
    }
}
