/*
 * Runs BelmeRo's server classes in-process against a real database, which the BelmeRoVt fixture
 * builds once per test run. Every service call takes its request from Istek, which gives a freshly
 * hashed copy carrying the configured licence, because the request check refuses a hash it has
 * already seen. The database keeps its rows between runs, so tests that save rows use random or
 * Guid-based names and ids and read back only their own rows through the same service.
 * Licence-bound jobs are expected to fail after the request check has passed, and LisansReddeder
 * tells that failure apart by its message.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using BelmeRo.WS.BelmeRoServis;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.CVt;
using BelmeRo.WS.Vt;
using Xunit;

namespace Backend.Tests.BelmeRoWS
{
    /// <summary>
    /// Creates 002's tables, functions and view once, through its own VtOlustur, on the database
    /// that Host/App.config names.
    /// </summary>
    public class BelmeRoVt
    {
        // Once a test run: the fixtures of later parts build on this one.
        static readonly Lazy<string> Olustur = new Lazy<string>(() => new VtOlustur().GetVtOlustur());

        /// <summary>
        /// Reading Value runs GetVtOlustur at most once per process. Lazy's default thread-safe
        /// mode makes any fixture that asks for it at the same time wait for the first build,
        /// rather than run the build a second time.
        /// </summary>
        public BelmeRoVt()
        {
            string hata = Olustur.Value;
        }

        /// <summary>
        /// Opens in-process servers on a thread of their own: Mono's ServiceHost.Open leaves a
        /// transaction scope of its own as the opening thread's ambient transaction, which every
        /// later save on that thread would join.
        /// </summary>
        public static void AyriThreaddeAc(Action ac)
        {
            // LongRunning gives the action a dedicated thread instead of a pool thread that later
            // work could reuse. Wait blocks until the servers are open and rethrows a failure from
            // the action wrapped in an AggregateException.
            Task.Factory.StartNew(ac, TaskCreationOptions.LongRunning).Wait();
        }
    }

    public class BelmeRoWSTests : IClassFixture<BelmeRoVt>
    {
        /// <summary>
        /// Read from this test assembly's config. A request only passes IstekKontrol when its hash
        /// is built from the same licence value the service uses to rebuild it.
        /// </summary>
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];

        // A request built as a client builds it: one hash a request, the host's licence value.
        static ServisIstek Istek()
        {
            // Each call yields a new hash, so the tests below build a new request for every
            // service call instead of reusing one.
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        static string Ad(string on)
        {
            // Appends the first 12 hex digits of a new Guid, uppercased: Ad("ROL") gives "ROL"
            // followed by 12 characters, 15 in all, which avoids clashes with rows from earlier
            // runs.
            return on + Guid.NewGuid().ToString("N").Substring(0, 12).ToUpper();
        }

        /// <summary>
        /// The values fill one row in the column order TURID, YETKIID, YETKI, YETKI1, so
        /// Yetkiler(3, 9991313452454, 1, 0) gives TURID 3, YETKIID 9991313452454, YETKI 1, YETKI1
        /// 0. With no arguments the result is an empty table with only the columns.
        /// </summary>
        static DataTable Yetkiler(params object[] satir)
        {
            DataTable dt = new DataTable();
            foreach (string kolon in new[] { "TURID", "YETKIID", "YETKI", "YETKI1" })
                dt.Columns.Add(kolon, typeof(long));
            if (satir.Length > 0)
                dt.Rows.Add(satir);
            return dt;
        }

        // Installation and update jobs look the licence up first; the configured LisansNo is not in
        // the register, so they must refuse after the request itself passed.
        static void LisansReddeder(Action islem)
        {
            // ThrowsAny accepts any exception type. The two message checks rule out the hash error
            // and the reused-request error, so the refusal must come from a later step of the job.
            Exception ex = Assert.ThrowsAny<Exception>(islem);
            Assert.DoesNotContain("HashCode", ex.Message);
            Assert.DoesNotContain("daha önce", ex.Message);
        }

        [Fact]
        public void IstekKontrol_kullanilmis_hashi_reddeder()
        {
            ServisIstek istek = Istek();
            // The first check accepts the request and records its hash. The identical second call
            // is what gets refused.
            ServisIstekIslemCI.IstekKontrol(istek);
            Exception ex = Assert.Throws<Exception>(() => ServisIstekIslemCI.IstekKontrol(istek));
            Assert.Equal("Bu istek daha önce işlem görmüş!", ex.Message);
        }

        [Fact]
        public void IstekKontrol_uymayan_hashi_reddeder()
        {
            // The hash is built with a licence value that differs from the service's, so the hash
            // the service rebuilds does not match.
            ServisIstek istek = new ServisIstek { KullaniciId = 1, KurumLisans = "BASKA-LISANS" }.YeniServisIstek();
            Exception ex = Assert.Throws<Exception>(() => ServisIstekIslemCI.IstekKontrol(istek));
            Assert.Equal("HashCode hatası!", ex.Message);
        }

        [Fact]
        public void SrvVeriTabaniSV_eksik_tabloyu_yeniden_olusturur()
        {
            // Drops the table straight through SQL in the shared database; the same test recreates
            // it, so other tests find it again.
            VtIslem.ExecuteNonQuery("DROP TABLE SMSGONDERILENLER");
            Assert.False(new VtIslem().VtTabloVarmi("", "SMSGONDERILENLER"));
            new SrvVeriTabaniSV().VtOlustur(new VtOlusturGType { Istek = Istek() });
            Assert.True(new VtIslem().VtTabloVarmi("", "SMSGONDERILENLER"));
        }

        [Fact]
        public void SrvVeriTabaniKontrolSV_tablolari_listeler_karsilastirma_lisans_ister()
        {
            SrvVeriTabaniKontrolSV sv = new SrvVeriTabaniKontrolSV();
            // Lists the user's tables by OBJECT_NAME; SERVISKULLANICI has to be among them, as the
            // fixture creates it.
            DataTable dt = sv.GetUserObjects(Istek(), VtObjeTur.TABLE);
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => r["OBJECT_NAME"].ToString() == "SERVISKULLANICI");
            // VtKarsilastir takes no request, so only the licence step can refuse it.
            LisansReddeder(() => sv.VtKarsilastir());
        }

        [Fact]
        public void SrvKurulumSV_lisanssiz_kurulumu_reddeder()
        {
            SrvKurulumSV sv = new SrvKurulumSV();
            LisansReddeder(() => sv.GuncellenecekModulListesi(Istek()));
            // This call takes no request either: the refusal can come only from the licence
            // lookup.
            LisansReddeder(() => sv.VtGuncelle(new List<string> { "*" }));
        }

        [Fact]
        public void SrvGuncelBilgiSV_istemci_suresini_yazar_okur_modulleri_lisansla_verir()
        {
            SrvGuncelBilgiSV sv = new SrvGuncelBilgiSV();
            // Random.Next excludes its upper bound, so the value lies between 10 and 999; a value
            // left by an earlier run is unlikely to match by chance.
            int sure = new Random().Next(10, 1000);
            sv.ClientUpdateTimeSet(Istek(), sure);
            Assert.Equal(sure, sv.ClientUpdateTimeGet(Istek()));
            LisansReddeder(() => sv.GuncelModulList());
        }

        [Fact]
        public void SrvIstemciGuncellemeDosyaSV_guncelleme_klasorundeki_dosyayi_verir()
        {
            // The configured path is resolved against the current directory. CreateDirectory does
            // nothing if the folder already exists.
            string klasor = Path.GetFullPath(ConfigurationManager.AppSettings["ServisUpdatePath"]);
            Directory.CreateDirectory(klasor);
            string ad = Ad("Guncel") + ".dll";
            File.WriteAllBytes(Path.Combine(klasor, ad), new byte[] { 1, 2, 3 });

            SrvIstemciGuncellemeDosyaSV sv = new SrvIstemciGuncellemeDosyaSV();
            // Disposed at the end of the block, before the file is deleted.
            using (RemoteFileInfo dosya = sv.GetFile(new GetFileGType { ModulAd = ad, Istek = Istek() }))
            {
                Assert.Equal(3, dosya.Length);
                MemoryStream ms = new MemoryStream();
                dosya.FileByteStream.CopyTo(ms);
                Assert.Equal(new byte[] { 1, 2, 3 }, ms.ToArray());
            }
            // With "../" in front, the name points one level above the update folder, where no
            // such file exists; the answer reports this in Hata instead of throwing.
            using (RemoteFileInfo disari = sv.GetFile(new GetFileGType { ModulAd = "../" + ad, Istek = Istek() }))
                Assert.Equal("Dosya Bulunamadı!", disari.Hata);
            File.Delete(Path.Combine(klasor, ad));
        }

        [Fact]
        public void SrvGenelSV_link_uretir_ve_sifreyi_denetler()
        {
            // Reads user 1's stored password straight from the table, because LinkUret compares
            // KullaniciSifre against the stored value.
            string sifre = VtIslem.ExecuteScalar("SELECT SIFRE FROM SERVISKULLANICI WHERE ID = 1").ToString();
            SrvGenelSV sv = new SrvGenelSV();
            Link link = sv.LinkUret(new Link { KullaniciId = 1, Tarih = DateTime.Now, IpNo = "127.0.0.1", MacId = "M1", KullaniciSifre = sifre });
            // A positive LinkNo shows a link row was written. KullaniciKodu is filled in from the
            // user row, which for id 1 is ADMIN.
            Assert.True(link.LinkNo > 0);
            Assert.Equal("ADMIN", link.KullaniciKodu);
            // A wrong password throws instead of returning a link.
            Exception ex = Assert.Throws<Exception>(() => sv.LinkUret(new Link { KullaniciId = 1, Tarih = DateTime.Now, KullaniciSifre = "yanlis" }));
            Assert.Equal("Kullanıcı Şifresi Hatalı!", ex.Message);
        }

        [Fact]
        public void SrvRolSV_rol_yazar_okur_siler()
        {
            SrvRolSV sv = new SrvRolSV();
            string ad = Ad("ROL");
            // One permission row: TURID 3, YETKIID 9991313452454, YETKI 1, YETKI1 0. The returned
            // int is the new role's id.
            int id = sv.RolYetkiYaz(new RolYetkileriDegisiklikGType { Istek = Istek(), Rol = new RolCL { Ad = ad, Aciklama = "test" }, Sql = "", DataYetki = Yetkiler(3, 9991313452454, 1, 0) });
            Assert.Contains(sv.Roller(Istek()), r => r.Id == id && r.Ad == ad);

            RolYetkilerimCL rol = sv.RolGetir(new RolYetkilerimGType { Istek = Istek(), RolBilgisi = new RolCL { Id = id } });
            Assert.Equal(ad, rol.Rol.Ad);
            RolYetkiCL yetki = Assert.Single(rol.RolYetki);
            Assert.Equal(9991313452454, yetki.YetkiId);
            // YETKI is written as a long column but read back as a short.
            Assert.Equal((short)1, yetki.Yetki);

            // YetkiSil takes only the role id, and the role then disappears from the Roller list.
            sv.YetkiSil(new RolYetkilerimGType { Istek = Istek(), RolBilgisi = new RolCL { Id = id } });
            Assert.DoesNotContain(sv.Roller(Istek()), r => r.Id == id);
        }

        [Fact]
        public void SrvKullaniciSV_kullanici_yazar_okur()
        {
            SrvKullaniciSV sv = new SrvKullaniciSV();
            string kod = Ad("K");
            long id = sv.KullaniciYetkiYaz(new KullaniciYetkileriDegisiklikGType
            {
                Istek = Istek(),
                Kullanici = new KullaniciCL { KODU = kod, ADI = "Deneme" },
                Sql = "",
                DataYetki = Yetkiler(3, 9991313452454, 1, 1)
            });
            // Id 1 belongs to ADMIN, so a newly written user gets a larger id.
            Assert.True(id > 1);

            KullaniciYetkilerimCL k = sv.KullaniciGetir(new KullaniciYetkilerimGType { Istek = Istek(), KullaniciBilgisi = new KullaniciCL { ID = id } });
            Assert.Equal(kod, k.Kullanici.KODU);
            Assert.Equal(9991313452454, Assert.Single(k.KullaniciYetki).YETKIID);
            Assert.Contains(sv.KullaniciList(Istek()), u => u.ID == id);

            // A new user has no password: the first one is set by code, then the user signs in.
            Assert.Equal(1, sv.SifreDegistir(new KullaniciISlemleriType { Istek = new ServisIstek { KullaniciKod = kod }, YeniSifre = "s1", EskiSifre = "" }));
            // The code is sent in lowercase and still finds the user, so the lookup does not
            // depend on letter case; HataTipi 0 marks a successful sign-in.
            KullaniciBilgileriCL giris = sv.KullaniciDogrula(new KullaniciBilgileriCL { KullaniciKod = kod.ToLower(), Password = "s1" });
            Assert.Equal(id, giris.KullaniciId);
            Assert.Equal(0, giris.HataTipi);
            // HataTipi 2 marks a wrong password.
            Assert.Equal(2, sv.KullaniciDogrula(new KullaniciBilgileriCL { KullaniciKod = kod, Password = "s2" }).HataTipi);
            // The same code is refused for a second new user.
            Assert.Equal(-111, sv.KullaniciYetkiYaz(new KullaniciYetkileriDegisiklikGType { Istek = Istek(), Kullanici = new KullaniciCL { KODU = kod }, Sql = "", DataYetki = Yetkiler() }));
        }

        [Fact]
        public void KullaniciDogrula_tek_girislik_kullaniciyi_izinsiz_makinede_reddeder()
        {
            SrvKullaniciSV sv = new SrvKullaniciSV();
            string kod = Ad("T");
            // A single-login user with one allowed address, written with dashes as AA-BB-CC.
            sv.KullaniciYetkiYaz(new KullaniciYetkileriDegisiklikGType
            {
                Istek = Istek(),
                Kullanici = new KullaniciCL { KODU = kod, ADI = "Tek", TEKGIRISLIKKULLANICI = 1 },
                Sql = "",
                DataYetki = Yetkiler(),
                IzinAdreses = new List<ServisKullaniciIzinAdresCL> { new ServisKullaniciIzinAdresCL { TurId = 1, Adres = "AA-BB-CC", Islem = 1 } }
            });
            sv.SifreDegistir(new KullaniciISlemleriType { Istek = new ServisIstek { KullaniciKod = kod }, YeniSifre = "s1", EskiSifre = "" });

            // Another machine is refused, and the one login stays open for the assigned machine.
            Assert.Equal(6, sv.KullaniciDogrula(new KullaniciBilgileriCL { KullaniciKod = kod, Password = "s1", SunucuLokasyon = true, IzinAdresList = new List<ServisKullaniciIzinAdresCL> { new ServisKullaniciIzinAdresCL { Adres = "DDEEFF" } } }).HataTipi);
            // AABBCC, without dashes, matches the stored AA-BB-CC, so the comparison does not
            // depend on the dashes.
            Assert.Equal(0, sv.KullaniciDogrula(new KullaniciBilgileriCL { KullaniciKod = kod, Password = "s1", SunucuLokasyon = true, IzinAdresList = new List<ServisKullaniciIzinAdresCL> { new ServisKullaniciIzinAdresCL { Adres = "AABBCC" } } }).HataTipi);
            // The same user on the same machine is now refused with HataTipi 5, because the one
            // login from the line above is still open.
            Assert.Equal(5, sv.KullaniciDogrula(new KullaniciBilgileriCL { KullaniciKod = kod, Password = "s1", SunucuLokasyon = true, IzinAdresList = new List<ServisKullaniciIzinAdresCL> { new ServisKullaniciIzinAdresCL { Adres = "AABBCC" } } }).HataTipi);
        }

        [Fact]
        public void SrvKullaniciBolgeYetkiSV_bolge_yetkisini_yazar_okur()
        {
            SrvKullaniciBolgeYetkiSV sv = new SrvKullaniciBolgeYetkiSV();
            // Random region id between 100000 and 999999, so that rows from earlier runs are
            // unlikely to collide.
            long bolge = new Random().Next(100000, 999999);
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(long));
            dt.Columns.Add("ONAY", typeof(int));
            // Only user 1 is marked as approved (ONAY 1).
            dt.Rows.Add(1L, 1);
            sv.KayitYaz(new SrvKullaniciBolgeYetkiType { ServisKontrol = Istek(), BolgeId = bolge, DataYetki = dt });

            DataTable okunan = sv.KayitOku(new SrvKullaniciBolgeYetkiType { ServisKontrol = Istek(), BolgeId = bolge }).DataYetki;
            DataRow admin = okunan.Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["ID"]) == 1);
            Assert.Equal(1, Convert.ToInt32(admin["ONAY"]));
            // KayitOku returns a row for each other user too, each with ONAY 0, and not only the
            // users that were written.
            Assert.All(okunan.Rows.Cast<DataRow>().Where(r => Convert.ToInt64(r["ID"]) != 1), r => Assert.Equal(0, Convert.ToInt32(r["ONAY"])));
        }

        [Fact]
        public void SrvDjaGridSV_belge_ekler_gunceller_siler()
        {
            SrvDjaGridSV sv = new SrvDjaGridSV();
            // Random document id, so this test's rows can be found again.
            long belgeId = new Random().Next(100000, 999999);
            DjaBelgeCL belge = new DjaBelgeCL { BelgeId = belgeId, Tip = "TEST", DosyaAdi = "a.txt", Uzanti = "txt", Icerik = new byte[] { 7, 8, 9 }, Aciklama = "ilk" };
            DjaBelgeCL eklenen = sv.Ekle(new DjaBelgeType { Istek = Istek(), Belge = belge });
            Assert.True(eklenen.Id > 0);

            // Guncelle and the reads below need the Id that Ekle assigned; the same belge object
            // is reused with that Id.
            belge.Id = eklenen.Id;
            belge.Aciklama = "ikinci";
            sv.Guncelle(new DjaBelgeType { Istek = Istek(), Belge = belge });
            DjaBelgeCL okunan = Assert.Single(sv.KayitOku(new DjaBelgeType { Istek = Istek(), Belge = belge }));
            Assert.Equal("ikinci", okunan.Aciklama);
            // The content bytes survive the round trip unchanged.
            Assert.Equal(new byte[] { 7, 8, 9 }, okunan.Icerik);

            sv.KayitSil(new DjaBelgeType { Istek = Istek(), Belge = belge });
            Assert.Empty(sv.KayitOku(new DjaBelgeType { Istek = Istek(), Belge = belge }));
        }

        [Fact]
        public void SrvRaporFormatSV_rapor_kaydeder_okur_iptal_eder()
        {
            SrvRaporFormatSV sv = new SrvRaporFormatSV();
            long buton = new Random().Next(100000, 999999);
            RaporFormatCL rapor = new RaporFormatCL { ButtonId = buton, KullaniciId = 1, Aciklama = "rapor", Icerik = new byte[] { 4, 5 } };
            // RaporKayit returns the saved report, whose Id is the row's key.
            long id = sv.RaporKayit(new RaporFormatType { Istek = Istek(), Rapor = rapor }).Rapor.Id;
            Assert.True(id > 0);

            // This rapor object has no Id set by the test, so the read finds the row through the
            // button and user.
            RaporFormatCL okunan = sv.RaporOkuKey(new RaporFormatType { Istek = Istek(), Rapor = rapor }).Rapor;
            Assert.Equal(id, okunan.Id);
            Assert.Equal(new byte[] { 4, 5 }, okunan.Icerik);
            // The same button and user keep their one row.
            Assert.Equal(id, sv.RaporKayit(new RaporFormatType { Istek = Istek(), Rapor = rapor }).Rapor.Id);

            sv.RaporIptal(new RaporFormatType { Istek = Istek(), Rapor = new RaporFormatCL { Id = id } });
            // After RaporIptal a read by id gives KayitVarmi false instead of throwing.
            Assert.False(sv.RaporOkuId(new RaporFormatType { Istek = Istek(), Rapor = new RaporFormatCL { Id = id } }).Rapor.KayitVarmi);
        }

        [Fact]
        public void SrvRaporSV_kullanicilari_listeler()
        {
            DataTable dt = new SrvRaporSV().Kullanicilar(new RaporCType { Istek = Istek() }).Data.Tables["KULLANICILAR"];
            // ADI holds the user's name followed by the code in parentheses, so ADMIN's row ends
            // in "( ADMIN )".
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => Convert.ToInt64(r["ID"]) == 1 && r["ADI"].ToString().EndsWith("( ADMIN )"));
        }

        [Fact]
        public void SrvSmsParametreSV_parametreyi_yazar_okur()
        {
            SrvSmsParametreSV sv = new SrvSmsParametreSV();
            string kod = Ad("SMS");
            SmsParametreType yaz = new SmsParametreType { ServisKontrol = Istek() };
            // The assignment expression also hands its value to SetDegisenler. The SmsParametre
            // object already exists here, without an explicit new.
            yaz.SmsParametre.SetDegisenler(yaz.SmsParametre.KullaniciKodu = kod);
            yaz.SmsParametre.SetDegisenler(yaz.SmsParametre.AktifMi = 1);
            sv.KayitYaz(yaz);

            SmsParametreCL okunan = sv.KayitOku(new SmsParametreType { ServisKontrol = Istek() }).SmsParametre;
            // The parameters live in a single row with Id 1, whatever code was written.
            Assert.Equal(1, okunan.Id);
            Assert.Equal(kod, okunan.KullaniciKodu);
            Assert.Equal(1, okunan.AktifMi);
        }
    }
}
