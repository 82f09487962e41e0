/*
 * Tests the GenThk settings and definition services by saving through them and reading back. Each
 * of the four settings services keeps a single row. For each, the test writes a random marker with
 * KAYIT and expects OKU on a fresh, empty request to return it. The mobile user and mobile tax
 * group tests go through save, read and list, and also cancel for users, all on randomly drawn
 * codes. BolgeYaz supplies the region Id these tests and the mobile and new-year tests need.
 */
using System;
using System.Data;
using System.Linq;
using Backend.Tests.SabitTanitimlarWS;
using BireyKurum.Lib.CLib;
using GenThk.Lib.CInterface;
using GenThk.Lib.CLib;
using GenThk.WS.GenThkServis;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using Xunit;

namespace Backend.Tests.GenThkWS
{
    public partial class GenThkWSTests
    {
        /// <summary>
        /// Saves a region through TntBolgeSV's KAYIT with a random five-digit code (10000–99998)
        /// and a name built from that code, then returns the new Id. Kodu is assigned directly,
        /// while Adi goes through SetDegisenler.
        /// </summary>
        static long BolgeYaz()
        {
            SbtBolgeType bolge = new SbtBolgeType { ServisKontrol = Istek() };
            bolge.Bolge.Kodu = Rnd.Next(10000, 99999);
            bolge.Bolge.SetDegisenler(bolge.Bolge.Adi = "BOLGE " + bolge.Bolge.Kodu);
            return new TntBolgeSV().Islem("KAYIT", bolge).Bolge.Id;
        }

        // The mobile collection settings are one row (ID 1): KAYIT writes it, OKU reads it back.
        [Fact]
        public void GenThkMobilParametreSV_kayit_tek_satiri_yazar_oku_geri_verir()
        {
            GenThkMobilParametreSV sv = new GenThkMobilParametreSV();
            // A random path makes the read-back prove this write rather than a value left by an
            // earlier run.
            string yol = "C:\\MOBIL\\" + Rnd.Next();
            GenThkMobilParametreType t = new GenThkMobilParametreType { ServisKontrol = Istek() };
            t.GenelParametre.DorlezaMobilYolu = yol;
            t.GenelParametre.MakbuzFormNo = 51;
            sv.Islem("KAYIT", t);

            // OKU is sent on a new, empty request, and the stored row comes back with KayitVarmi
            // set.
            MobilTahsilatM01ParametreCL okunan = sv.Islem("OKU", new GenThkMobilParametreType { ServisKontrol = Istek() }).GenelParametre;
            Assert.True(okunan.KayitVarmi);
            // The row read back is expected to carry Id 1.
            Assert.Equal(1, okunan.Id);
            Assert.Equal(yol, okunan.DorlezaMobilYolu);
            Assert.Equal(51, okunan.MakbuzFormNo);
        }

        // The damage-fee notice settings are one row (ID 1), read back with the collection places.
        [Fact]
        public void GenThkHasarBedeliParametre_kayit_tek_satiri_yazar_oku_geri_verir()
        {
            GenThkHasarBedeliParametre sv = new GenThkHasarBedeliParametre();
            // The random place text serves as the marker for the read-back.
            string yer = "VEZNE " + Rnd.Next();
            GenThkHasarBedeliParametreType t = new GenThkHasarBedeliParametreType { ServisKontrol = Istek() };
            t.HasarBedeliParametre.TahsilatinYapilacagiYerler = yer;
            t.HasarBedeliParametre.Onaylayan = "MUDUR";
            sv.Islem("KAYIT", t);

            GenThkHasarBedeliParametreCL okunan = sv.Islem("OKU", new GenThkHasarBedeliParametreType { ServisKontrol = Istek() }).HasarBedeliParametre;
            Assert.True(okunan.KayitVarmi);
            Assert.Equal(yer, okunan.TahsilatinYapilacagiYerler);
            Assert.Equal("MUDUR", okunan.Onaylayan);
            // The operation name is matched exactly: lowercase "oku" returns null instead of a
            // result.
            Assert.Null(sv.Islem("oku", new GenThkHasarBedeliParametreType { ServisKontrol = Istek() }));
        }

