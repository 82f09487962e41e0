/*
 * Runs the e-Municipality (EMobil) services against a real database. xUnit builds one EMobilVt for
 * the class; its constructor creates the other parts' tables through BireyKurumVt, then EMobil's
 * own tables, then the Tecil table that the application report reads. Taxpayers, declarations and
 * receipts come from BireyKurumWSTests helpers, while bank answers are inserted directly with
 * VtDorlezaId. EMobParametreSV keeps a single parameter row, and several tests overwrite it: with
 * the bank's post address, with the mail server settings, or with test values. Two tests start
 * local servers, an HttpListener for the bank and the SMTP server from Stubs, and read what those
 * servers received.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Backend.Tests.BireyKurumWS;
using BireyKurum.Lib.CLib;
using EMobil.Lib.CInterface;
using EMobil.Lib.CLib;
using EMobil.Lib.Type;
using EMobil.WS.CIslem;
using EMobil.WS.EMobilServis;
using Xunit;

namespace Backend.Tests.EMobilWS
{
    /// <summary>
    /// Creates the objects of 002, 031, 027, 006 and 033, and the other parts' tables that a
    /// declaration and its receipt are saved into (through 006's fixture), then this part's tables
    /// and view through its own SrvVeriTabaniSV, then 041's BVKTAHAKKUKTECILBASLIK, which the
    /// application report reads, once for the test class.
    /// </summary>
    public class EMobilVt
    {
        /// <summary>
        /// Holds the text returned by EMobil's VtOlustur; the first test requires it to be empty
        /// once trimmed.
        /// </summary>
        public string Hata;

        public EMobilVt()
        {
            // Has to run first, so that the tables a declaration and a receipt are written to
            // already exist.
            new BireyKurumVt();
            Hata = new SrvVeriTabaniSV().VtOlustur(new VtOlusturType { ServisKontrol = EMobilWSTests.Istek() });
            // Builds Tecil's accrual deferral header table from that part's own object definition.
            new VtIslem().VtObjeOlustur(new Tecil.WS.CVt.VtBvkTahakkukTecilBaslik().DorlezaVtObje());
        }
    }

    public class EMobilWSTests : IClassFixture<EMobilVt>
    {
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        static readonly Random Rnd = new Random();
        /// <summary>
        /// Kept so that a test can read the fixture's Hata.
        /// </summary>
        readonly EMobilVt vt;

        public EMobilWSTests(EMobilVt vt)
        {
            this.vt = vt;
        }

        /// <summary>
        /// Builds a request for user 1 (ADMIN) with the configured license and returns what
        /// YeniServisIstek makes of it.
        /// </summary>
        internal static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        [Fact]
        public void SrvVeriTabaniSV_tablolari_olusturur()
        {
            // A null result counts as empty, and so does one made only of whitespace.
            Assert.Equal("", (vt.Hata ?? "").Trim());
            foreach (string tablo in new[] { "EMOBKURUM", "EMOBMENU", "EMOBBASVURU", "EMOBKULLANICI", "EMOBKULLANICIGIRIS", "EMOBPARAMETRE", "EMOBBORCSMS" })
                Assert.True(new VtIslem().VtTabloVarmi("", tablo), tablo);
        }

        [Fact]
        public void EMobParametreSV_kaydi_id_1_e_yazar_ve_okur()
        {
            EMobParametreSV sv = new EMobParametreSV();
            string ad = "BELEDIYE " + Rnd.Next(1000, 9999);
            EMobParametreType yaz = new EMobParametreType { ServisKontrol = Istek() };
            // The random institution name lets the read below tell this save apart from earlier
            // runs.
            yaz.genelParametre.SetDegisenler(yaz.genelParametre.KurumAdi = ad);
            yaz.genelParametre.SetDegisenler(yaz.genelParametre.Port = 587);
            yaz.genelParametre.SetDegisenler(yaz.genelParametre.Gizlilik = new byte[] { 1, 2, 3 });
            sv.Kayit(yaz);

            EMobParametreCL oku = sv.OkuId(new EMobParametreType { ServisKontrol = Istek() }).genelParametre;
            // Whatever was saved is read back from the row with id 1.
            Assert.Equal(1, oku.Id);
            Assert.Equal(ad, oku.KurumAdi);
            Assert.Equal(587, oku.Port);
            // xUnit compares the two byte arrays element by element.
            Assert.Equal(new byte[] { 1, 2, 3 }, oku.Gizlilik);
        }

        // A new institution keeps the code it is given; a second one with a code already in use
        // gets the next free code.
        [Fact]
        public void EMobKurumSV_kaydeder_kodla_okur_dolu_kodu_arttirir()
        {
            EMobKurumSV sv = new EMobKurumSV();
            // A multiple of 100000 between 10000000 and 99800000.
            long kod = 100000L * Rnd.Next(100, 999);
            EMobKurumType yaz = new EMobKurumType { ServisKontrol = Istek() };
            yaz.KurumCL.SetDegisenler(yaz.KurumCL.Kodu = kod);
            yaz.KurumCL.SetDegisenler(yaz.KurumCL.Adi = "BANKA A");
            EMobKurumCL ilk = sv.Kayit(yaz).KurumCL;
            // The first institution keeps the code it was given.
            Assert.Equal(kod, ilk.Kodu);

            EMobKurumType oku = new EMobKurumType { ServisKontrol = Istek() };
            oku.KurumCL.Kodu = kod;
            EMobKurumCL okunan = sv.OkuKey(oku).KurumCL;
            Assert.True(okunan.KayitVarmi);
            Assert.Equal("BANKA A", okunan.Adi);
            Assert.Equal(ilk.Id, okunan.Id);

            EMobKurumType ikinci = new EMobKurumType { ServisKontrol = Istek() };
            ikinci.KurumCL.SetDegisenler(ikinci.KurumCL.Kodu = kod);
            ikinci.KurumCL.SetDegisenler(ikinci.KurumCL.Adi = "BANKA B");
            EMobKurumCL sonraki = sv.Kayit(ikinci).KurumCL;
            Assert.NotEqual(ilk.Id, sonraki.Id);
            // The second save, with a code that is already taken, gets its own row and a code
            // greater than the one it asked for.
            Assert.True(sonraki.Kodu > kod);
        }

        [Fact]
        public void HataAciklama_sicil_ve_yapilandirma_kodlarini_bilinmeyeni_bos_verir()
        {
            Assert.Equal("Sicil Tanımlı değil", EMobilEBelediyeCI.HataAciklama(15011));
            Assert.Equal("Yapılandırma kapsamına giren borç bulunamadı", EMobilEBelediyeCI.HataAciklama(25001));
            // A code with no text returns an empty string rather than null.
            Assert.Equal("", EMobilEBelediyeCI.HataAciklama(-7));
        }

        [Fact]
        public void SicilYapilandirma_bilinmeyen_sicile_15011_doner()
        {
            // The code is drawn from 990000001 to 9999999998 minus the offset range, a band the
            // tests expect no taxpayer to use, so the lookup returns error 15011 with its text.
            EMobilYapilandirmaCType sonuc = new EMobYapilandirmaCI().SicilYapilandirma(new EMobilYapilandirmaGType { SicilKodu = 990000000L + Rnd.Next(1, 9999999) });
            Assert.Equal(15011, sonuc.HataCLib.HataKodu);
            Assert.Equal("Sicil Tanımlı değil", sonuc.HataCLib.HataAciklama);
        }

        // Each of the two instalments carries half the debt and half the index difference.
        [Fact]
        public void SicilYapilandirma_iki_taksitin_toplami_genel_toplami_verir()
        {
            BvkSicilCL sicil = BireyKurumWSTests.SicilYaz("ELIF");
            // A debt of 1000 that fell due on 15.01.2020 is long overdue, so the index difference
            // comes out above zero.
            BireyKurumWSTests.BeyanYaz(sicil, BireyKurumWSTests.VergiKalemiYaz(), 1000m, new DateTime(2020, 1, 15));
            EMobilYapilandirmaCType sonuc = new EMobYapilandirmaCI().SicilYapilandirma(new EMobilYapilandirmaGType { SicilKodu = sicil.Kodu });
            Assert.True(sonuc.nHesaplananTefeUfe2 > 0);
            Assert.Equal(sonuc.nGenelToplam2, 2 * sonuc.nTaksitToplami2);
        }

        [Fact]
        public void EMobMenuTanitimSV_yeni_menuyu_kaydeder_ve_kodla_okur()
        {
            EMobMenuTanitimSV sv = new EMobMenuTanitimSV();
            long kod = Rnd.Next(100000, 999999);
            EMobMenuTanitimType yaz = new EMobMenuTanitimType { ServisKontrol = Istek() };
            yaz.Menu.SetDegisenler(yaz.Menu.Kodu = kod);
            yaz.Menu.SetDegisenler(yaz.Menu.Adi = "Borç Sorgu");
            yaz.Menu.SetDegisenler(yaz.Menu.Aktif = 1);
            // The menu is saved through KayitEski, and the read below goes by code.
            EMobMenuCL kayit = sv.KayitEski(yaz).Menu;
            Assert.True(kayit.Id > 0);

            EMobMenuTanitimType oku = new EMobMenuTanitimType { ServisKontrol = Istek() };
            oku.Menu.Kodu = kod;
            EMobMenuCL okunan = sv.OkuKey(oku).Menu;
            Assert.Equal(kayit.Id, okunan.Id);
            Assert.Equal("Borç Sorgu", okunan.Adi);
            Assert.Equal(1, okunan.Aktif);
        }

        [Fact]
        public void EMobKullaniciGirisSV_girisi_kaydeder_ve_idyle_okur()
        {
            EMobKullaniciGirisSV sv = new EMobKullaniciGirisSV();
            EMobKullaniciGirisType yaz = new EMobKullaniciGirisType { ServisKontrol = Istek() };
            long kod = Rnd.Next(100000, 999999);
            yaz.KullaniciHareketClib.SetDegisenler(yaz.KullaniciHareketClib.Kodu = kod);
            yaz.KullaniciHareketClib.SetDegisenler(yaz.KullaniciHareketClib.GirisIp = "127.0.0.1");
            // A login record is saved and then read back by the id it received.
            EMobKullaniciGirisCL kayit = sv.Kayit(yaz).KullaniciHareketClib;
            Assert.True(kayit.Id > 0);

            EMobKullaniciGirisType oku = new EMobKullaniciGirisType { ServisKontrol = Istek() };
            oku.KullaniciHareketClib.Id = kayit.Id;
            EMobKullaniciGirisCL okunan = sv.OkuId(oku).KullaniciHareketClib;
            Assert.Equal(kod, okunan.Kodu);
            Assert.Equal("127.0.0.1", okunan.GirisIp);
        }

        // An application that is not approved yet is saved without a user.
        [Fact]
        public void EMobBasvuruSV_bekleyen_basvuruyu_kaydeder_ve_idyle_okur()
        {
            EMobBasvuruSV sv = new EMobBasvuruSV();
            EMobBasvuruType yaz = new EMobBasvuruType { ServisKontrol = Istek() };
            long kod = Rnd.Next(100000, 999999);
            yaz.BasvuruClib.SetDegisenler(yaz.BasvuruClib.Kodu = kod);
            yaz.BasvuruClib.SetDegisenler(yaz.BasvuruClib.Adi = "ZEYNEP");
            yaz.BasvuruClib.SetDegisenler(yaz.BasvuruClib.OnayDurumu = 0);
            EMobBasvuruType sonuc = sv.Kayit(yaz);
            Assert.True(sonuc.BasvuruClib.KayitEdildimi);
            // An application still waiting for approval returns a user id of 0.
            Assert.Equal(0, sonuc.KullaniciClib.Id);

            EMobBasvuruType oku = new EMobBasvuruType { ServisKontrol = Istek() };
            oku.BasvuruClib.Id = sonuc.BasvuruClib.Id;
            EMobBasvuruCL okunan = sv.OkuId(oku).BasvuruClib;
            Assert.Equal(kod, okunan.Kodu);
            Assert.Equal("ZEYNEP", okunan.Adi);
        }

        // An approved application saves its user too; the user's e-mail is copied to the register.
        [Fact]
        public void EMobKullaniciSV_onayli_basvuruyla_kullaniciyi_kaydeder_ve_kodla_okur()
        {
            BvkSicilCL sicil = BireyKurumWSTests.SicilYaz("EMINE");
            long kod = Rnd.Next(100000, 999999);
            EMobKullaniciType yaz = new EMobKullaniciType { ServisKontrol = Istek() };
            yaz.BasvuruCL.SetDegisenler(yaz.BasvuruCL.Kodu = kod);
            yaz.BasvuruCL.SetDegisenler(yaz.BasvuruCL.Adi = "EMINE");
            yaz.BasvuruCL.SetDegisenler(yaz.BasvuruCL.OnayDurumu = 1);
            yaz.KullaniciCL.SetDegisenler(yaz.KullaniciCL.Kodu = kod);
            yaz.KullaniciCL.SetDegisenler(yaz.KullaniciCL.Adi = "EMINE");
            yaz.KullaniciCL.SetDegisenler(yaz.KullaniciCL.BvkSicilId = sicil.Id);
            yaz.KullaniciCL.SetDegisenler(yaz.KullaniciCL.EpostaAdres = "emine@belediye.test");
            yaz.KullaniciCL.SetDegisenler(yaz.KullaniciCL.Telefonu = "05321234567");
            EMobKullaniciSV sv = new EMobKullaniciSV();
            // Saving a user with an approved application writes both the application and the user.
            EMobKullaniciType sonuc = sv.Kayit(yaz);
            Assert.True(sonuc.BasvuruCL.KayitEdildimi);
            Assert.True(sonuc.KullaniciCL.KayitEdildimi);

            EMobKullaniciType oku = new EMobKullaniciType { ServisKontrol = Istek() };
            oku.KullaniciCL.Kodu = sonuc.KullaniciCL.Kodu;
            EMobKullaniciCL okunan = sv.OkuKey(oku).KullaniciCL;
            Assert.Equal(sonuc.KullaniciCL.Id, okunan.Id);
            Assert.Equal(sonuc.BasvuruCL.Id, okunan.BasvuruId);
            Assert.Equal(sicil.Id, okunan.BvkSicilId);
            // A user saved from an application reads back as not staff.
            Assert.False(okunan.PersonelMi);
            EMobKullaniciType sicilOku = new EMobKullaniciType { ServisKontrol = Istek() };
            sicilOku.SicilCL.Id = sicil.Id;
            // The user's e-mail is now found on the taxpayer record as well.
            Assert.Equal("emine@belediye.test", sv.SicilOkuId(sicilOku).SicilCL.EPosta);
        }

        // Bank answers are kept as 033's mobile collection keeps them; the list shows those still
        // waiting (SONUC 3) with the payer's name.
        [Fact]
        public void EMobBankaOdemeKontrolSV_bekleyen_banka_odemelerini_sicil_adiyla_listeler()
        {
            BvkSicilCL sicil = BireyKurumWSTests.SicilYaz("HASAN");
            string bekleyen = "BK" + Rnd.Next(100000, 999999), odenen = "BK" + Rnd.Next(100000, 999999);
            // One answer still waiting (SONUC 3) and one paid (SONUC 1), both for the same
            // taxpayer.
            foreach (var satir in new[] { Tuple.Create(bekleyen, 3), Tuple.Create(odenen, 1) })
                VtIslem.VtDorlezaId("EMOBBANKASONUC", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit,
                    new List<KentColumn> { new KentColumn { ColAd = "DORLEZAREFERANSNO", ColValue = satir.Item1 } },
                    new List<KentColumn>
                    {
                        new KentColumn { ColAd = "BVKSICILID", ColValue = sicil.Id },
                        new KentColumn { ColAd = "ISLEMNO", ColValue = "ISLEM" },
                        new KentColumn { ColAd = "SONUC", ColValue = satir.Item2 },
                        new KentColumn { ColAd = "ISLEMTARIHI", ColValue = DateTime.Today },
                        new KentColumn { ColAd = "SAAT", ColValue = 9 },
                        new KentColumn { ColAd = "DAKIKA", ColValue = 5 },
                        new KentColumn { ColAd = "SANIYE", ColValue = 30 }
                    });

            DataTable dt = new EMobBankaOdemeKontrolSV().BankaListe(new EMobBankaOdemeKontrolType { ServisKontrol = Istek() }).Data.Tables["EMOBBANKASONUC"];
            // Rows from other tests can be in the list too, so only this taxpayer's rows are
            // taken, and exactly one is expected: the waiting one.
            DataRow r = Assert.Single(dt.Rows.Cast<DataRow>(), x => Convert.ToInt64(x["BVKSICILID"]) == sicil.Id);
            Assert.Equal(bekleyen, r["DORLEZAREFERANSNO"]);
            Assert.Equal("HASAN", r["ADI"]);
            // The hour, minute and second are joined without zero padding, so 9, 5 and 30 become
            // 9:5:30.
            Assert.Equal("9:5:30", r["SAAT"]);
        }

        // The bank check posts the reference number to the bank address kept in the parameters and
        // gives back the bank's reply (here a listener on this machine that echoes what it gets).
        [Fact]
        public void EMobBankaOdemeKontrolSV_dogrulamayi_parametredeki_banka_adresine_gonderir()
        {
            // Port 0 lets the operating system pick a free port, which is then released so that
            // HttpListener can take it.
            TcpListener bos = new TcpListener(IPAddress.Loopback, 0);
            bos.Start();
            string adres = "http://127.0.0.1:" + ((IPEndPoint)bos.LocalEndpoint).Port + "/";
            bos.Stop();
            HttpListener banka = new HttpListener();
            banka.Prefixes.Add(adres);
            banka.Start();
            // Answers one request on a background task by echoing the body it received, prefixed
            // with ODENDI.
            Task.Run(() =>
            {
                HttpListenerContext c = banka.GetContext();
                byte[] cevap = Encoding.ASCII.GetBytes("ODENDI " + new StreamReader(c.Request.InputStream).ReadToEnd());
                c.Response.OutputStream.Write(cevap, 0, cevap.Length);
                c.Response.Close();
            });
            EMobParametreType par = new EMobParametreType { ServisKontrol = Istek() };
            par.genelParametre.SetDegisenler(par.genelParametre.PostUrl = adres);
            // Writes the bank address into the parameter row, which the check reads from.
            new EMobParametreSV().Kayit(par);

            EMobBankaOdemeKontrolType sorgu = new EMobBankaOdemeKontrolType { ServisKontrol = Istek() };
            sorgu.BankaCL.ReferansNo = "BK4711";
            // The bank's reply comes back as IslemSonucAciklama.
            string sonuc = new EMobBankaOdemeKontrolSV().BankaDogrulama(sorgu).IslemSonucAciklama;
            banka.Stop();
            // The echoed body shows the form the service posts; the reference number arrives as
            // SorguId.
            Assert.Equal("ODENDI FirmaAdi=VELBEDEX&ProjeAdi=BELSOFT&IslemNo=<ISLEM_NO>&SorguId=BK4711", sonuc);
        }

        // The report lists the restructuring applications of a kind in a date range; a cancelled
        // one leaves the list.
        [Fact]
        public void EMobRaporlarSV_yapilandirma_basvurularini_listeler_ve_iptal_eder()
        {
            BvkSicilCL sicil = BireyKurumWSTests.SicilYaz("ZEHRA");
            // A six-instalment application is saved for the new taxpayer, and its id is kept to
            // match the report row.
            long basvuruId = new EMobYapilandirmaCI().SicilYapilandirmaKayit(new EMobilYapilandirmaGType { SicilKodu = sicil.Kodu, TaksitSayisi = 6, Aciklama = "ALTI TAKSIT" }).BasvuruId;
            EMobRaporlarSV sv = new EMobRaporlarSV();
            // Lists kind-9 applications from today until tomorrow, keeping only this taxpayer's
            // rows.
            Func<DataRow[]> liste = () => sv.YapilandirmaBasvuru(new EMobRaporlarType { ServisKontrol = Istek(), Tur = 9, BaslamaTarih = DateTime.Today, BitisTarih = DateTime.Today.AddDays(1) })
                .Data.Tables["LISTETABLE"].Rows.Cast<DataRow>().Where(x => Convert.ToInt64(x["SICILKODU"]) == sicil.Kodu).ToArray();
            DataRow r = Assert.Single(liste());
            Assert.Equal(basvuruId, Convert.ToInt64(r["ID"]));
            Assert.Equal("ZEHRA", r["ADI"]);
            Assert.Equal(6, Convert.ToInt32(r["TAKSITSAYISI"]));
            Assert.Equal("ALTI TAKSIT", r["ACIKLAMA"]);

            // Each id in IptalListe is cancelled, and the list then leaves out this application.
            sv.YapilandirmaBasvuruIptal(new EMobRaporlarType { ServisKontrol = Istek(), IptalListe = new List<int> { 0, (int)basvuruId } });
            Assert.Empty(liste());
        }

        // The mobile desk's receipts are listed by date, printed as PDF, and mailed to the payer
        // through the mail server that the parameters name (the SMTP stand-in, which keeps what it
        // receives).
        [Fact]
        public void EMobBelgeSV_makbuzu_listeler_pdf_yapar_ve_eposta_ile_gonderir()
        {
            // The SMTP server is started first, because its port goes into the parameter row
            // below.
            Stubs.SmtpSunucu.SmtpSunucu.Baslat();
            EMobParametreType par = new EMobParametreType { ServisKontrol = Istek() };
            par.genelParametre.SetDegisenler(par.genelParametre.KurumAdi = "TEST BELEDIYESI");
            par.genelParametre.SetDegisenler(par.genelParametre.Host = "127.0.0.1");
            par.genelParametre.SetDegisenler(par.genelParametre.Port = Stubs.SmtpSunucu.SmtpSunucu.Port);
            par.genelParametre.SetDegisenler(par.genelParametre.Mail = "ebelediye@belediye.test");
            par.genelParametre.SetDegisenler(par.genelParametre.Sifre = "sifre");
            // SSL is turned off for this mail server.
            par.genelParametre.SetDegisenler(par.genelParametre.MailSSLVarmi = 0);
            new EMobParametreSV().Kayit(par);

            string eposta = "osman" + Rnd.Next(1000, 9999) + "@belediye.test";
            BvkSicilCL sicil = BireyKurumWSTests.SicilYaz("OSMAN", eposta: eposta);
            // A receipt of 40 is saved for the taxpayer, along with that taxpayer's e-mail
            // address.
            Tahsilat.Lib.CLib.TahsilatKayitSonuc makbuz = BireyKurumWSTests.MakbuzYaz(sicil, 40m, out long detayId);
            Assert.True(makbuz.HataKodu == 0, makbuz.HataAciklama);
            EMobBelgeSV sv = new EMobBelgeSV();
            DataTable liste = sv.TahsilatListe(new EMobMakbuzType { ServisKontrol = Istek(), BaslamaTarihi = DateTime.Today, BitisTarihi = DateTime.Today }).Data.Tables["LISTETABLE"];
            // Other tests' receipts may fall on the same day, so the row is picked by this
            // receipt's header id.
            DataRow r = Assert.Single(liste.Rows.Cast<DataRow>(), x => Convert.ToInt64(x["MAKBUZID"]) == makbuz.MakbuzBaslikId);
            Assert.Equal(40m, Convert.ToDecimal(r["MAKBUZTOPLAM"]));
            Assert.Equal(eposta, r["EPOSTA"]);

            // With MesajTip 1, printing also sends the mail checked below.
            EMobMakbuzType pdf = sv.MakbuzDokum(new EMobMakbuzType { ServisKontrol = Istek(), MakbuzId = makbuz.MakbuzBaslikId, MesajTip = 1 });
            Assert.False(pdf.IslemSonuc, pdf.IslemSonucAciklama);
            // The file name combines the current year and the first receipt number; for example,
            // year 2025 with receipt 17 gives Makbuz2025-17.pdf.
            Assert.Equal("Makbuz" + DateTime.Today.Year + "-" + makbuz.IlkMakbuzNo + ".pdf", pdf.DosyaAdi);
            // Latin-1 maps each byte to one character, so the PDF header and its plain text can be
            // searched as a string.
            string metin = Encoding.GetEncoding("ISO-8859-1").GetString(pdf.MakbuzPdf);
            Assert.StartsWith("%PDF", metin);
            Assert.Contains("OSMAN YILMAZ " + sicil.Kodu, metin);

            // The server keeps messages from every test, so this one is found by its recipient.
            Stubs.SmtpSunucu.SmtpMesaj mail = Assert.Single(Stubs.SmtpSunucu.SmtpSunucu.Mesajlar, m => m.Alicilar.Contains(eposta));
            Assert.Equal("ebelediye@belediye.test", mail.Gonderen);
            Assert.Contains("Subject: e-Belediye Tahsilat Makbuzu", mail.Veri);
            Assert.Contains(pdf.DosyaAdi, mail.Veri);
        }

        [Fact]
        public void EMobBelgeSV_bilinmeyen_makbuzu_dokmez()
        {
            // No receipt uses an id in this band, so printing fails with IslemSonuc true, a
            // message and no PDF.
            EMobMakbuzType sonuc = new EMobBelgeSV().MakbuzDokum(new EMobMakbuzType { ServisKontrol = Istek(), MakbuzId = 990000000L + Rnd.Next(1, 9999999) });
            Assert.True(sonuc.IslemSonuc);
            Assert.Equal("Makbuz mevcut Değil", sonuc.IslemSonucAciklama);
            Assert.Null(sonuc.MakbuzPdf);
        }
    }
}
