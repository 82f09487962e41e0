/*
 * Runs the advertisement-tax services against the live database that ReklamVt prepares by first
 * building other parts' objects and then this part's own. Most tests call BeyanYaz to write a
 * fresh taxpayer, region, price group, tax item and address. BeyanYaz then writes a type 9
 * declaration with one sign and its accrual through ReklamBeyanTahakkukSV. The test then checks
 * what a listing, report, copy, cancel or closing service gives for that declaration. BorcluBeyan
 * adds a late-payment rate and an overdue 1000, so the debt and late-charge views have known
 * figures. Kapanis rewrites the part's single general-parameter row and prepares a closing. A save
 * that succeeds is asserted as IslemSonuc false, with the message as failure text.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.CInterface;
using BelmeRo.WS.Vt;
using Backend.Tests.NumaratajWS;
using Backend.Tests.SabitTanitimlarWS;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.BireyKurumServis;
using Numarataj.Lib.CInterface;
using Numarataj.WS.NumaratajServis;
using Reklam.Lib.CInterface;
using Reklam.Lib.CLib;
using Reklam.WS.ReklamServis;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using Xunit;

namespace Backend.Tests.ReklamWS
{
    /// <summary>
    /// Creates the objects of 002, 031, 027, 033, 041 and 006 and then this part's tables, view
    /// and functions through its own SrvVeriTabaniSV, once a test run.
    /// </summary>
    public class ReklamVt
    {
        /// <summary>
        /// The creation's error text, empty on success; SrvVeriTabaniSV_tablolari_hatasiz_olusturur
        /// asserts it.
        /// </summary>
        public string Hata;

        /// <summary>
        /// Lazy caches the returned text, so every construction of the fixture in the process sees
        /// the same result and the objects are created once. A throw would be cached and rethrown
        /// in the same way.
        /// </summary>
        static readonly Lazy<string> Olustur = new Lazy<string>(() =>
        {
            // Goes through NumaratajVt's own static Lazy, so address objects already made for the
            // address tests are not made again.
            new NumaratajVt();
            // The part's view reads 006's V_BVKTAHAKKUKTAHSILATDETAY, which joins 033's receipts
            // and 041's deferrals.
            new Tahsilat.WS.CVt.VtOlustur().GetVtOlustur();
            new Tecil.WS.CVt.VtOlustur().GetVtOlustur();
            new BireyKurum.WS.CVt.VtOlustur().GetVtOlustur();
            // The mobile service checks the calling institution against 016's EMOBKURUM.
            new VtIslem().VtObjeOlustur(new EMobil.WS.CVt.VtEMobKurum().DorlezaVtObje());
            // Istek is static on the test class, so it can build this request before any test
            // instance exists.
            return new Reklam.WS.ReklamServis.SrvVeriTabaniSV().VtOlustur(new Reklam.Lib.CInterface.VtOlusturType { ServisKontrol = ReklamWSTests.Istek() });
        });

        public ReklamVt()
        {
            // Reading Value runs the creation on first use; xUnit builds this fixture once for the
            // class.
            Hata = Olustur.Value;
        }
    }

    public class ReklamWSTests : IClassFixture<ReklamVt>
    {
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        static readonly Random Rnd = new Random();
        /// <summary>
        /// The fixture instance that xUnit injects, shared by every test of the class; only Hata is
        /// read from it.
        /// </summary>
        readonly ReklamVt vt;

        public ReklamWSTests(ReklamVt vt)
        {
            this.vt = vt;
        }

        internal static ServisIstek Istek()
        {
            // Unlike the address tests' request, this one also sets Tarih to today.
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", Tarih = DateTime.Today, SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        static long Kod(int alt = 10000, int ust = 99999)
        {
            // Next excludes its upper bound: 10000 to 99998 by default.
            return Rnd.Next(alt, ust);
        }

        // A field user: a service user written through 002's own save with a first password, and
        // the mobile row that the part reads (the part has no save of its own for it).
        static string MobilKullanici()
        {
            // "MR" plus the first ten hex digits of a new GUID in upper case, twelve characters in
            // all.
            string kod = "MR" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
            BelmeRo.WS.BelmeRoServis.SrvKullaniciSV sv = new BelmeRo.WS.BelmeRoServis.SrvKullaniciSV();
            // Four long columns but no rows, so the user is saved with no permissions.
            DataTable yetki = new DataTable();
            foreach (string kolon in new[] { "TURID", "YETKIID", "YETKI", "YETKI1" })
                yetki.Columns.Add(kolon, typeof(long));
            // Returns the new user's id, which the mobile row below refers to.
            long id = sv.KullaniciYetkiYaz(new KullaniciYetkileriDegisiklikGType { Istek = Istek(), Kullanici = new KullaniciCL { KODU = kod, ADI = "Saha" }, Sql = "", DataYetki = yetki });
            // The password change runs as the new user, from an empty old password to "s1", which
            // the sign-in test sends.
            sv.SifreDegistir(new KullaniciISlemleriType { Istek = new ServisIstek { KullaniciKod = kod }, YeniSifre = "s1", EskiSifre = "" });
            // The ID is one above the table's current maximum, computed in the same statement;
            // DURUM and SICILTANITIMYETKISIVARMI are both written as 1.
            VtIslem.ExecuteNonQuery("INSERT INTO MOBREKKULLANICI (ID, SERVISKULLANICIID, DURUM, SICILTANITIMYETKISIVARMI) SELECT NVL(MAX(ID),0)+1, " + id + ", 1, 1 FROM MOBREKKULLANICI");
            return kod;
        }

        // An advertisement declaration as the declaration screen writes it: its taxpayer, address,
        // region, price group and a tax item of declaration type 9, through their parts' own
        // saves, then the declaration and one sign with one accrual line through this part's.
        internal class Beyan
        {
            public BvkSicilCL Sicil;
            public NumaratajWSTests.Adres Adres;
            public long BolgeId;
            public long FiyatGrubuId;
            public SbtVergiKalemiCL Vergi;
            /// <summary>
            /// The id the declaration save returned; ReklamEkle hangs every further sign on it.
            /// </summary>
            public long BeyanId;
            public BvkBeyanKapsamReklamCL Reklam;
            /// <summary>
            /// The declaration date, which also becomes the sign's start, the accrual year and the
            /// default due date.
            /// </summary>
            public DateTime Tarih;
        }

        internal static SbtVergiKalemiCL ReklamVergiKalemi(int gecikmeTipi = 0)
        {
            // Starts from an item written by the constant-definition tests and saves it again with
            // declaration settings.
            SbtVergiKalemiCL kalem = SabitTanitimlarWSTests.VergiKalemi();
            // yaz holds the same kalem instance, so the SetDegisenler calls below still reach the
            // save.
            SbtVergiKalemiType yaz = new SbtVergiKalemiType { ServisKontrol = Istek(), VergiKalemi = kalem };
            kalem.SetDegisenler(kalem.BeyanAnaGelirmi = 1);
            // A late charge is taken only when a type above 0 is given; BorcluBeyan passes 1.
            kalem.SetDegisenler(kalem.GecikmeAlinirmi = gecikmeTipi > 0 ? 1 : 0);
            kalem.SetDegisenler(kalem.GecikmeTipi = gecikmeTipi);
            kalem = new TntVergiKalemiSV().Islem("KAYIT", yaz).VergiKalemi;
            SbtBeyanTipiVergiKalemiType bagla = new SbtBeyanTipiVergiKalemiType { ServisKontrol = Istek() };
            // Links the item to declaration type 9, the type every declaration in these tests
            // uses.
            bagla.Liste.Add(new SbtBeyanTipiVergiKalemiCL { BeyanTipi = 9, SbtVergiKalemiId = kalem.Id });
            new TntBeyanTipiVergiKalemiSV().Kayit(bagla);
            return kalem;
        }

        // The address number that 027's save gives the unit.
        static long AdresNo(Beyan b)
        {
            // Reads the unit back by Id, because the unit save gives it an address number that
            // AdresYaz does not keep.
            return new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(b.Adres.Bolum.Id).AdresNo;
        }

        internal static Beyan BeyanYaz(decimal ebat1 = 3m, decimal ebat2 = 2m, decimal tutar = 120m, int kabulGun = 0, DateTime? tarih = null, DateTime? vade = null, int gecikmeTipi = 0)
        {
            // The address chain and the tax item come first; Tarih defaults to today.
            Beyan b = new Beyan { Adres = NumaratajWSTests.AdresYaz(), Vergi = ReklamVergiKalemi(gecikmeTipi), Tarih = tarih ?? DateTime.Today };
            BvkSicilType sicil = new BvkSicilType { ServisKontrol = Istek() };
            // Registry codes run from 600000001 to 699999998.
            sicil.Sicil.SetDegisenler(sicil.Sicil.Kodu = 600000000L + Rnd.Next(1, 99999999));
            sicil.Sicil.SetDegisenler(sicil.Sicil.MukelefTipi = 1);
            sicil.Sicil.SetDegisenler(sicil.Sicil.Adi = "REKLAMCI");
            // The surname is "S" plus the code, so the list's ADSOYAD becomes "REKLAMCI S"
            // followed by the code.
            sicil.Sicil.SetDegisenler(sicil.Sicil.Soyadi = "S" + sicil.Sicil.Kodu);
            b.Sicil = new BvkSicilSV().Islem("KAYIT", sicil).Sicil;
            SbtBolgeType bolge = new SbtBolgeType { ServisKontrol = Istek() };
            bolge.Bolge.Kodu = Kod();
            bolge.Bolge.SetDegisenler(bolge.Bolge.Adi = "BOLGE " + bolge.Bolge.Kodu);
            // Each call makes its own region, so any query filtered by region sees only this
            // declaration.
            b.BolgeId = new TntBolgeSV().Islem("KAYIT", bolge).Bolge.Id;
            SbtFiyatGrubuType grup = new SbtFiyatGrubuType { ServisKontrol = Istek() };
            grup.FiyatGrubu.BolgeId = b.BolgeId;
            grup.FiyatGrubu.Kodu = 1;
            grup.FiyatGrubu.SetDegisenler(grup.FiyatGrubu.Adi = "GRUP 1");
            // Price group code 1, named "GRUP 1", in that region; the code-analysis report shows
            // that name.
            b.FiyatGrubuId = new TntFiyatGrubuSV().Islem("KAYIT", grup).FiyatGrubu.Id;

            ReklamBeyanTahakkukSV sv = new ReklamBeyanTahakkukSV();
            // The region goes both on the request and on the declaration itself.
            ReklamBeyanTahakkukType beyan = new ReklamBeyanTahakkukType { ServisKontrol = Istek(), BolgeId = b.BolgeId };
            beyan.Beyan.SetDegisenler(beyan.Beyan.BolgeId = b.BolgeId);
            beyan.Beyan.SetDegisenler(beyan.Beyan.SicilId = b.Sicil.Id);
            beyan.Beyan.SetDegisenler(beyan.Beyan.BagimsizBolumId = b.Adres.Bolum.Id);
            beyan.Beyan.SetDegisenler(beyan.Beyan.BeyanTipi = 9);
            beyan.Beyan.SetDegisenler(beyan.Beyan.BeyanSekli = 1);
            beyan.Beyan.SetDegisenler(beyan.Beyan.BeyanTarihi = b.Tarih);
            // kabulGun shifts the acceptance date; -1 makes it yesterday for the cancel test.
            beyan.Beyan.SetDegisenler(beyan.Beyan.KabulTarihi = b.Tarih.AddDays(kabulGun));
            // The record number is the registry code; reads and copies are checked to bring it
            // back.
            beyan.Reklam.SetDegisenler(beyan.Reklam.TutanakNo = b.Sicil.Kodu);
            beyan = sv.ReklamBeyanKayit(beyan);
            // IslemSonuc false is success; otherwise the test stops with the service's message.
            Assert.False(beyan.IslemSonuc, beyan.IslemSonucAciklama);
            b.BeyanId = beyan.Beyan.Id;
            // The first sign also comes from ReklamEkle, so it is numbered by the same rule and
            // gets sequence 1.
            b.Reklam = ReklamEkle(b, ebat1, ebat2, tutar, vade);
            return b;
        }

        // A further sign on the declaration with one accrual line (two with `ikinciTutar`, of the
        // same item and year), through the part's sign save.
        internal static BvkBeyanKapsamReklamCL ReklamEkle(Beyan b, decimal ebat1 = 3m, decimal ebat2 = 2m, decimal tutar = 120m, DateTime? vade = null, decimal ikinciTutar = 0m)
        {
            ReklamBeyanTahakkukSV sv = new ReklamBeyanTahakkukSV();
            // TahakkukDetayKayitEdilsinmi true makes the accrual lines below be saved with the
            // sign.
            ReklamBeyanTahakkukType reklam = new ReklamBeyanTahakkukType { ServisKontrol = Istek(), BolgeId = b.BolgeId, ModulKodu = 9, TahakkukTarihi = b.Tarih, TahakkukDetayKayitEdilsinmi = true };
            BvkBeyanKapsamReklamCL r = reklam.KapsamReklam;
            r.SetDegisenler(r.BeyanId = b.BeyanId);
            // Asks for the declaration's last sign sequence and adds one. A declaration with no
            // sign gives 0, since the first sign comes out as 1.
            r.SetDegisenler(r.ReklamSira = (int)sv.ReklamSonSira(new ReklamBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = b.BeyanId, BolgeId = b.BolgeId }).SonReklamSira + 1);
            r.SetDegisenler(r.FiyatGrubuId = b.FiyatGrubuId);
            r.SetDegisenler(r.VergiKalemiId = b.Vergi.Id);
            r.SetDegisenler(r.Aciklama = "TABELA " + b.Sicil.Kodu);
            r.SetDegisenler(r.Ebat1 = ebat1);
            r.SetDegisenler(r.Ebat2 = ebat2);
            r.SetDegisenler(r.Yon = 1);
            r.SetDegisenler(r.Adet = 1);
            // All three areas are the product, e.g. 3 x 2 = 6.
            r.SetDegisenler(r.HesaplananAlan = ebat1 * ebat2);
            r.SetDegisenler(r.ReklamAlani = ebat1 * ebat2);
            // The exempt 1 shows up in the log as a net area of 6 - 1 = 5.
            r.SetDegisenler(r.MuafAlan = 1m);
            r.SetDegisenler(r.ToplamAlan = ebat1 * ebat2);
            r.SetDegisenler(r.BeyanTarihi = b.Tarih);
            r.SetDegisenler(r.BaslamaTarihi = b.Tarih);
            // One line for the date's year, period 1, instalment 1, due on vade or else the date.
            // Its base is the area and its amount is tutar.
            reklam.TahakkukDetayList.Add(new BvkTahakkukDetayCL { VergiKalemiId = b.Vergi.Id, Yili = b.Tarih.Year, Donem = 1, TaksitNo = 1, VadeTarihi = vade ?? b.Tarih, Matrah = ebat1 * ebat2, Tutar = tutar, Toplam = tutar });
            // A second line differs only in instalment 2 and its amount; ReklamYilTahakkukVarmi's
            // test cancels one of the two.
            if (ikinciTutar > 0)
                reklam.TahakkukDetayList.Add(new BvkTahakkukDetayCL { VergiKalemiId = b.Vergi.Id, Yili = b.Tarih.Year, Donem = 1, TaksitNo = 2, VadeTarihi = vade ?? b.Tarih, Matrah = ebat1 * ebat2, Tutar = ikinciTutar, Toplam = ikinciTutar });
            // The returned sign carries the Id and sequence that tests compare with report rows.
            reklam = sv.KapsamReklamKayit(reklam);
            Assert.False(reklam.IslemSonuc, reklam.IslemSonucAciklama);
            return reklam.KapsamReklam;
        }

        // 1000 owed on a sign of late-payment type 1 at 2.5 % a month (031's rates), due on the
        // 1st three months before this month; the sign starts on `baslama` (default: the due date).
        // A month begun counts, so this month counts too once its 1st has passed: 4 (3 on the
        // 1st) x 25.00 from the due date.
        static Beyan BorcluBeyan(DateTime? baslama = null)
        {
            // Writes collection parameters through the taxpayer tests before the rate.
            BireyKurumWS.BireyKurumWSTests.TahsilatParametresiYaz();
            BireyKurumWS.BireyKurumWSTests.OranYaz(1, 1, (new DateTime(2020, 1, 1), 2.5m));
            // The 1st of this month moved back three months.
            DateTime vade = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-3);
            // With baslama given, the declaration date and so the sign's start differ from the due
            // date; the late charge then counts from the start.
            return BeyanYaz(tutar: 1000m, tarih: baslama ?? vade, vade: vade, gecikmeTipi: 1);
        }

        /// <summary>
        /// 25 is 2.5 % of 1000. The field is evaluated once, when the class loads, from that day's
        /// date.
        /// </summary>
        static readonly decimal Gecikme = 25m * (DateTime.Today.Day > 1 ? 4 : 3);

        // The closing of a declaration as the closing screen sends it, after the part's general
        // parameters (Tahakkukiptalmi 0: a cancel needs no approval).
        static ReklamBeyanKapanisType Kapanis(Beyan b, int tahakkukIptal = 0)
        {
            // Every call rewrites the one general-parameter row, so the approval setting is always
            // the one passed here.
            ReklamGenelParametreType parametre = new ReklamGenelParametreType { ServisKontrol = Istek() };
            parametre.GenelParametre.VergiKalemiIdDamgaVergisi = b.Vergi.Id;
            parametre.GenelParametre.Tahakkukiptalmi = tahakkukIptal;
            new ReklamGenelParametreSV().Islem("KAYIT", parametre);
            // Part type 4, the declaration's type and form, and the ids of its unit, declaration
            // and taxpayer; no debt lines are added, so callers add their own.
            ReklamBeyanKapanisType kapanis = new ReklamBeyanKapanisType { ServisKontrol = Istek(), BolumTipi = 4, BeyanTipi = 9, BeyanSekli = 1, BagimsizBolumId = b.Adres.Bolum.Id, BeyanId = b.BeyanId, SicilId = b.Sicil.Id };
            kapanis.BeyanKapanisBaslik.SetDegisenler(kapanis.BeyanKapanisBaslik.BeyanId = b.BeyanId);
            kapanis.BeyanKapanisBaslik.SetDegisenler(kapanis.BeyanKapanisBaslik.SicilId = b.Sicil.Id);
            // The closing is dated today.
            kapanis.BeyanKapanisBaslik.SetDegisenler(kapanis.BeyanKapanisBaslik.KapanisTarihi = DateTime.Today);
            kapanis.BeyanKapanisBaslik.SetDegisenler(kapanis.BeyanKapanisBaslik.KapanisNedeni = "KALDIRILDI");
            return kapanis;
        }

        [Fact]
        public void ReklamBeyanTahakkukSV_beyani_reklamini_ve_tahakkukunu_kaydeder_okur()
        {
            Beyan b = BeyanYaz();
            // The first sign of a declaration gets sequence 1.
            Assert.Equal(1, b.Reklam.ReklamSira);
            // Reads the declaration by its Id with its taxpayer, unit, detail and sign grid.
            ReklamBeyanTahakkukType oku = new ReklamBeyanTahakkukSV().ReklamBeyanOku("ID", new ReklamBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = b.BeyanId });
            Assert.Equal(b.Sicil.Kodu, oku.Sicil.Kodu);
            Assert.Equal(b.Adres.Bolum.Id, oku.BagimsizBolum.Id);
            Assert.Equal(b.Sicil.Kodu, oku.Reklam.TutanakNo);
            // The taxpayer is new and has one declaration, so both the last sequence and the
            // active count are 1.
            Assert.Equal(1, oku.SonBeyanSira);
            Assert.Equal(1, oku.SicilAktifBeyanSayisi);
            DataRow satir = Assert.Single(oku.GridListe.Tables["REKLAMSIRA"].Rows.Cast<DataRow>());
            // 6 is 3 x 2 and 120 is the default amount.
            Assert.Equal(6m, Convert.ToDecimal(satir["TOPLAMALAN"]));
            Assert.Equal(120m, Convert.ToDecimal(satir["TAHAKKUKTOPLAM"]));
            Assert.Equal(b.Vergi.Adi, satir["VERGIADI"]);
        }

        [Fact]
        public void ReklamListeBeyanSV_sicilin_reklamlarini_durumuyla_listeler()
        {
            Beyan b = BeyanYaz();
            // Filtered by a new code and a new region, so exactly one row.
            DataTable liste = new ReklamListeBeyanSV().Liste(new Reklam.Lib.CInterface.BeyanListesiType { ServisKontrol = Istek(), SicilKodu = b.Sicil.Kodu, BolgeId = b.BolgeId }).Data.Tables["LISTE"];
            DataRow satir = Assert.Single(liste.Rows.Cast<DataRow>());
            Assert.Equal(b.BeyanId, Convert.ToInt64(satir["BVKBEYANID"]));
            // The first name and the surname joined by a space.
            Assert.Equal("REKLAMCI " + b.Sicil.Soyadi, satir["ADSOYAD"]);
            Assert.Equal(6m, Convert.ToDecimal(satir["TOPLAMALAN"]));
            // "Aktif" while the declaration is not closed; after a closing the same list says
            // "Pasif".
            Assert.Equal("Aktif", satir["DURUM"]);
        }

        [Fact]
        public void ReklamLogSV_beyanin_ve_reklamlarinin_kaydedenlerini_verir()
        {
            Beyan b = BeyanYaz();
            ReklamLogType log = new ReklamLogSV().ReklamBilgileriDoldur(new ReklamLogType { ServisKontrol = Istek(), BeyanId = b.BeyanId });
            DataRow ust = Assert.Single(log.Data.Tables["USTBILGILER"].Rows.Cast<DataRow>());
            Assert.Equal(b.Sicil.Kodu, Convert.ToInt64(ust["KODU"]));
            // Quoted slashes are literal in .NET format strings, so the expected text is
            // day/month/year with slashes whatever the culture's separator.
            Assert.Equal(b.Tarih.ToString("dd'/'MM'/'yyyy"), ust["BEYANTARIHI"]);
            DataRow reklam = Assert.Single(log.Data.Tables["GRIDBILGILERI"].Rows.Cast<DataRow>());
            // Net area is the total less the exempt area: 6 - 1.
            Assert.Equal(5m, Convert.ToDecimal(reklam["NETALAN"]));
            Assert.Equal(b.Vergi.Adi, reklam["ADI"]);
        }

        [Fact]
        public void ReklamVergiKalemiListeSV_reklam_beyanina_bagli_kalemi_adindan_bulur()
        {
            SbtVergiKalemiCL kalem = ReklamVergiKalemi();
            // The search by item name returns exactly the item just written.
            DataTable liste = new ReklamVergiKalemiListeSV().Liste(new ReklamVergiKalemiListeType { ServisKontrol = Istek(), aramaAdi = kalem.Adi }).GridListe.Tables["REKLAMLISTE"];
            Assert.Equal(kalem.Id, Convert.ToInt64(Assert.Single(liste.Rows.Cast<DataRow>())["ID"]));
        }

        [Fact]
        public void ReklamBeyanDokumuSV_sicilin_beyanlarini_ve_dokumunu_verir()
        {
            Beyan b = BeyanYaz();
            ReklamBeyanDokumuSV sv = new ReklamBeyanDokumuSV();
            // Declarations per taxpayer and year; this taxpayer has one, with one sign of 120.
            DataRow beyan = Assert.Single(sv.ReklamSicilBeyanOku(new ReklamBeyanDokumuType { ServisKontrol = Istek(), SicilId = b.Sicil.Id, Yili = b.Tarih.Year }).Data.Tables["REKLAMBEYANDOKUM"].Rows.Cast<DataRow>());
            Assert.Equal(b.BeyanId, Convert.ToInt64(beyan["BVKBEYANID"]));
            Assert.Equal(1, Convert.ToInt32(beyan["ADET"]));
            Assert.Equal(120m, Convert.ToDecimal(beyan["TOPLAM"]));
            // Assert.Equal(1, object) compares an Int32 with the boxed value, so AKTIF must come
            // back as an Int32 1, not as a long or decimal. VERGI below must likewise be a
            // decimal.
            Assert.Equal(1, beyan["AKTIF"]);

            // The collection initializer adds both ids to Beyanlar; -1 matches no declaration, so
            // header and detail stay one row each.
            ReklamBeyanDokumuType dokum = sv.ReklamSicilBeyanDokumu(new ReklamBeyanDokumuType { ServisKontrol = Istek(), SicilKodu = b.Sicil.Kodu, Yili = b.Tarih.Year, Beyanlar = { b.BeyanId, -1 } });
            DataRow baslik = Assert.Single(dokum.Data.Tables["BEYANBASLIK"].Rows.Cast<DataRow>());
            Assert.Equal(AdresNo(b), Convert.ToInt64(baslik["BEYANADRESNO"]));
            Assert.Equal(b.Adres.Il.Adi, baslik["ILADI"]);
            DataRow detay = Assert.Single(dokum.Data.Tables["BEYANDETAY"].Rows.Cast<DataRow>());
            // Width x height x direction: 3, 2 and Yon 1.
            Assert.Equal("3x2x1", detay["EBATYON"]);
            Assert.Equal(120m, detay["VERGI"]);
        }

        [Fact]
        public void ReklamBeyanKopyalamaSV_beyani_reklamlariyla_baska_adrese_kopyalar()
        {
            Beyan b = BeyanYaz();
            ReklamBeyanKopyalamaSV sv = new ReklamBeyanKopyalamaSV();
            // BeyanOku loads the source's taxpayer, detail and signs into the object that is sent
            // back for the copy.
            ReklamBeyannKopyalamaType kopya = sv.BeyanOku(new ReklamBeyannKopyalamaType { ServisKontrol = Istek(), BeyanId = b.BeyanId });
            Assert.Equal(b.Sicil.Kodu, kopya.Sicil.Kodu);
            // The screen sends a new declaration for the new address with the read detail and signs.
            kopya.ServisKontrol = Istek();
            // A new declaration object replaces the read one, so the save writes a new row.
            kopya.Beyan = new BvkBeyanCL();
            kopya.Beyan.SetDegisenler(kopya.Beyan.BolgeId = b.BolgeId);
            kopya.Beyan.SetDegisenler(kopya.Beyan.SicilId = b.Sicil.Id);
            // The target unit comes from a new address chain.
            kopya.Beyan.SetDegisenler(kopya.Beyan.BagimsizBolumId = NumaratajWSTests.AdresYaz().Bolum.Id);
            kopya.Beyan.SetDegisenler(kopya.Beyan.BeyanTipi = 9);
            kopya.Beyan.SetDegisenler(kopya.Beyan.BeyanSekli = 1);
            kopya.Beyan.SetDegisenler(kopya.Beyan.BeyanTarihi = b.Tarih);
            kopya.Beyan.SetDegisenler(kopya.Beyan.KabulTarihi = b.Tarih);
            // The start and posting dates given for the copied signs; the posting date comes back
            // on the copy's sign.
            kopya.BaşlamaTarihi = b.Tarih;
            kopya.AsilisTarihi = b.Tarih;
            ReklamBeyannKopyalamaType sonuc = sv.Kayit(kopya);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // The copy got its own Id, not the source's.
            Assert.NotEqual(b.BeyanId, sonuc.Beyan.Id);

            ReklamBeyannKopyalamaType yeni = sv.BeyanOku(new ReklamBeyannKopyalamaType { ServisKontrol = Istek(), BeyanId = sonuc.Beyan.Id });
            Assert.Equal(b.Sicil.Id, yeni.Beyan.SicilId);
            // The detail's record number is carried over from the source.
            Assert.Equal(b.Sicil.Kodu, yeni.BvkBeyanDetayReklamCL.TutanakNo);
            BvkBeyanKapsamReklamCL reklam = Assert.Single(yeni.BvkBeyanKapsamReklamCLList);
            Assert.Equal("TABELA " + b.Sicil.Kodu, reklam.Aciklama);
            Assert.Equal(b.Tarih, reklam.AsilisTarihi);
        }

        [Fact]
        public void WebReklamSV_sicili_reklam_beyani_sayisiyla_bulur()
        {
            Beyan b = BeyanYaz();
            // Searches by registry number alone.
            DataTable liste = new WebReklamSV().SicilListesi(new SicilAramaType { ServisKontrol = Istek(), SicilNo = b.Sicil.Kodu }).Data.Tables["SICILLISTESI"];
            DataRow satir = Assert.Single(liste.Rows.Cast<DataRow>());
            Assert.Equal(b.Sicil.Id, Convert.ToInt64(satir["ID"]));
            // Counts the taxpayer's sign declarations: the one BeyanYaz wrote.
            Assert.Equal(1, Convert.ToInt32(satir["REKLAMBEYANADET"]));
        }

        [Fact]
        public void ReklamRapGenelAnalizSV_bolgenin_mukellef_beyan_ve_tahakkuk_toplamlarini_verir()
        {
            Beyan b = BeyanYaz();
            // Both region bounds are the new region, the date window runs from a day before to a
            // day after, and the district list is the one district's id as text.
            RapGenelAnalizSorguKriteri rapor = new ReklamRapGenelAnalizSV().RaporTablo(new RapGenelAnalizSorguKriteri { Istek = Istek(), BslBolgeId = b.BolgeId, BtsBolgeId = b.BolgeId, BslIslemTarihi = b.Tarih.AddDays(-1), BtsIslemTarihi = b.Tarih.AddDays(1), NumIlceIdler = b.Adres.Ilce.Id.ToString() });
            // One taxpayer with one new, active declaration and 120 accrued.
            Assert.Equal(1, rapor.MukellefSayisi);
            Assert.Equal(1, rapor.AktifBeyanSayisi);
            Assert.Equal(0, rapor.PasifBeyanSayisi);
            Assert.Equal(1, rapor.ToplamBeyanSayisi);
            Assert.Equal(1, rapor.YeniBeyanSayisi);
            Assert.Equal(120m, rapor.ToplamTahakkukTutari);
            DataRow satir = Assert.Single(rapor.Data.Tables["DETAYTABLO"].Rows.Cast<DataRow>());
            Assert.Equal(b.Vergi.Adi, satir["VERGIADI"]);
            Assert.Equal(6m, Convert.ToDecimal(satir["TOPLAMALAN"]));
            // Nothing is collected, so the balance equals the accrual.
            Assert.Equal(120m, Convert.ToDecimal(satir["BAKIYE"]));
        }

        [Fact]
        public void ReklamRapReklamKodunaGoreAnalizSV_sicilin_reklam_kalemine_gore_tahakkukunu_toplar()
        {
            Beyan b = BeyanYaz(tutar: 75m);
            // The registry range runs from this taxpayer to this taxpayer, with the accrual,
            // collection and balance columns asked for.
            DataTable rapor = new ReklamRapReklamKodunaGoreAnalizSV().RaporOlustur(new RapReklamKodunaGoreAnalizSorguKriteri { Istek = Istek(), ThkThsBakOlsunMu = true, BslSicilKodu = b.Sicil.Kodu, BtsSicilKodu = b.Sicil.Kodu, BslIslemTarihi = b.Tarih.AddDays(-1), BtsIslemTarihi = b.Tarih.AddDays(1) });
            DataRow satir = Assert.Single(rapor.Rows.Cast<DataRow>());
            Assert.Equal(b.Vergi.Adi, satir["VERGIADI"]);
            Assert.Equal("GRUP 1", satir["FIYATGRUBUADI"]);
            Assert.Equal(75m, Convert.ToDecimal(satir["TAHAKKUK"]));
            // With no payment the balance stays 75.
            Assert.Equal(75m, Convert.ToDecimal(satir["BAKIYE"]));
        }

        // The yearly counts cover every taxpayer: a new declaration adds one taxpayer, active.
        [Fact]
        public void ReklamRapMukellefAnaliziSV_yeni_beyanin_mukellefini_aktif_sayar()
        {
            int yil = DateTime.Today.Year;
            // The report runs over the previous and the current year and is run again before and
            // after the new declaration.
            Func<DataTable> rapor = () => new ReklamRapMukellefAnaliziSV().RaporTablo(new ReklamRapMukellefAnaliziType { Istek = Istek(), BslIslemYili = yil - 1, BtsIslemYili = yil }).Data.Tables["RAPOR"];
            // Row 1 is this year's, as the YILI check after the declaration confirms.
            DataRow once = rapor().Rows[1];
            BeyanYaz();
            DataTable sonra = rapor();
            // One row per year of the range.
            Assert.Equal(2, sonra.Rows.Count);
            Assert.Equal(yil, Convert.ToInt32(sonra.Rows[1]["YILI"]));
            Assert.Equal(Convert.ToInt64(once["MUKELLEF"]) + 1, Convert.ToInt64(sonra.Rows[1]["MUKELLEF"]));
            Assert.Equal(Convert.ToInt64(once["AKTIF"]) + 1, Convert.ToInt64(sonra.Rows[1]["AKTIF"]));
            // Passive taxpayers are the total less the active ones.
            Assert.Equal(Convert.ToInt64(sonra.Rows[1]["MUKELLEF"]) - Convert.ToInt64(sonra.Rows[1]["AKTIF"]), Convert.ToInt64(sonra.Rows[1]["PASIF"]));
        }

        [Fact]
        public void ReklamRapSicilReklamBilgileriSV_sicilin_beyan_reklam_ve_tahakkuklarini_toplar()
        {
            Beyan b = BeyanYaz(tutar: 90m);
            // This report takes only the criteria and no request.
            DataSet rapor = new ReklamRapSicilReklamBilgileriSV().BilgileriTopla(new SicilReklamBilgileriSorguKriteri { BslSicilKodu = b.Sicil.Kodu });
            Assert.Equal(AdresNo(b), Convert.ToInt64(Assert.Single(rapor.Tables["BEYANBILGILERI"].Rows.Cast<DataRow>())["ADRESNO"]));
            Assert.Equal(b.Reklam.Id, Convert.ToInt64(Assert.Single(rapor.Tables["REKLAMBILGILERI"].Rows.Cast<DataRow>())["REKLAMID"]));
            // The accrual, cancel and balance table sums the one 90 line.
            Assert.Equal(90m, Convert.ToDecimal(Assert.Single(rapor.Tables["TAHKTAHIPTBAKBILGILERI"].Rows.Cast<DataRow>())["TOPLAM"]));
            Assert.Equal(90m, Convert.ToDecimal(Assert.Single(rapor.Tables["GENELTOPLAMBILGILERI"].Rows.Cast<DataRow>())["TAHAKKUKTOPLAMI"]));
        }

        [Fact]
        public void ReklamYeniYilTahakkukSV_bolgenin_acik_reklamlarini_secer()
        {
            Beyan b = BeyanYaz();
            ReklamYeniYilTahakkukSV sv = new ReklamYeniYilTahakkukSV();
            // In "id, x" the part that is not a number is passed over and the item is still
            // selected.
            DataTable secilen = sv.YeniYilTahakkukYapilacaklariSec(new ReklamYeniYilTahakkukType { ServisKontrol = Istek(), BolgeId = b.BolgeId, VergiKodulari = b.Vergi.Id + ", x" }).Data.Tables["YENIYILTAHAKKUKYAPILACAKLAR"];
            DataRow satir = Assert.Single(secilen.Rows.Cast<DataRow>());
            // The region is new, so this sign is the only open one in it.
            Assert.Equal(b.Reklam.Id, Convert.ToInt64(satir["REKLAMID"]));
            // A list of tax items none of which is a number selects nothing.
            Assert.Empty(sv.YeniYilTahakkukYapilacaklariSec(new ReklamYeniYilTahakkukType { ServisKontrol = Istek(), BolgeId = b.BolgeId, VergiKodulari = "x" }).Data.Tables[0].Rows);
        }

        [Fact]
        public void ReklamSicilBeyanTahakkukIptalSV_reklamin_tahakkukunu_okur_ve_iptal_eder()
        {
            Beyan b = BeyanYaz();
            ReklamSicilBeyanTahakkukIptalSV sv = new ReklamSicilBeyanTahakkukIptalSV();
            // Reads the sign's accrual lines: the one line of 120.
            DataRow tahakkuk = Assert.Single(sv.ReklamSiraTahakkukOku(new ReklamSicilBeyanIptalType { ServisKontrol = Istek(), KapsamReklamId = b.Reklam.Id }).Data.Tables["REKLAMTAHAKKUK"].Rows.Cast<DataRow>());
            Assert.Equal(120m, Convert.ToDecimal(tahakkuk["TOPLAM"]));
            // Cancels by the detail id taken from that row.
            ReklamSicilBeyanIptalType iptal = sv.ReklamSiraTahakkukIptal(new ReklamSicilBeyanIptalType { ServisKontrol = Istek(), KapsamReklamId = b.Reklam.Id, TahakkukDetayId = Convert.ToInt64(tahakkuk["BVKTAHAKKUKDETAYID"]) });
            Assert.False(iptal.IslemSonuc, iptal.IslemSonucAciklama);
            // The returned data is read after the cancel, and no line is left.
            Assert.Empty(iptal.Data.Tables["REKLAMTAHAKKUK"].Rows);
            // The same cancel a second time no longer finds the detail.
            Assert.Equal("Tahakkuk detay tanımsız", sv.ReklamSiraTahakkukIptal(new ReklamSicilBeyanIptalType { ServisKontrol = Istek(), KapsamReklamId = b.Reklam.Id, TahakkukDetayId = Convert.ToInt64(tahakkuk["BVKTAHAKKUKDETAYID"]) }).IslemSonucAciklama);
        }

        [Fact]
        public void ReklamKesinlesmemisTahakkukSV_taslak_beyani_reklamiyla_kaydeder_okur()
        {
            Beyan b = BeyanYaz();
            ReklamKesinlesmemisTahakkukSV sv = new ReklamKesinlesmemisTahakkukSV();
            // The draft declaration sets no declaration type, unlike BeyanYaz.
            ReklamKesilesmemisTahakkukType taslak = new ReklamKesilesmemisTahakkukType { ServisKontrol = Istek(), BolgeId = b.BolgeId };
            taslak.Reklam.SetDegisenler(taslak.Reklam.BolgeId = b.BolgeId);
            taslak.Reklam.SetDegisenler(taslak.Reklam.SicilId = b.Sicil.Id);
            taslak.Reklam.SetDegisenler(taslak.Reklam.BagimsizBolumId = b.Adres.Bolum.Id);
            taslak.Reklam.SetDegisenler(taslak.Reklam.BeyanSekli = 1);
            taslak.Reklam.SetDegisenler(taslak.Reklam.BeyanTarihi = b.Tarih);
            taslak.Reklam.SetDegisenler(taslak.Reklam.KabulTarihi = b.Tarih);
            taslak.Reklam.SetDegisenler(taslak.Reklam.Aciklama = "TASLAK " + b.Sicil.Kodu);
            taslak = sv.ReklamBeyanKayit(taslak);
            Assert.False(taslak.IslemSonuc, taslak.IslemSonucAciklama);

            // The sign refers to the draft by BvkKesDetayReklamBeyanId, set both on the request
            // and on the sign.
            ReklamKesilesmemisTahakkukType reklam = new ReklamKesilesmemisTahakkukType { ServisKontrol = Istek(), BolgeId = b.BolgeId, BvkKesDetayReklamBeyanId = taslak.Reklam.Id };
            reklam.KapsamReklam.SetDegisenler(reklam.KapsamReklam.BvkKesDetayReklamBeyanId = taslak.Reklam.Id);
            reklam.KapsamReklam.SetDegisenler(reklam.KapsamReklam.ReklamSira = 1);
            reklam.KapsamReklam.SetDegisenler(reklam.KapsamReklam.FiyatGrubuId = b.FiyatGrubuId);
            reklam.KapsamReklam.SetDegisenler(reklam.KapsamReklam.VergiKalemiId = b.Vergi.Id);
            reklam.KapsamReklam.SetDegisenler(reklam.KapsamReklam.Aciklama = "PANO");
            // Only a total area of 4 is given, and no accrual lines are asked for.
            reklam.KapsamReklam.SetDegisenler(reklam.KapsamReklam.ToplamAlan = 4m);
            reklam.KapsamReklam.SetDegisenler(reklam.KapsamReklam.BeyanTarihi = b.Tarih);
            reklam.KapsamReklam.SetDegisenler(reklam.KapsamReklam.BaslamaTarihi = b.Tarih);
            reklam = sv.KapsamReklamKayit(reklam);
            Assert.False(reklam.IslemSonuc, reklam.IslemSonucAciklama);

            ReklamKesilesmemisTahakkukType oku = new ReklamKesilesmemisTahakkukType { ServisKontrol = Istek() };
            oku.Reklam.Id = taslak.Reklam.Id;
            // Reads the draft by "ID" with the draft's Id.
            oku = sv.ReklamBeyanOku("ID", oku);
            Assert.Equal("TASLAK " + b.Sicil.Kodu, oku.Reklam.Aciklama);
            Assert.Equal(b.Sicil.Kodu, oku.Sicil.Kodu);
            // The first table holds the draft's signs, with the item name joined in.
            DataRow satir = Assert.Single(oku.Data.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("PANO", satir["ACIKLAMA"]);
            Assert.Equal(b.Vergi.Adi, satir["VERGIADI"]);
        }

        [Fact]
        public void EMobilReklamSV_kurumun_sorusuyla_sicilin_reklam_beyanlarini_listeler()
        {
            Beyan b = BeyanYaz();
            EMobil.Lib.CInterface.EMobKurumType kurum = new EMobil.Lib.CInterface.EMobKurumType { ServisKontrol = Istek() };
            // Codes are multiples of 100000 from 100000000 to 999800000; a draw of 1234 gives
            // 123400000.
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Kodu = 100000L * Rnd.Next(1000, 9999));
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Adi = "REKLAM KURUM");
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Sifre = "gizli");
            // The code returned by the save is the one the queries send.
            long kod = new EMobil.WS.EMobilServis.EMobKurumSV().Kayit(kurum).KurumCL.Kodu;
            // sor asks for a registry code's declarations with a given password, under the
            // configured licence and this institution's code.
            Func<string, long, Reklam.Lib.EMobil.Type.EMobilReklamBeyanListCType> sor = (sifre, sicilKodu) => new EMobilReklamSV().BeyanList(new Reklam.Lib.EMobil.Type.EMobilReklamBeyanListGType
            {
                SicilKodu = sicilKodu,
                KurumSorguCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumSorguCL { LisansNo = Lisans, Kodu = kod, Sifre = sifre }
            });
            Reklam.Lib.EMobil.Type.EMobilReklamBeyanListCType sonuc = sor("gizli", b.Sicil.Kodu);
            // 0 with the right password and a known registry code.
            Assert.Equal(0, sonuc.HataCLib.HataKodu);
            var beyan = Assert.Single(sonuc.BeyanListCLib);
            Assert.Equal(b.BeyanId, beyan.Id);
            // The declaration's sub-sequence is 1 and it is not closed.
            Assert.Equal(1, beyan.BeyanAltSira);
            Assert.False(beyan.BeyanKapalimi);
            // A wrong password gives 3.
            Assert.Equal(3, sor("yanlis", b.Sicil.Kodu).HataCLib.HataKodu);
            // A registry code of 0 gives 11011.
            Assert.Equal(11011, sor("gizli", 0).HataCLib.HataKodu);
        }

        // The e-municipality portal writes its own tables (EBL_...); the part only reads them
        // and moves a declaration from one step of its check to the next.
        [Fact]
        public void ReklamEBelediyeSV_portal_beyanini_durumuna_gore_listeler_ve_ilerletir()
        {
            // One random value serves as region, taxpayer and declaration id and as identity
            // number.
            long id = 700000000L + Rnd.Next(1, 99999999);
            VtIslem.ExecuteNonQuery("INSERT INTO EBL_REKLAMBOLGE (REKLAMBOLGEID, ADI, DURUM) VALUES (" + id + ", 'ILCE " + id + "', 1)");
            VtIslem.ExecuteNonQuery("INSERT INTO EBL_REKLAMSICIL (REKLAMSICILID, ADI, SOYADI, TCKIMLIKNO) VALUES (" + id + ", 'PORTAL', 'S" + id + "', " + id + ")");
            // Sizes 2 x 3 = 6, state 0, stamped with the database time.
            VtIslem.ExecuteNonQuery("INSERT INTO EBL_REKLAMBEYAN (REKLAMBEYANID, REKLAMSICILID, REKLAMBOLGEID, EBAT1, EBAT2, TOPLAMALAN, ISLEMDURUMU, ISLEMTARIHI) VALUES (" + id + ", " + id + ", " + id + ", 2, 3, 6, 0, SYSDATE)");
            ReklamEBelediyeSV sv = new ReklamEBelediyeSV();
            // oku lists the portal declarations in a given state for a district id, here the
            // region id, with both name filters empty.
            Func<int, DataTable> oku = durum => sv.ReklamBeyanOku(new ReklamEBelediyeType { ServisKontrol = Istek(), IslemDurumu = durum, IlceId = id, AdiSoyadi = "", Unvani = "" }).Data.Tables["BEYANLAR"];
            DataRow yeni = Assert.Single(oku(0).Rows.Cast<DataRow>());
            Assert.Equal("PORTAL S" + id, yeni["ADSOYAD"]);
            // State 0 is shown as "YENİ".
            Assert.Equal("YENİ", yeni["DURUM"]);

            // Here IslemSonuc true comes with a successful move, unlike the saves in this class.
            Assert.True(sv.Guncelle(new ReklamEBelediyeType { ServisKontrol = Istek(), ReklamBeyanId = id, ReklamSicilId = id, IslemDurumu = 1, Aciklama = "KONTROL", LogIslemNo = "1" }).IslemSonuc);
            // The declaration has left state 0.
            Assert.Empty(oku(0).Rows);
            DataRow kontrol = Assert.Single(oku(1).Rows.Cast<DataRow>());
            // State 1 is shown as "KONTROLDE", with the note written by the move.
            Assert.Equal("KONTROLDE", kontrol["DURUM"]);
            Assert.Equal("KONTROL", kontrol["BEYANACIKLAMA"]);
        }

        // The closing screen's debt list reads 006's V_BVKBORCEX (FN_GECIKME); a declaration with
        // no debt sent to cancel is closed without it, and the list then shows it passive.
        [Fact]
        public void ReklamBeyanKapanisSV_borc_iptali_olmadan_beyani_kapatir()
        {
            Beyan b = BeyanYaz();
            // No debt lines are added.
            ReklamBeyanKapanisType kapanis = Kapanis(b);
            ReklamBeyanKapanisType sonuc = new ReklamBeyanKapanisSV().Kayit(kapanis);
            // The closing goes through.
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);

            // No region filter is needed, since the new taxpayer has only this declaration.
            DataRow satir = Assert.Single(new ReklamListeBeyanSV().Liste(new Reklam.Lib.CInterface.BeyanListesiType { ServisKontrol = Istek(), SicilKodu = b.Sicil.Kodu }).Data.Tables["LISTE"].Rows.Cast<DataRow>());
            Assert.Equal("Pasif", satir["DURUM"]);
            // Kapanis dates the closing today, and b.Tarih is today too.
            Assert.Equal(b.Tarih, Convert.ToDateTime(satir["BEYANKAPANISTARIHI"]));
            // Without a closing date nothing is written.
            kapanis.BeyanKapanisBaslik = new BvkBeyanKapanisBaslikCL();
            // A new request is needed for the second save.
            kapanis.ServisKontrol = Istek();
            // The refusal names the closing save.
            Assert.Equal("Kapanış tarihi boş geçilemez(BvkBeyanKapanis.Svc_Kayit)", new ReklamBeyanKapanisSV().Kayit(kapanis).IslemSonucAciklama);
        }

        // The debt reports read 006's V_BVKBORCEX (FN_GECIKME); the accrual list does not.
        [Fact]
        public void ReklamRaporlarSV_bolgenin_tahakkuk_listesini_verir()
        {
            Beyan b = BeyanYaz(tutar: 80m);
            // In "9, x" the part that is not a number is passed over; the group and part-type
            // filters are empty.
            DataTable liste = new ReklamRaporlarSV().TahakkukListesi(new ReklamTahakkukListesiSorguKriteri { Istek = Istek(), RaporTipi = 1, BolgeId = b.BolgeId, VergiGrubu = "", BolumTipi = "", BeyanTipi = "9, x" });
            DataRow satir = Assert.Single(liste.Rows.Cast<DataRow>());
            Assert.Equal(b.Sicil.Kodu, Convert.ToInt64(satir["SICILKODU"]));
            Assert.Equal(80m, Convert.ToDecimal(satir["TAHAKKUKTOPLAM"]));
            // The accrual year, period 1 and the item name, separated by spaces.
            Assert.Equal(b.Tarih.Year + " 1 " + b.Vergi.Adi, satir["ACIKLAMA"]);
        }

        // The declaration save checks region, taxpayer, address and both dates in this order,
        // and writes nothing when one fails.
        [Fact]
        public void ReklamBeyanTahakkukSV_eksik_beyani_ilk_hatasiyla_reddeder()
        {
            Beyan b = BeyanYaz();
            // kaydet writes a full, valid declaration for the same taxpayer, breaks one field
            // through bozuk and returns the refusal message.
            Func<Action<BvkBeyanCL>, string> kaydet = bozuk =>
            {
                ReklamBeyanTahakkukType t = new ReklamBeyanTahakkukType { ServisKontrol = Istek(), BolgeId = b.BolgeId };
                t.Beyan.SetDegisenler(t.Beyan.BolgeId = b.BolgeId);
                t.Beyan.SetDegisenler(t.Beyan.SicilId = b.Sicil.Id);
                t.Beyan.SetDegisenler(t.Beyan.BagimsizBolumId = b.Adres.Bolum.Id);
                t.Beyan.SetDegisenler(t.Beyan.BeyanTipi = 9);
                t.Beyan.SetDegisenler(t.Beyan.BeyanSekli = 1);
                t.Beyan.SetDegisenler(t.Beyan.BeyanTarihi = b.Tarih);
                t.Beyan.SetDegisenler(t.Beyan.KabulTarihi = b.Tarih);
                bozuk(t.Beyan);
                // Clearing the declaration's region also clears the request's, since both carry
                // it.
                if (t.Beyan.BolgeId == 0) t.BolgeId = 0;
                ReklamBeyanTahakkukType sonuc = new ReklamBeyanTahakkukSV().ReklamBeyanKayit(t);
                // Every broken save must be refused.
                Assert.True(sonuc.IslemSonuc);
                return sonuc.IslemSonucAciklama;
            };
            // Ids of 0 or -1 match nothing, and the dates are set to null.
            Assert.StartsWith("Bölge tanımlı değil", kaydet(x => x.BolgeId = 0));
            Assert.StartsWith("Sicil tanımlı değil", kaydet(x => x.SicilId = -1));
            Assert.StartsWith("Numarataj bağımsız bölüm", kaydet(x => x.BagimsizBolumId = -1));
            Assert.StartsWith("Beyan tarihi boş geçilemez", kaydet(x => x.BeyanTarihi = null));
            Assert.StartsWith("Beyan kabul tarihi boş geçilemez", kaydet(x => x.KabulTarihi = null));
            // The taxpayer is new, so only BeyanYaz's declaration exists for it: none of the five
            // broken saves wrote a row.
            Assert.Equal(1L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM BVKBEYAN WHERE BVKSICILID = " + b.Sicil.Id)));
        }

        // A sign needs its declaration, start date and a known price group.
        [Fact]
        public void ReklamBeyanTahakkukSV_reklami_beyansiz_tarihsiz_ve_fiyat_grupsuz_kaydetmez()
        {
            Beyan b = BeyanYaz();
            ReklamBeyanTahakkukSV sv = new ReklamBeyanTahakkukSV();
            // kaydet writes a sign with sequence 2 on the given declaration, start date and price
            // group, and returns the message.
            Func<long, DateTime?, long, string> kaydet = (beyanId, baslama, grupId) =>
            {
                ReklamBeyanTahakkukType t = new ReklamBeyanTahakkukType { ServisKontrol = Istek(), BolgeId = b.BolgeId };
                t.KapsamReklam.SetDegisenler(t.KapsamReklam.BeyanId = beyanId);
                t.KapsamReklam.SetDegisenler(t.KapsamReklam.ReklamSira = 2);
                t.KapsamReklam.SetDegisenler(t.KapsamReklam.VergiKalemiId = b.Vergi.Id);
                t.KapsamReklam.SetDegisenler(t.KapsamReklam.FiyatGrubuId = grupId);
                t.KapsamReklam.SetDegisenler(t.KapsamReklam.BeyanTarihi = b.Tarih);
                t.KapsamReklam.SetDegisenler(t.KapsamReklam.BaslamaTarihi = baslama);
                return sv.KapsamReklamKayit(t).IslemSonucAciklama;
            };
            // The three cases are checked with one field wrong each.
            Assert.Equal("Beyan tanımlı değil(KapsamReklam kayıt edilemez. KapsamReklam.BeyanId)", kaydet(-1, b.Tarih, b.FiyatGrubuId));
            Assert.Equal("Başlama tarihi boş geçilemez(KapsamReklam.BaslamaTarihi)", kaydet(b.BeyanId, null, b.FiyatGrubuId));
            Assert.Equal("Fiyat Grubu tanımlı değil(BvkBeyanKapsamReklamCI_Kayit)", kaydet(b.BeyanId, b.Tarih, -1));
            // The last sequence is still 1, so none of the three signs was written.
            Assert.Equal(1L, sv.ReklamSonSira(new ReklamBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = b.BeyanId }).SonReklamSira);
        }

        // The price table runs over every year from the start to the end year, both included,
        // inside 1986-2030.
        [Fact]
        public void ReklamBeyanTahakkukSV_tahakkuk_hesabi_yillari_ve_sinirlari()
        {
            ReklamBeyanTahakkukSV sv = new ReklamBeyanTahakkukSV();
            long kalem = ReklamVergiKalemi().Id;
            // hesap asks for the price table of an item over a range of years.
            Func<long, int, int, ReklamBeyanTahakkukType> hesap = (id, bsl, bts) => sv.TahakkukHesaplama(new ReklamBeyanTahakkukType { ServisKontrol = Istek(), VergiKalemiId = id, BslYili = bsl, BtsYili = bts });
            // 2020 to 2022 with both ends included gives three entries, in order.
            Assert.Equal(new[] { 2020, 2021, 2022 }, hesap(kalem, 2020, 2022).VergiKalemiFiyatlariListe.Select(f => f.Yili));
            Assert.Equal("Vergi Kalemi Tanımsız", hesap(-1, 2020, 2022).IslemSonucAciklama);
            // 1985 is below the lower bound and 2031 above the upper one.
            Assert.Equal("Başlangıç yılı 1986 küçük olamaz", hesap(kalem, 1985, 2022).IslemSonucAciklama);
            Assert.Equal("Bitiş yılı 2030 büyük olamaz", hesap(kalem, 2020, 2031).IslemSonucAciklama);
        }

        // A declaration accepted today is cancelled with its signs, detail and accruals; one
        // accepted earlier is kept.
        [Fact]
        public void ReklamBeyanTahakkukSV_bugun_kabul_edilen_beyani_iptal_eder_eskisini_korur()
        {
            ReklamBeyanTahakkukSV sv = new ReklamBeyanTahakkukSV();
            // This declaration was accepted yesterday.
            long dunku = BeyanYaz(kabulGun: -1).BeyanId;
            Assert.Equal("Kabul Tarihi ile Sistem Tarihi Aynı değil", sv.BeyanIptal(new ReklamBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = dunku }).IslemSonucAciklama);
            // The refused cancel leaves the declaration readable.
            Assert.True(sv.ReklamBeyanOku("ID", new ReklamBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = dunku }).Beyan.KayitVarmi);

            Beyan b = BeyanYaz();

            // This declaration was accepted today.
            ReklamBeyanTahakkukType iptal = sv.BeyanIptal(new ReklamBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = b.BeyanId });
            Assert.False(iptal.IslemSonuc, iptal.IslemSonucAciklama);
            Assert.False(sv.ReklamBeyanOku("ID", new ReklamBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = b.BeyanId }).Beyan.KayitVarmi);
            // Both the signs and the accrual headers of the cancelled declaration are gone.
            Assert.Equal(0L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM BVKBEYANKAPSAMREKLAM WHERE BVKBEYANID = " + b.BeyanId)));
            Assert.Equal(0L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM BVKTAHAKKUKBASLIK WHERE BVKBEYANID = " + b.BeyanId)));
        }

        // A sign with an accrual is not cancelled; once the accrual is cancelled it is.
        [Fact]
        public void ReklamSicilBeyanTahakkukIptalSV_tahakkuklu_reklami_iptal_etmez()
        {
            Beyan b = BeyanYaz();
            ReklamSicilBeyanTahakkukIptalSV sv = new ReklamSicilBeyanTahakkukIptalSV();
            // iptal cancels the sign, given with its taxpayer code and declaration.
            Func<ReklamSicilBeyanIptalType> iptal = () => sv.ReklamSiraIptal(new ReklamSicilBeyanIptalType { ServisKontrol = Istek(), KapsamReklamId = b.Reklam.Id, SicilKodu = b.Sicil.Kodu, BeyanId = b.BeyanId });
            // The cancel is refused while the sign still has an accrual line.
            Assert.Equal("Tahakkuk var iptal edilemez", iptal().IslemSonucAciklama);
            // An unknown declaration has no signs to read.
            Assert.Equal("Reklam beyan tanımsız", sv.BeyanReklamOku(new ReklamSicilBeyanIptalType { ServisKontrol = Istek(), BeyanId = -1 }).IslemSonucAciklama);
            // The detail id comes from the first, and only, accrual line of the sign.
            long detayId = Convert.ToInt64(sv.ReklamSiraTahakkukOku(new ReklamSicilBeyanIptalType { ServisKontrol = Istek(), KapsamReklamId = b.Reklam.Id }).Data.Tables[0].Rows[0]["BVKTAHAKKUKDETAYID"]);
            sv.ReklamSiraTahakkukIptal(new ReklamSicilBeyanIptalType { ServisKontrol = Istek(), KapsamReklamId = b.Reklam.Id, TahakkukDetayId = detayId });
            // With the accrual cancelled, the sign cancel goes through.
            ReklamSicilBeyanIptalType sonuc = iptal();
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // The declaration's sign list is now empty.
            Assert.Empty(sv.BeyanReklamOku(new ReklamSicilBeyanIptalType { ServisKontrol = Istek(), BeyanId = b.BeyanId }).Data.Tables[0].Rows);
        }

        // The copy takes only forms 1 and 2 and needs the signs' start and posting dates.
        [Fact]
        public void ReklamBeyanKopyalamaSV_sekli_ve_asilis_tarihi_olmayani_kopyalamaz()
        {
            Beyan b = BeyanYaz();
            ReklamBeyanKopyalamaSV sv = new ReklamBeyanKopyalamaSV();
            // Reads the source; only the start date is set below, not the posting date.
            ReklamBeyannKopyalamaType kopya = sv.BeyanOku(new ReklamBeyannKopyalamaType { ServisKontrol = Istek(), BeyanId = b.BeyanId });
            kopya.ServisKontrol = Istek();
            kopya.BaşlamaTarihi = b.Tarih;
            // Form 3 is refused first.
            kopya.Beyan.BeyanSekli = 3;
            Assert.StartsWith("Beyan alma şekli hatalı", sv.Kayit(kopya).IslemSonucAciklama);
            kopya.Beyan.BeyanSekli = 1;
            // A new request for the second try.
            kopya.ServisKontrol = Istek();
            // Form 1 passes that check, and the missing posting date stops the copy.
            Assert.StartsWith("Asilis tarihi oluşturulmamış", sv.Kayit(kopya).IslemSonucAciklama);
            // An unknown id reads no declaration.
            Assert.False(sv.BeyanOku(new ReklamBeyannKopyalamaType { ServisKontrol = Istek(), BeyanId = -1 }).Beyan.KayitVarmi);
        }

        // The debt screen lists the taxpayer's sign declarations, flagged when one owes, then the
        // debt lines (V_BVKBORC: the principal) of the chosen ones, each with its sign; a choice
        // none of whose parts is a number chooses nothing.
        [Fact]
        public void ReklamBorcDurumuSV_secilen_beyanlarin_borcunu_reklamiyla_listeler()
        {
            // BorcluBeyan gives a declaration that owes 1000, overdue.
            Beyan b = BorcluBeyan();
            ReklamBorcDurumuSV sv = new ReklamBorcDurumuSV();
            DataRow beyan = Assert.Single(sv.BeyanDoldur(new ReklamBorcDurumuType { ServisKontrol = Istek(), SicilKodu = b.Sicil.Kodu }).Data.Tables["BEYANLAR"].Rows.Cast<DataRow>());
            // VARMI 1 flags the declaration as owing.
            Assert.Equal(1, Convert.ToInt32(beyan["VARMI"]));
            Func<string, DataTable> detay = secili => sv.DetayDoldur(new ReklamBorcDurumuType { ServisKontrol = Istek(), SeciliBeyanlar = secili }).Data.Tables["DETAYLAR"];
            // In "id, x" only the number counts.
            DataRow satir = Assert.Single(detay(b.BeyanId + ", x").Rows.Cast<DataRow>());
            Assert.Equal("TABELA " + b.Sicil.Kodu, satir["ACIKLAMA"]);
            // The principal alone: 1000, with no late charge.
            Assert.Equal(1000m, Convert.ToDecimal(satir["BORCTOPLAM"]));
            // "x" chooses nothing.
            Assert.Empty(detay("x").Rows);
        }

        // The closing screen reads the declaration's debt with its late charge (V_BVKBORCEX, see
        // BorcluBeyan: 1000 and 100.00); closing it with that debt cancels the debt, approved, so
        // it is no longer listed.
        [Fact]
        public void ReklamBeyanKapanisSV_borcu_gecikmesiyle_okur_ve_kapanista_iptal_eder()
        {
            Beyan b = BorcluBeyan();
            ReklamBeyanKapanisSV sv = new ReklamBeyanKapanisSV();
            // borc reads the closing screen's debt lines again on each call.
            Func<DataTable> borc = () => sv.BeyanOku(new ReklamBeyanKapanisType { ServisKontrol = Istek(), BeyanId = b.BeyanId }).Data.Tables["BEYANKAPANISBORCDETAY"];
            DataRow satir = Assert.Single(borc().Rows.Cast<DataRow>());
            Assert.Equal(1000m, Convert.ToDecimal(satir["BORCTOPLAM"]));
            // The late charge is 100, or 75 on the 1st of a month.
            Assert.Equal(Gecikme, Convert.ToDecimal(satir["GECIKME"]));
            ReklamBeyanKapanisType kapanis = Kapanis(b);
            // A debt line for that accrual detail with the full 1000.
            kapanis.BeyanKapanisDetayList.Add(new BvkBeyanKapanisDetayCL { TahakkukDetayId = Convert.ToInt64(satir["BVKTAHAKKUKDETAYID"]), BorcTutar = 1000m, BorcToplam = 1000m });
            ReklamBeyanKapanisType sonuc = sv.Kayit(kapanis);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // The closing cancelled the debt, so reading it again finds nothing.
            Assert.Empty(borc().Rows);
        }

        // With the parameters asking for approval (Tahakkukiptalmi 1) the closing's cancel is
        // written unapproved and the debt stays; a debt line of an unknown accrual stops the
        // closing, and a cancel of accruals needs a known declaration and its date.
        [Fact]
        public void ReklamBeyanKapanisSV_onayli_iptal_parametresinde_borcu_birakir_bilinmeyen_tahakkuku_reddeder()
        {
            Beyan b = BorcluBeyan();
            ReklamBeyanKapanisSV sv = new ReklamBeyanKapanisSV();
            ReklamBeyanKapanisType kapanis = Kapanis(b);
            // A detail id of -1 matches no accrual.
            kapanis.BeyanKapanisDetayList.Add(new BvkBeyanKapanisDetayCL { TahakkukDetayId = -1, BorcToplam = 1000m });
            Assert.Equal("TahakkukDetay kaydı tanımlı değil(BvkBeyanKapanisCI_BeyanKapanisDetayKayit)", sv.Kayit(kapanis).IslemSonucAciklama);
            // The refused closing left the debt: there is still one line, and its id is used next.
            DataRow satir = Assert.Single(sv.BeyanOku(new ReklamBeyanKapanisType { ServisKontrol = Istek(), BeyanId = b.BeyanId }).Data.Tables["BEYANKAPANISBORCDETAY"].Rows.Cast<DataRow>());
            // Rewrites the parameters so that a cancel needs approval.
            kapanis = Kapanis(b, 1);
            kapanis.BeyanKapanisDetayList.Add(new BvkBeyanKapanisDetayCL { TahakkukDetayId = Convert.ToInt64(satir["BVKTAHAKKUKDETAYID"]), BorcTutar = 1000m, BorcToplam = 1000m });
            // The closing itself goes through.
            Assert.False(sv.Kayit(kapanis).IslemSonuc);
            // An unknown declaration is refused before anything else.
            Assert.Equal("Beyan tanımlı değil(BvkTahakkukIptal.Svc_Kayit)", sv.TahakkukIptal(new ReklamBeyanKapanisType { ServisKontrol = Istek(), BeyanId = -1 }).IslemSonucAciklama);
            // A known declaration without a cancel date is refused.
            Assert.Equal("İptal tarihi boş geçilemez(BvkTahakkukIptal.Svc_Kayit)", sv.TahakkukIptal(new ReklamBeyanKapanisType { ServisKontrol = Istek(), BeyanId = b.BeyanId }).IslemSonucAciklama);
            // The unapproved cancel leaves the debt listed.
            Assert.Single(sv.BeyanOku(new ReklamBeyanKapanisType { ServisKontrol = Istek(), BeyanId = b.BeyanId }).Data.Tables["BEYANKAPANISBORCDETAY"].Rows.Cast<DataRow>());
        }

        // A sign with two accrual lines of one item and year, of an item renewed each year: the
        // later line cancelled by the closing, the earlier one still owed, so the year has an
        // accrual.
        [Fact]
        public void ReklamBeyanTahakkukCI_yilin_iptal_edilmemis_tahakkukunu_bulur()
        {
            Beyan b = BorcluBeyan();
            // Marks the item as renewed each year and saves it again.
            b.Vergi.SetDegisenler(b.Vergi.YeniYilArtisiYapilirmi = 1);
            new TntVergiKalemiSV().Islem("KAYIT", new SbtVergiKalemiType { ServisKontrol = Istek(), VergiKalemi = b.Vergi });
            // A second sign with an 80 line (instalment 1) and a 40 line (instalment 2), both due
            // on the declaration date.
            BvkBeyanKapsamReklamCL reklam = ReklamEkle(b, tutar: 80m, vade: b.Tarih, ikinciTutar: 40m);
            ReklamBeyanKapanisSV sv = new ReklamBeyanKapanisSV();
            // Picks the 40 line among the closing's debt lines; the 1000 and 80 lines do not
            // match.
            DataRow ikinci = sv.BeyanOku(new ReklamBeyanKapanisType { ServisKontrol = Istek(), BeyanId = b.BeyanId }).Data.Tables["BEYANKAPANISBORCDETAY"].Rows.Cast<DataRow>().Single(r => Convert.ToDecimal(r["BORCTOPLAM"]) == 40m);
            ReklamBeyanKapanisType kapanis = Kapanis(b);
            // The closing cancels only the 40 line.
            kapanis.BeyanKapanisDetayList.Add(new BvkBeyanKapanisDetayCL { TahakkukDetayId = Convert.ToInt64(ikinci["BVKTAHAKKUKDETAYID"]), BorcTutar = 40m, BorcToplam = 40m });
            Assert.False(sv.Kayit(kapanis).IslemSonuc);
            // For the second sign's sequence, item and year, the 80 line is still owed.
            Assert.True(new Reklam.WS.CIslem.ReklamBeyanTahakkukCI().ReklamYilTahakkukVarmi(b.BeyanId, reklam.ReklamSira, b.Vergi.Id, b.Tarih.Year));
        }

        // The debt report, in each of its four groupings, gives the principal, the late charge up
        // to today (see BorcluBeyan) and their sum; its limits apply to the sum: a lower limit
        // of 1001 keeps the 1000 owed, an upper one of 1001 drops it. The debt query lists the
        // principal alone (V_BVKBORC).
        [Fact]
        public void ReklamRaporlarSV_borc_listesi_gecikmeyi_toplar_sinirlari_toplama_uygular()
        {
            Beyan b = BorcluBeyan();
            ReklamRaporlarSV sv = new ReklamRaporlarSV();
            // liste takes the report type and the lower and upper limit; 0 leaves that side open,
            // as the first calls show.
            Func<int, decimal, decimal, DataTable> liste = (tip, alt, ust) => sv.TahakkukBorcListesi(new ReklamTahakkukListesiSorguKriteri { Istek = Istek(), RaporTipi = tip, BolgeId = b.BolgeId, BorcAltSinir = alt, BorcUstSinir = ust, VergiGrubu = "", BolumTipi = "", BeyanTipi = "9" });
            // The region is new, so each grouping gives exactly one row.
            foreach (int tip in new[] { 1, 2, 3, 4 })
            {
                DataRow satir = Assert.Single(liste(tip, 0, 0).Rows.Cast<DataRow>());
                Assert.Equal(1000m, Convert.ToDecimal(satir["BORCTOPLAM"]));
                Assert.Equal(Gecikme, Convert.ToDecimal(satir["GECIKMETOPLAM"]));
                // The principal plus the charge, e.g. 1000 + 100 = 1100.
                Assert.Equal(1000m + Gecikme, Convert.ToDecimal(satir["GENELBORCTOPLAM"]));
            }
            // The sum is at least 1075, above the lower limit of 1001, so the row is kept.
            Assert.Single(liste(1, 1001m, 0).Rows.Cast<DataRow>());
            // The same sum is above the upper limit of 1001, so the row is dropped.
            Assert.Empty(liste(1, 0, 1001m).Rows);
            // The debt query by registry code.
            DataRow borc = Assert.Single(sv.ReklamBorcSorgulama(new ReklamBorcType { ServisKontrol = Istek(), SicilKodu = b.Sicil.Kodu }).Data.Tables["REKLAMBORC"].Rows.Cast<DataRow>());
            Assert.Equal(1000m, Convert.ToDecimal(borc["BORCTOPLAM"]));
        }

        // A sign's charge runs from its start when it starts after the accrual is due: started on
        // the 1st two months before this month, one month fewer than BorcluBeyan's counts.
        [Fact]
        public void FN_GECIKMEHESAP_reklamin_gecikmesini_baslama_tarihinden_hesaplar()
        {
            // The start is the 1st two months before this month, while the due date stays three
            // months back.
            Beyan b = BorcluBeyan(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2));
            DataRow satir = Assert.Single(new ReklamBeyanKapanisSV().BeyanOku(new ReklamBeyanKapanisType { ServisKontrol = Istek(), BeyanId = b.BeyanId }).Data.Tables["BEYANKAPANISBORCDETAY"].Rows.Cast<DataRow>());
            // E.g. 100 - 25 = 75.
            Assert.Equal(Gecikme - 25m, Convert.ToDecimal(satir["GECIKME"]));
        }

        [Fact]
        public void SrvVeriTabaniSV_tablolari_hatasiz_olusturur()
        {
            // Empty means every object was created.
            Assert.True(string.IsNullOrEmpty(vt.Hata), vt.Hata);
            // The part's view exists.
            Assert.True(new VtIslem().VtObjeVarmi("V_REKLAMBEYANDAKIREKLAMLAR"));
        }

        [Fact]
        public void ReklamGenelParametreSV_ilk_kaydi_ekler_sonrakini_gunceller()
        {
            ReklamGenelParametreSV sv = new ReklamGenelParametreSV();
            // A random title, so this run's values are distinct.
            string baslik = "BASLIK " + Kod();
            long kalemId = SabitTanitimlarWSTests.VergiKalemi().Id;
            ReklamGenelParametreType yaz = new ReklamGenelParametreType { ServisKontrol = Istek() };
            yaz.GenelParametre.VergiKalemiIdDamgaVergisi = kalemId;
            yaz.GenelParametre.RaporBaslik1 = baslik;
            yaz.GenelParametre.VadeyeEkGun = 15;
            // The first save.
            sv.Islem("KAYIT", yaz);
            yaz = new ReklamGenelParametreType { ServisKontrol = Istek() };
            yaz.GenelParametre.VergiKalemiIdDamgaVergisi = kalemId;
            yaz.GenelParametre.RaporBaslik1 = baslik + "B";
            yaz.GenelParametre.VadeyeEkGun = 20;
            // A second save with other values.
            sv.Islem("KAYIT", yaz);

            ReklamGenelParametreType oku = sv.Islem("OKU", new ReklamGenelParametreType { ServisKontrol = Istek() });
            // The row keeps Id 1 and holds the second save's values.
            Assert.Equal(1, oku.GenelParametre.Id);
            Assert.Equal(baslik + "B", oku.GenelParametre.RaporBaslik1);
            Assert.Equal(20, oku.GenelParametre.VadeyeEkGun);
            // The table holds one row in all, Kapanis's writes included.
            Assert.Equal(1L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM REKLAMGENELPARAMETRE")));
        }

        // A field user who signs in well is looked up in the licence register, which holds no
        // entry for the configured LisansNo: the job refuses before it computes anything.
        [Fact]
        public void MobilReklamSV_dogru_girisi_lisans_kaydina_baglar()
        {
            string kullanici = MobilKullanici();
            // The right user and password; the call throws.
            Assert.ThrowsAny<Exception>(() => new MobilReklamSV().ReklamAlanHesapla(new AlanHesaplamaGType
            {
                VergiKalemiId = 1, Ebat1 = 2m, Ebat2 = 1m, Yon = 1, KullaniciKodu = kullanici, KullaniciSifre = "s1"
            }));
        }

        [Fact]
        public void MobilReklamSV_bilinmeyen_kullaniciyi_ve_yanlis_sifreyi_reddeder()
        {
            MobilReklamSV sv = new MobilReklamSV();
            // An unknown user code, "YOK" plus five digits, gives 1.
            Assert.Equal(1, sv.ReklamAlanHesapla(new AlanHesaplamaGType { VergiKalemiId = 1, KullaniciKodu = "YOK" + Kod(), KullaniciSifre = "x" }).HataKodu);
            // A known user with a wrong password gives 2.
            Assert.Equal(2, sv.ReklamAlanHesapla(new AlanHesaplamaGType { VergiKalemiId = 1, KullaniciKodu = MobilKullanici(), KullaniciSifre = "yanlis" }).HataKodu);
        }

        // A move to an unknown address number changes nothing; a move to a unit (in a building with
        // its land area) that already has a declaration of the region renumbers it 2 and records
        // that as the new sequence.
        [Fact]
        public void ReklamBeyanTahakkukSV_adres_tasima_bilinmeyen_adresi_reddeder_yeni_sirayi_kaydeder()
        {
            Beyan b = BeyanYaz();
            ReklamBeyanTahakkukSV sv = new ReklamBeyanTahakkukSV();
            NumBinaType bina = new NumBinaType { ServisKontrol = Istek() };
            // A new building on the same street, with the same street and price street.
            bina.BinaBilgi.NumCsbmid = bina.BinaBilgi.NumEmlakFiyatCSBMID = b.Adres.Csbm.Id;
            // The building code and number share one value from 100000000 to 199999998.
            bina.BinaBilgi.KpsKodu = bina.BinaBilgi.BinaNo = Kod(100000000, 199999999);
            // A land area of 100.
            bina.BinaBilgi.SetDegisenler(bina.BinaBilgi.ArsaAlani = 100m);
            NumBagimsizBolumType bolum = new NumBagimsizBolumType { ServisKontrol = Istek() };
            bolum.BagimsizBolumBilgi.NumBinaid = new NumBinaSV().Islem("KAYIT", bina).BinaBilgi.Id;
            bolum.BagimsizBolumBilgi.KpsKodu = Kod(100000000, 199999999);
            // A second declaration by the same taxpayer in the same region, at the new unit.
            ReklamBeyanTahakkukType diger = new ReklamBeyanTahakkukType { ServisKontrol = Istek(), BolgeId = b.BolgeId };
            diger.Beyan.SetDegisenler(diger.Beyan.BolgeId = b.BolgeId);
            diger.Beyan.SetDegisenler(diger.Beyan.SicilId = b.Sicil.Id);
            diger.Beyan.SetDegisenler(diger.Beyan.BagimsizBolumId = new NumBagimsizBolumSV().Islem("KAYIT", bolum).BagimsizBolumBilgi.Id);
            diger.Beyan.SetDegisenler(diger.Beyan.BeyanTipi = 9);
            diger.Beyan.SetDegisenler(diger.Beyan.BeyanSekli = 1);
            diger.Beyan.SetDegisenler(diger.Beyan.BeyanTarihi = b.Tarih);
            diger.Beyan.SetDegisenler(diger.Beyan.KabulTarihi = b.Tarih);
            // hedef is the target unit's id, taken from the saved declaration.
            long hedef = sv.ReklamBeyanKayit(diger).Beyan.BagimsizBolumId;
            // tasi moves b's declaration to the unit with the given address number.
            Func<long, ReklamBeyanTahakkukType> tasi = adresNo => sv.AdresTasima(new ReklamBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = b.BeyanId, AdresNo = adresNo });
            // The unknown -1 is refused.
            Assert.Equal("Numarataj bağımsız bölüm, Adres No tanımlı değil", tasi(-1).IslemSonucAciklama);
            Assert.Equal(b.Adres.Bolum.Id, new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(b.BeyanId).BagimsizBolumId);
            // The target unit's real address number.
            ReklamBeyanTahakkukType sonuc = tasi(new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(hedef).AdresNo);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // BEYANSIRAYENI is 2 because the target already has one declaration of the region.
            Assert.Equal(2L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT BEYANSIRAYENI FROM BVKBEYANTASIMA WHERE BVKBEYANID = " + b.BeyanId)));
        }

        // A draft's sign declared today is cancelled together with its accrual lines.
        [Fact]
        public void ReklamKesinlesmemisTahakkukSV_taslak_reklami_tahakkuk_satirlariyla_iptal_eder()
        {
            Beyan b = BeyanYaz();
            ReklamKesinlesmemisTahakkukSV sv = new ReklamKesinlesmemisTahakkukSV();
            ReklamKesilesmemisTahakkukType taslak = new ReklamKesilesmemisTahakkukType { ServisKontrol = Istek(), BolgeId = b.BolgeId };
            taslak.Reklam.SetDegisenler(taslak.Reklam.BolgeId = b.BolgeId);
            taslak.Reklam.SetDegisenler(taslak.Reklam.SicilId = b.Sicil.Id);
            taslak.Reklam.SetDegisenler(taslak.Reklam.BagimsizBolumId = b.Adres.Bolum.Id);
            taslak.Reklam.SetDegisenler(taslak.Reklam.BeyanTarihi = b.Tarih);
            taslak.Reklam.SetDegisenler(taslak.Reklam.KabulTarihi = b.Tarih);
            // The draft sets no declaration form.
            long taslakId = sv.ReklamBeyanKayit(taslak).Reklam.Id;
            // TahakkukDetayKayitEdilsinmi true saves the draft accrual line with the sign.
            ReklamKesilesmemisTahakkukType reklam = new ReklamKesilesmemisTahakkukType { ServisKontrol = Istek(), BolgeId = b.BolgeId, BvkKesDetayReklamBeyanId = taslakId, TahakkukDetayKayitEdilsinmi = true };
            reklam.KapsamReklam.SetDegisenler(reklam.KapsamReklam.BvkKesDetayReklamBeyanId = taslakId);
            reklam.KapsamReklam.SetDegisenler(reklam.KapsamReklam.ReklamSira = 1);
            reklam.KapsamReklam.SetDegisenler(reklam.KapsamReklam.FiyatGrubuId = b.FiyatGrubuId);
            reklam.KapsamReklam.SetDegisenler(reklam.KapsamReklam.VergiKalemiId = b.Vergi.Id);
            reklam.KapsamReklam.SetDegisenler(reklam.KapsamReklam.BeyanTarihi = b.Tarih);
            reklam.KapsamReklam.SetDegisenler(reklam.KapsamReklam.BaslamaTarihi = b.Tarih);
            // One draft accrual line of 50.
            reklam.ReklamThkKesDetayList.Add(new ReklamThkKesDetayCL { Yili = b.Tarih.Year, SbtVergiKalemiId = b.Vergi.Id, VadeTarihi = b.Tarih, Toplam = 50m });
            long reklamId = sv.KapsamReklamKayit(reklam).KapsamReklam.Id;
            // say counts the rows of a table under a condition ending in the sign's id.
            Func<string, long> say = tablo => Convert.ToInt64(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM " + tablo + reklamId));
            Assert.Equal(1L, say("REKLAMTHKKESDETAY WHERE BVKKESKAPSAMREKLAMID = "));
            // Cancels by the sign's id.
            ReklamKesilesmemisTahakkukType iptal = sv.ReklamIptal(new ReklamKesilesmemisTahakkukType { ServisKontrol = Istek(), kapsamReklamId = reklamId });
            Assert.False(iptal.IslemSonuc, iptal.IslemSonucAciklama);
            // Counts cannot be negative, so a sum of 0 means both counts are 0.
            Assert.Equal(0L, say("REKLAMTHKKESDETAY WHERE BVKKESKAPSAMREKLAMID = ") + say("BVKKESKAPSAMREKLAM WHERE ID = "));
        }

        // With two signs on one declaration each accrual counts once: per sign and in the total.
        [Fact]
        public void ReklamRapSicilReklamBilgileriSV_iki_reklamli_beyanin_tahakkukunu_bir_kez_toplar()
        {
            Beyan b = BeyanYaz(tutar: 90m);
            // A second sign of 60 on the same declaration.
            ReklamEkle(b, tutar: 60m);
            DataSet rapor = new ReklamRapSicilReklamBilgileriSV().BilgileriTopla(new SicilReklamBilgileriSorguKriteri { BslSicilKodu = b.Sicil.Kodu });
            // 90 + 60 = 150, with each line counted once.
            Assert.Equal(150m, Convert.ToDecimal(Assert.Single(rapor.Tables["GENELTOPLAMBILGILERI"].Rows.Cast<DataRow>())["TAHAKKUKTOPLAMI"]));
            // One row per sign, sorted before the compare.
            Assert.Equal(new[] { 60m, 90m }, rapor.Tables["TAHKTAHIPTBAKGENELTOPLAMBILGILERI"].Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["TAHAKKUKTOPLAMI"])).OrderBy(t => t));
        }

        // A range of regions reports every region in it; no district chosen means all districts.
        [Fact]
        public void ReklamRapGenelAnalizSV_bolge_araligini_ve_ilcesiz_secimi_raporlar()
        {
            // Each declaration gets its own region.
            Beyan b1 = BeyanYaz(), b2 = BeyanYaz();
            // The region range runs from b1's region to b2's.
            DataTable detay = new ReklamRapGenelAnalizSV().RaporTablo(new RapGenelAnalizSorguKriteri { Istek = Istek(), BslBolgeId = b1.BolgeId, BtsBolgeId = b2.BolgeId, BslIslemTarihi = b1.Tarih.AddDays(-1), BtsIslemTarihi = b1.Tarih.AddDays(1), NumIlceIdler = "" }).Data.Tables["DETAYTABLO"];
            // Each declaration's region appears in the detail.
            foreach (Beyan b in new[] { b1, b2 })
                Assert.Contains(detay.Rows.Cast<DataRow>(), r => Convert.ToInt64(r["SBTBOLGEID"]) == b.BolgeId);
        }

        // Name or company is one filter: with a registry number only that taxpayer is found.
        [Fact]
        public void WebReklamSV_ad_veya_firma_aramasi_diger_suzgecleri_korur()
        {
            Beyan b = BeyanYaz();
            // A second taxpayer also named REKLAMCI, which matches the name or company filter.
            BeyanYaz();
            DataTable liste = new WebReklamSV().SicilListesi(new SicilAramaType { ServisKontrol = Istek(), SicilNo = b.Sicil.Kodu, Adi = "REKLAMCI", Firma = "REKLAMCI" }).Data.Tables["SICILLISTESI"];
            // With the registry number given, only b's taxpayer is found.
            Assert.Equal(b.Sicil.Id, Convert.ToInt64(Assert.Single(liste.Rows.Cast<DataRow>())["ID"]));
        }
    }
}