        // The unfinalised occupation-fee settings are one row (ID 1), days added to the due date included.
        [Fact]
        public void GenThkKesinlesmemisEcrimisilParametreSV_kayit_tek_satiri_yazar_oku_geri_verir()
        {
            GenThkKesinlesmemisEcrimisilParametreSV sv = new GenThkKesinlesmemisEcrimisilParametreSV();
            // A random value, so the read-back shows this write.
            string iban = "TR" + Rnd.Next();
            GenThkKesinlesmemisEcrimisilParametreType t = new GenThkKesinlesmemisEcrimisilParametreType { ServisKontrol = Istek() };
            t.GenThkKesinlesmemisEcrimisilParametre.Iban = iban;
            t.GenThkKesinlesmemisEcrimisilParametre.VadeyeEkGun = 30;
            sv.Islem("KAYIT", t);

            GenThkKesinlesmemisEcrimisilParametreCL okunan = sv.Islem("OKU", new GenThkKesinlesmemisEcrimisilParametreType { ServisKontrol = Istek() }).GenThkKesinlesmemisEcrimisilParametre;
            Assert.True(okunan.KayitVarmi);
            Assert.Equal(iban, okunan.Iban);
            Assert.Equal(30, okunan.VadeyeEkGun);
        }

        // The unfinalised fines settings are one row (ID 1).
        [Fact]
        public void GenThkKesinlesmemisParaCezalariParametreSV_kayit_tek_satiri_yazar_oku_geri_verir()
        {
            GenThkKesinlesmemisParaCezalariParametreSV sv = new GenThkKesinlesmemisParaCezalariParametreSV();
            // A random unit name, so the read-back shows this write.
            string birim = "BIRIM " + Rnd.Next();
            GenThkKesinlesmemisParaCezalariParametreType t = new GenThkKesinlesmemisParaCezalariParametreType { ServisKontrol = Istek() };
            t.GenThkKesinlesmemisParaCezalariParametre.Birim1 = birim;
            t.GenThkKesinlesmemisParaCezalariParametre.VadeyeEkGun = 15;
            sv.Islem("KAYIT", t);

            GenThkKesinlesmemisParaCezalariParametreCL okunan = sv.Islem("OKU", new GenThkKesinlesmemisParaCezalariParametreType { ServisKontrol = Istek() }).GenThkKesinlesmemisParaCezalariParametre;
            Assert.True(okunan.KayitVarmi);
            Assert.Equal(birim, okunan.Birim1);
            Assert.Equal(15, okunan.VadeyeEkGun);
        }

        // A mobile user is saved by its code against a service user, read back with that user, listed, and cancelled.
        [Fact]
        public void BvkMobilKullaniciTanitimiSV_kaydeder_okur_listeler_iptal_eder()
        {
            BvkMobilKullaniciTanitimiSV sv = new BvkMobilKullaniciTanitimiSV();
            long kod = Rnd.Next(100000, 999999);
            BvkMobilKullaniciTanitimiType yaz = new BvkMobilKullaniciTanitimiType { ServisKontrol = Istek() };
            yaz.MobilKullanici.SetDegisenler(yaz.MobilKullanici.Kodu = kod);
            yaz.MobilKullanici.SetDegisenler(yaz.MobilKullanici.ServisKulaniciId = 1);
            yaz.MobilKullanici.SetDegisenler(yaz.MobilKullanici.Sifre = "S" + kod);
            yaz.MobilKullanici.SetDegisenler(yaz.MobilKullanici.TahsilatYetkisiVarMi = 1);
            yaz.MobilKullanici.SetDegisenler(yaz.MobilKullanici.BeyanTiplari = "8");
            BvkMobilKullaniciTanitimiType kayit = sv.Kayit(yaz);
            // For this service, IslemSonuc false means success. On refusal it is true, with the
            // reason in IslemSonucAciklama, which this assertion prints.
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            Assert.True(kayit.MobilKullanici.Id > 0);

            // The user is read back by its code alone, not by its Id.
            BvkMobilKullaniciTanitimiType oku = sv.KayitOku(new BvkMobilKullaniciTanitimiType { ServisKontrol = Istek(), Kodu = kod });
            Assert.Equal(kayit.MobilKullanici.Id, oku.MobilKullanici.Id);
            Assert.Equal("S" + kod, oku.MobilKullanici.Sifre);
            Assert.Equal(1, oku.MobilKullanici.TahsilatYetkisiVarMi);
            // The linked service user comes back alongside, with the ID given as ServisKulaniciId.
            Assert.Equal(1, oku.Kullanici.ID);
            // The list holds every mobile user, so the row is picked by KODU. Single also fails if
            // the code appears twice.
            DataRow satir = sv.Liste(new BvkMobilKullaniciTanitimiType { ServisKontrol = Istek() }).Data.Tables[0].Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["KODU"]) == kod);
            // The list shows the service user's code, not its Id.
            Assert.Equal(oku.Kullanici.KODU, satir["SERVISKULLANICIKODU"]);

