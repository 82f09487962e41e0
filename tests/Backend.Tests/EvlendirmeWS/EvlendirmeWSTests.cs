/*
 * Tests the marriage-office web services end to end against the database: a class fixture builds
 * the tables once, then each test writes rows through a service's SONKOD and KAYIT operations and
 * reads them back through OKUKEY, OKUID or a listing method. Static helpers give every call a
 * fresh administrator request carrying the licence number from app settings. They also draw names,
 * years and registry codes from GUIDs and one shared Random. Rows stay in the tables between runs,
 * so a test that expects exactly one match always filters on a value it has just made.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;
using BelmeRo.WS.BelmeRoServis;
using BelmeRo.WS.Vt;
using Backend.Tests.BelmeRoWS;
using Backend.Tests.NumaratajWS;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.BireyKurumServis;
using Evlendirme.Lib.CInterface;
using Evlendirme.WS.CLib;
using Evlendirme.WS.CVt;
using Evlendirme.WS.EvlendirmeServis;
using Xunit;

namespace Backend.Tests.EvlendirmeWS
{
    /// <summary>
    /// Creates 002's, 031's, 027's and 006's objects (through 027's fixture; staff rows point at
    /// 006's BVKSICIL), then this part's tables through its own VtOlustur, once for the test class.
    /// </summary>
    public class EvlendirmeVt
    {
        public readonly string Hata;

        /// <summary>
        /// Builds the other parts' objects before this part's tables, since its tables refer to
        /// them; the Hata text VtOlustur returns is kept on the instance.
        /// </summary>
        public EvlendirmeVt()
        {
            new NumaratajVt();
            Hata = new VtOlustur().GetVtOlustur();
        }
    }

    /// <summary>
    /// xUnit builds one EvlendirmeVt before the first test of this class runs and passes that same
    /// instance to every test's constructor.
    /// </summary>
    public class EvlendirmeWSTests : IClassFixture<EvlendirmeVt>
    {
        /// <summary>
        /// Read once when the type loads; a missing key gives null, which is then sent as
        /// KurumLisans on every request.
        /// </summary>
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        /// <summary>
        /// Shared by every helper and test; tests in one class run one after another under xUnit's
        /// defaults, so it is not used from two threads at once.
        /// </summary>
        static readonly Random Rnd = new Random();
        readonly EvlendirmeVt vt;

        public EvlendirmeWSTests(EvlendirmeVt vt)
        {
            this.vt = vt;
        }

        static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        /// <summary>
        /// Prefix plus the first eight hex digits of a new GUID in upper case, e.g. "SALON "
        /// becomes "SALON 3F2A9C1B", so a search by this name matches this run's row alone.
        /// </summary>
        static string Ad(string on)
        {
            return on + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }

        // A year that no earlier run has used: the tables keep their rows between runs.
        static long Yil()
        {
            // Next(1, 6999) yields 1 to 6998, so years run from 3001 to 9998, still below
            // DateTime's limit of 9999 where a test turns the year into a date.
            return 3000 + Rnd.Next(1, 6999);
        }

        static BvkSicilCL SicilYaz()
        {
            BvkSicilType yaz = new BvkSicilType { ServisKontrol = Istek() };
            // Each assignment sits inside SetDegisenler, so the field is set and its new value
            // passed in one statement. Codes fall between 700000001 and 799999998, a range apart
            // from the 600000000 codes the GenThk tests use.
            yaz.Sicil.SetDegisenler(yaz.Sicil.Kodu = 700000000L + Rnd.Next(1, 99999999));
            yaz.Sicil.SetDegisenler(yaz.Sicil.MukelefTipi = 1);
            yaz.Sicil.SetDegisenler(yaz.Sicil.Adi = "NIKAH");
            yaz.Sicil.SetDegisenler(yaz.Sicil.Soyadi = "MEMURU");
            return new BvkSicilSV().Islem("KAYIT", yaz).Sicil;
        }

        static EvlendirmeNikahYeriBean NikahYeriYaz(string ad)
        {
            EvlendirmeNikahYeriType t = new EvlendirmeNikahYeriType { ServisKontrol = Istek() };
            // The code comes from a separate SONKOD call made with its own empty request and is
            // copied in before KAYIT saves the place.
            t.NikahYeriBean.Kodu = new EvlenmeNikahYeri().Islem("SONKOD", new EvlendirmeNikahYeriType { ServisKontrol = Istek() }).NikahYeriBean.Kodu;
            t.NikahYeriBean.Adi = ad;
            return new EvlenmeNikahYeri().Islem("KAYIT", t).NikahYeriBean;
        }

        // A marriage as the office records it, one year before the given day.
        static EvlendirmeBean EvlenmeYaz(long yil, DateTime tarih)
        {
            EvlendirmeType t = new EvlendirmeType { ServisKontrol = Istek(), aramaYil = yil };
            // SONKOD is asked with aramaYil, so the code belongs to that year; two saves in one
            // fresh year get codes n and n+1, as the record test checks.
            long kodu = new Evlendirme.WS.EvlendirmeServis.Evlendirme().Islem("SONKOD", t).evlendirmeBean.Kodu;
            // A new request for KAYIT, so the aramaYil of the SONKOD request is not carried into
            // the save.
            t = new EvlendirmeType { ServisKontrol = Istek() };
            t.evlendirmeBean.SetDegisenler(t.evlendirmeBean.IslemYili = yil);
            t.evlendirmeBean.SetDegisenler(t.evlendirmeBean.Kodu = kodu);
            t.evlendirmeBean.SetDegisenler(t.evlendirmeBean.AdiErkek = "ALI");
            t.evlendirmeBean.SetDegisenler(t.evlendirmeBean.SoyadiErkek = "YILMAZ");
            // The SMS test reads this formatted number back from SmsTable as the plain digits
            // 5321112233.
            t.evlendirmeBean.SetDegisenler(t.evlendirmeBean.CepTelefonuErkek = "(532) 111 22 33");
            t.evlendirmeBean.SetDegisenler(t.evlendirmeBean.AdiKadin = "AYSE");
            t.evlendirmeBean.SetDegisenler(t.evlendirmeBean.SoyadiKadin = "KAYA");
            t.evlendirmeBean.SetDegisenler(t.evlendirmeBean.CepTelefonuKadin = "0533 444 55 66");
            // For tarih 15 June 1500 the marriage is dated 15 June 1499; the SMS test then asks
            // SmsTable about tarih itself and expects this row.
            t.evlendirmeBean.SetDegisenler(t.evlendirmeBean.EvlendirmeTarihi = tarih.AddYears(-1));
            return new Evlendirme.WS.EvlendirmeServis.Evlendirme().Islem("KAYIT", t).evlendirmeBean;
        }

        [Fact]
        public void SrvVeriTabani_tablolari_hatasiz_olusturur()
        {
            // The fixture has already built the tables, so this call runs on an existing schema; a
            // null result counts as no error.
            string hata = new SrvVeriTabani().VtOlustur(new Evlendirme.Lib.CInterface.VtOlusturType { ServisKontrol = Istek() });
            Assert.DoesNotContain("Hata", hata ?? "");
            foreach (string tablo in new[] { "EVLENDIRME", "EVLENDIRMERANDEVU", "EVLENDIRMERANDEVUSAAT", "EVLENDIRMEPERSONEL" })
                Assert.True(new VtIslem().VtTabloVarmi("", tablo), tablo);
        }

        [Fact]
        public void EvlenmeNikahYeri_yeri_kodlar_okur_Listeler_verir()
        {
            string ad = Ad("SALON ");
            EvlendirmeNikahYeriBean yer = NikahYeriYaz(ad);
            EvlendirmeNikahYeriType oku = new EvlendirmeNikahYeriType { ServisKontrol = Istek() };
            oku.NikahYeriBean.Kodu = yer.Kodu;
            Assert.Equal(ad, new EvlenmeNikahYeri().Islem("OKUKEY", oku).NikahYeriBean.Adi);

            // The search gets the name in lower case while it was stored in upper case; Single
            // fails if the search finds none or more than one row.
            DataSet ds = new Listeler().NikahYeriListesi(new ListelerType { aramaTuru = 2, aramaAdi = ad.ToLower() });
            Assert.Equal(yer.Id, Convert.ToInt64(ds.Tables[0].Rows.Cast<DataRow>().Single()["ID"]));
        }

        [Fact]
        public void EvlenmeSaglikOcagi_ocagi_yazar_okur_listeler()
        {
            string ad = Ad("OCAK ");
            EvlendirmeSaglikOcagiType t = new EvlendirmeSaglikOcagiType { ServisKontrol = Istek() };
            t.SaglikOcagiBean.Kodu = new EvlenmeSaglikOcagi().Islem("SONKOD", new EvlendirmeSaglikOcagiType { ServisKontrol = Istek() }).SaglikOcagiBean.Kodu;
            t.SaglikOcagiBean.Adi = ad;
            EvlendirmeSaglikOcagiBean ocak = new EvlenmeSaglikOcagi().Islem("KAYIT", t).SaglikOcagiBean;

            EvlendirmeSaglikOcagiType oku = new EvlendirmeSaglikOcagiType { ServisKontrol = Istek() };
            oku.SaglikOcagiBean.Id = ocak.Id;
            // Read back by Id, whereas the wedding-place test reads by code.
            Assert.Equal(ad, new EvlenmeSaglikOcagi().Islem("OKUID", oku).SaglikOcagiBean.Adi);
            // The grid lists the centres of all runs, so the test only looks for one row with this
            // name; the request carries no ServisKontrol.
            Assert.Contains(new EvlenmeSaglikOcagi().GridListe(new EvlendirmeSaglikOcagiType()).Tables[0].Rows.Cast<DataRow>(), r => r["ADI"].ToString() == ad);
        }

        [Fact]
        public void EvlendirmePersonel_memuru_sicille_yazar_adini_sicilden_listeler()
        {
            BvkSicilCL sicil = SicilYaz();
            EvlendirmePersonelType t = new EvlendirmePersonelType { ServisKontrol = Istek() };
            t.PersonelBean.Kodu = new EvlendirmePersonel().Islem("SONKOD", new EvlendirmePersonelType { ServisKontrol = Istek() }).PersonelBean.Kodu;
            // The staff row points at the registry row just made, not at a name of its own.
            t.PersonelBean.BvkSicilId = sicil.Id;
            t.PersonelBean.Unvani = "MEMUR";
            EvlendirmePersonelBean memur = new EvlendirmePersonel().Islem("KAYIT", t).PersonelBean;

            EvlendirmePersonelType oku = new EvlendirmePersonelType { ServisKontrol = Istek() };
            oku.PersonelBean.Kodu = memur.Kodu;
            EvlendirmePersonelBean okunan = new EvlendirmePersonel().Islem("OKUKEY", oku).PersonelBean;
            // OKUKEY fills SicilBilgisi from the registry, so the code read back is the registry's
            // code.
            Assert.Equal(sicil.Kodu, okunan.SicilBilgisi.Kodu);

            DataSet ds = new EvlendirmePersonel().GridListe(new EvlendirmePersonelType { ServisKontrol = Istek() });
            // ADI in the grid is the registry name and surname joined by a space: "NIKAH" and
            // "MEMURU" from SicilYaz give "NIKAH MEMURU".
            Assert.Equal("NIKAH MEMURU", ds.Tables[0].Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["ID"]) == memur.Id)["ADI"].ToString());
        }

        [Fact]
        public void EvlendirmeParametre_kurum_bilgisini_yazar_okur()
        {
            EvlendirmeParametreType t = new EvlendirmeParametreType { ServisKontrol = Istek() };
            string kurum = Ad("BELEDIYE ");
            t.parametreBean.Kurumadi = kurum;
            long id = new EvlendirmeParametre().Islem("KAYIT", t).parametreBean.Id;
            // The read request carries no ServisKontrol, only the Id.
            EvlendirmeParametreType oku = new EvlendirmeParametreType();
            oku.parametreBean.Id = id;
            Assert.Equal(kurum, new EvlendirmeParametre().Islem("OKUID", oku).parametreBean.Kurumadi);
        }

        // An hour setting is found by the hour of a date.
        [Fact]
        public void RandevuSaatAyarCI_saat_ayarini_tarihin_saatiyle_bulur()
        {
            // Today plus a random hour 0 to 23 and minute 0 to 59, e.g. 14:07; the setting is
            // stored as the text "14:07", and OkuKey must find it from the DateTime alone.
            DateTime tarih = DateTime.Today.AddHours(Rnd.Next(0, 24)).AddMinutes(Rnd.Next(0, 60));
            EvlendirmeRandevuSaatAyarType ayar = new EvlendirmeRandevuSaatAyarType { ServisKontrol = Istek() };
            ayar.EvlendirmeRandevuSaatAyarBean.Saat = tarih.ToString("HH:mm");
            new EvlendirmeRandevuSaatAyar().Islem("KAYIT", ayar);
            EvlendirmeRandevuSaatAyarBean oku = new Evlendirme.WS.CIslem.EvlendirmeRandevuSaatAyarCI().OkuKey(tarih);
            Assert.True(oku.KayitVarmi);
            Assert.Equal(tarih.ToString("HH:mm"), oku.Saat);
        }

        [Fact]
        public void Randevu_takvimi_saat_tatil_ay_ve_saat_kayitlari()
        {
            EvlendirmeNikahYeriBean yer = NikahYeriYaz(Ad("BAHCE "));
            Assert.True(yer.Id > 0, yer.Id.ToString());
            long yil = Yil();

            // Each side is 10 to 98, e.g. "73:41"; the list is matched on this exact text.
            string saat = Rnd.Next(10, 99) + ":" + Rnd.Next(10, 99);
            EvlendirmeRandevuSaatAyarType ayar = new EvlendirmeRandevuSaatAyarType { ServisKontrol = Istek() };
            ayar.EvlendirmeRandevuSaatAyarBean.Saat = saat;
            new EvlendirmeRandevuSaatAyar().Islem("KAYIT", ayar);
            Assert.Contains(new EvlendirmeRandevuSaatAyar().SaatAyarListe(new EvlendirmeRandevuSaatAyarType()).Tables[0].Rows.Cast<DataRow>(), r => r["SAAT"].ToString() == saat);

            // 23 April of the fresh year; holidays are read back by date alone, so the new year
            // keeps other runs' holidays from matching.
            DateTime tatil = new DateTime((int)yil, 4, 23);
            EvlendirmeRandevuTatilGunleriType t = new EvlendirmeRandevuTatilGunleriType { ServisKontrol = Istek() };
            t.EvlendirmeRandevuTatilGunleriBean.Adi = "BAYRAM";
            t.EvlendirmeRandevuTatilGunleriBean.Tarih = tatil;
            new EvlendirmeRandevuTatilGunleri().Islem("KAYIT", t);
            EvlendirmeRandevuTatilGunleriType tOku = new EvlendirmeRandevuTatilGunleriType { ServisKontrol = Istek() };
            tOku.EvlendirmeRandevuTatilGunleriBean.Tarih = tatil;
            Assert.Equal("BAYRAM", new EvlendirmeRandevuTatilGunleri().Islem("OKUKEY", tOku).EvlendirmeRandevuTatilGunleriBean.Adi);

            EvlendirmeRandevuYilAyOlusturType ay = new EvlendirmeRandevuYilAyOlusturType { ServisKontrol = Istek() };
            ay.EvlendirmeRandevuYilAyOlusturBean.Yil = yil;
            ay.EvlendirmeRandevuYilAyOlusturBean.Ay = 5;
            ay.EvlendirmeRandevuYilAyOlusturBean.EvlenmeNikahYeriId = yer.Id;
            // The month row's Id is what the hour row below links to.
            long ayId = new EvlendirmeRandevuYilAyOlustur().Islem("KAYIT", ay).EvlendirmeRandevuYilAyOlusturBean.Id;
            DataTable aylar = new EvlendirmeRandevuYilAyOlustur().YilAyListe(new EvlendirmeRandevuYilAyOlusturType { ServisKontrol = Istek(), aramaYil = yil, aramaNikahYerID = yer.Id });
            // Filtered by the fresh year and the new place, so exactly one month row exists.
            Assert.Equal(5, Convert.ToInt64(aylar.Rows.Cast<DataRow>().Single()["AY"]));

            EvlendirmeRandevuSaatType s = new EvlendirmeRandevuSaatType { ServisKontrol = Istek() };
            s.EvlendirmeRandevuSaatBean.Yil = yil;
            s.EvlendirmeRandevuSaatBean.Ay = 5;
            // 6 May falls inside month 5, the month row created above.
            s.EvlendirmeRandevuSaatBean.Tarih = new DateTime((int)yil, 5, 6);
            s.EvlendirmeRandevuSaatBean.Saat = "14:30";
            s.EvlendirmeRandevuSaatBean.EvlenmeNikahYeriId = yer.Id;
            s.EvlendirmeRandevuSaatBean.EvlendirmeRandevuYilAyOlusturId = ayId;
            long saatId = new EvlendirmeRandevuSaat().Islem("KAYIT", s).EvlendirmeRandevuSaatBean.Id;
            DataSet saatler = new EvlendirmeRandevuSaat().SaatListe(new EvlendirmeRandevuSaatType { aramaYil = yil, aramaAy = 5, aramaNikahYeri = yer.Id });
            DataRow satir = saatler.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(saatId, Convert.ToInt64(satir["ID"]));
            // The list gives the hour part of the stored "14:30" as SAATBAS, here "14".
            Assert.Equal("14", satir["SAATBAS"].ToString());
        }

        [Fact]
        public void Evlendirme_kaydi_kodlar_okur_Rapor_yila_gore_sayar()
        {
            long yil = Yil();
            EvlendirmeBean e1 = EvlenmeYaz(yil, DateTime.Today);
            EvlendirmeBean e2 = EvlenmeYaz(yil, DateTime.Today);
            Assert.Equal(e1.Kodu + 1, e2.Kodu);

            EvlendirmeType oku = new EvlendirmeType { ServisKontrol = Istek(), aramaYil = yil };
            oku.evlendirmeBean.Kodu = e2.Kodu;
            // Read by year and code together, the pair SONKOD numbered within.
            Assert.Equal("AYSE", new Evlendirme.WS.EvlendirmeServis.Evlendirme().Islem("OKUKEY", oku).evlendirmeBean.AdiKadin);

            EvlendirmeRaporType rapor = new EvlendirmeRaporType();
            rapor.raporDegisken.Yil = yil;
            DataTable analiz = new EvlendirmeRapor().Islem("YILANALIZ", rapor).Tables[0];
            // YILANALIZ gives one row for the fresh year, and SAYI counts both records written
            // above.
            Assert.Equal(2, Convert.ToInt64(analiz.Rows.Cast<DataRow>().Single()["SAYI"]));
        }

        [Fact]
        public void Evlendirme_iptal_kaydi_siler_ve_sonucu_dondurur()
        {
            EvlendirmeBean kayit = EvlenmeYaz(Yil(), DateTime.Today);
            EvlendirmeType sil = new EvlendirmeType { ServisKontrol = Istek() };
            sil.evlendirmeBean.Id = kayit.Id;
            // IPTAL reports IptalEdildimi; OKUID finding no row afterwards shows the record is
            // removed, not only flagged.
            Assert.True(new Evlendirme.WS.EvlendirmeServis.Evlendirme().Islem("IPTAL", sil).evlendirmeBean.IptalEdildimi);
            EvlendirmeType oku = new EvlendirmeType { ServisKontrol = Istek() };
            oku.evlendirmeBean.Id = kayit.Id;
            Assert.False(new Evlendirme.WS.EvlendirmeServis.Evlendirme().Islem("OKUID", oku).evlendirmeBean.KayitVarmi);
        }

        [Fact]
        public void Listeler_il_ilce_ulke_listesini_ada_gore_arar()
        {
            // A six-digit code that also goes into the name "IL 123456", so a name search returns
            // this province alone.
            long kod = Rnd.Next(100000, 999999);
            Numarataj.Lib.CInterface.NumIlType yaz = new Numarataj.Lib.CInterface.NumIlType { ServisKontrol = Istek() };
            // KpsKodu is set without SetDegisenler, yet the list below still returns it as
            // KPSKODU.
            yaz.İlBilgi.KpsKodu = kod;
            yaz.İlBilgi.SetDegisenler(yaz.İlBilgi.Adi = "IL " + kod);
            Assert.True(new Numarataj.WS.NumaratajServis.NumIlSV().Islem("KAYIT", yaz).İlBilgi.KayitEdildimi);

            DataTable dt = new Listeler().ILIlceUlkeListe(new ListelerType { aramaTuru = 2, aramaAdi = "IL " + kod }).Tables[0];
            // Assert.Single fails unless exactly one row matches and returns that row for the code
            // check.
            Assert.Equal(kod, Convert.ToInt64(Assert.Single(dt.Rows.Cast<DataRow>())["KPSKODU"]));
        }

        [Fact]
        public void Randevu_basvuruyu_yil_ve_kodla_yazar_okur()
        {
            long yil = Yil();
            RandevuType t = new RandevuType { ServisKontrol = Istek(), aramaYil = yil };
            // Same SONKOD-then-KAYIT order as EvlenmeYaz, on a new request for the save.
            long kodu = new Randevu().Islem("SONKOD", t).randevuBean.Kodu;
            t = new RandevuType { ServisKontrol = Istek() };
            t.randevuBean.SetDegisenler(t.randevuBean.IslemYili = yil);
            t.randevuBean.SetDegisenler(t.randevuBean.Kodu = kodu);
            t.randevuBean.SetDegisenler(t.randevuBean.AdiErkek = "MEHMET");
            t.randevuBean.SetDegisenler(t.randevuBean.AdiKadin = "FATMA");
            Assert.True(new Randevu().Islem("KAYIT", t).randevuBean.Id > 0);

            RandevuType oku = new RandevuType { ServisKontrol = Istek(), aramaYil = yil };
            oku.randevuBean.Kodu = kodu;
            Assert.Equal("FATMA", new Randevu().Islem("OKUKEY", oku).randevuBean.AdiKadin);
        }

        [Fact]
        public void SmsGonderimSV_yil_donumunu_bulur_ciftlere_sms_gonderir()
        {
            // The stub SMS server is started on a thread of its own before anything sends; its
            // Mesajlar collection is what the last asserts search.
            BelmeRoVt.AyriThreaddeAc(Stubs.SmsGateway.SmsSunucu.Baslat);
            // The anniversary messages are recorded under registry id 1, the first registry row.
            SicilYaz();
            SmsParametreType par = new SmsParametreType { ServisKontrol = Istek() };
            // The stored parameter row 1 is read, made active, given credentials and a sender
            // name, and saved through KayitYaz before SmsGonder needs it.
            par.SmsParametre = new BelmeRo.WS.CIslem.SmsParametreCI().OkuId(1);
            par.SmsParametre.SetDegisenler(par.SmsParametre.AktifMi = 1);
            par.SmsParametre.SetDegisenler(par.SmsParametre.KullaniciKodu = "KURUM");
            par.SmsParametre.SetDegisenler(par.SmsParametre.Sifre = "SIFRE");
            par.SmsParametre.SetDegisenler(par.SmsParametre.Orjinator = "BELEDIYE");
            new SrvSmsParametreSV().KayitYaz(par);

            // 15 June of a year from 1001 to 1900; EvlenmeYaz dates the marriage one year earlier,
            // while the record's own year still comes from Yil().
            DateTime gun = new DateTime(1000 + Rnd.Next(1, 900), 6, 15);
            EvlendirmeBean evlilik = EvlenmeYaz(Yil(), gun);
            SmsGonderimType tablo = new SmsGonderimSV().SmsTable(new SmsGonderimType { ServisKontrol = Istek(), pIslemTarihi = gun });
            // Filtered by this record's ID, since rows from earlier runs may share the day and
            // month.
            DataRow satir = tablo.Data.Tables[0].Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["ID"]) == evlilik.Id);
            Assert.Equal(5321112233L, Convert.ToInt64(satir["ECEPTEL"]));

            // The message table is built by hand with the columns SmsGonder reads; columns added
            // by name alone hold strings.
            DataTable mesaj = new DataTable("MESAJTABLE");
            foreach (string kolon in new[] { "ID", "ERKEKAD", "ERKEKCEPTEL", "KADINAD", "KADINCEPTEL" })
                mesaj.Columns.Add(kolon);
            mesaj.Rows.Add(evlilik.Id, "ALI", "5321112233", "AYSE", "5334445566");
            SmsGonderimType gonder = new SmsGonderimType { ServisKontrol = Istek() };
            gonder.Data.Tables.Add(mesaj);
            // Here IslemSonuc true means the send succeeded.
            Assert.True(new SmsGonderimSV().SmsGonder(gonder).IslemSonuc);
            Assert.Contains(Stubs.SmsGateway.SmsSunucu.Mesajlar.Values, m => m.Contains("5334445566") && m.Contains("AYSE"));
            // After sending, the record's MESAJGONDERILDI column reads 1.
            Assert.Equal(1L, Convert.ToInt64(VtIslem.ExecuteReader("SELECT MESAJGONDERILDI FROM EVLENDIRME WHERE ID = " + evlilik.Id).Rows[0][0]));
        }
    }
}