            BvkMobilKullaniciTanitimiType iptal = new BvkMobilKullaniciTanitimiType { ServisKontrol = Istek() };
            iptal.MobilKullanici.Id = kayit.MobilKullanici.Id;
            // Cancelling needs only the Id.
            Assert.True(sv.Iptal(iptal).MobilKullanici.IptalEdildimi);
            // A cancelled user is no longer found by its code.
            Assert.False(sv.KayitOku(new BvkMobilKullaniciTanitimiType { ServisKontrol = Istek(), Kodu = kod }).MobilKullanici.KayitVarmi);
        }

        // A mobile user without a service user is refused with the code's message and not written.
        [Fact]
        public void BvkMobilKullaniciTanitimiSV_servis_kullanicisi_olmadan_kaydetmez()
        {
            long kod = Rnd.Next(100000, 999999);
            BvkMobilKullaniciTanitimiType yaz = new BvkMobilKullaniciTanitimiType { ServisKontrol = Istek() };
            // Only the code is set, and leaving ServisKulaniciId unset causes the refusal.
            yaz.MobilKullanici.SetDegisenler(yaz.MobilKullanici.Kodu = kod);
            BvkMobilKullaniciTanitimiType kayit = new BvkMobilKullaniciTanitimiSV().Kayit(yaz);
            // True marks the refusal here.
            Assert.True(kayit.IslemSonuc);
            Assert.Equal("Servis Kulanıcı Tanımlı Değil", kayit.IslemSonucAciklama);
            // Reading the code back confirms that nothing was stored.
            Assert.False(new BvkMobilKullaniciTanitimiSV().KayitOku(new BvkMobilKullaniciTanitimiType { ServisKontrol = Istek(), Kodu = kod }).MobilKullanici.KayitVarmi);
        }

        // Mobile tax items of one region, year and group are numbered in the order they are saved,
        // listed with their tax item's code and an active/passive label.
        [Fact]
        public void BvkMobilVergiGrubuTanitimiSV_kalemleri_sirayla_kaydeder_ve_listeler()
        {
            BvkMobilVergiGrubuTanitimiSV sv = new BvkMobilVergiGrubuTanitimiSV();
            long bolge = BolgeYaz();
            // A new region and a random year in 2000–2098 keep the list below to this test's two
            // rows.
            int yil = Rnd.Next(2000, 2099);
            foreach (decimal fiyat in new[] { 10m, 25.5m })
            {
                BvkMobilVergiGrubuTanitimiType yaz = new BvkMobilVergiGrubuTanitimiType { ServisKontrol = Istek() };
                yaz.MobilTahsilatVergiGrubu.BolgeId = bolge;
                yaz.MobilTahsilatVergiGrubu.Yili = yil;
                yaz.MobilTahsilatVergiGrubu.VergiGrubu = 3;
                // Each row gets its own new tax item.
                yaz.MobilTahsilatVergiGrubu.SbtVergiKalemiId = SabitTanitimlarWSTests.VergiKalemi().Id;
                yaz.MobilTahsilatVergiGrubu.Fiyat = fiyat;
                // Only the 25.5 price gets Durum 1, so that row should read AKTİF and the 10 price
                // PASİF.
                yaz.MobilTahsilatVergiGrubu.Durum = fiyat > 20 ? 1 : 0;
                Assert.True(sv.Kayit(yaz).MobilTahsilatVergiGrubu.Id > 0);
            }

            DataTable dt = sv.KayitOku(new BvkMobilVergiGrubuTanitimiType { ServisKontrol = Istek(), BolgeId = bolge, Yili = yil, VergiGrubu = 3 }).Data.Tables[0];
            Assert.Equal(2, dt.Rows.Count);
            DataRow ikinci = dt.Rows.Cast<DataRow>().Single(r => Convert.ToDecimal(r["FIYAT"]) == 25.5m);
            // SIRA follows save order, so the second save is numbered 2.
            Assert.Equal(2L, Convert.ToInt64(ikinci["SIRA"]));
            Assert.Equal("AKTİF", ikinci["DURUMU"]);
            Assert.Equal("PASİF", dt.Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["SIRA"]) == 1)["DURUMU"]);
        }
    }
}
