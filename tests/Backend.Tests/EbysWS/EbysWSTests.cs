/*
 * Drives the EBYS web services end to end against the database the fixture prepares. Each test
 * builds a typed wrapper around a bean and gives it a new ServisIstek. It sets fields, some
 * directly and some inside SetDegisenler, then calls Islem with an operation name such as KAYIT,
 * OKUKEY, OKUID or IPTAL and checks the bean that comes back. Birim saves a new unit for rows that
 * must point at one. The two report tests chain several saves and then read the first table of a
 * RaporlarSV result.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using BelmeRo.WS.Vt;
using Backend.Tests.BelmeRoWS;
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using Ebys.WS.CVt;
using Ebys.WS.EbysServis;
using Xunit;
using EbysKurumTipType = Ebys.Lib.CInterface.EbysKurumTipType;
using EbysArsivKonumType = Ebys.Lib.CInterface.EbysArsivKonumType;
using EbysSdpType = Ebys.Lib.CInterface.EbysSdpType;
using EbysEvrakHavaleBirimType = Ebys.Lib.CInterface.EbysEvrakHavaleBirimType;

namespace Backend.Tests.EbysWS
{
    /// <summary>
    /// Creates 002's objects (through its fixture) and then this part's tables, functions and view
    /// through its own VtOlustur, once for the test class.
    /// </summary>
    public class EbysVt
    {
        /// <summary>
        /// xUnit builds this fixture once before the first test of EbysWSTests and shares it across
        /// the class, so the schema work runs once rather than once per test.
        /// </summary>
        public EbysVt()
        {
            new BelmeRoVt();
            new VtOlustur().GetVtOlustur();
        }
    }

    public class EbysWSTests : IClassFixture<EbysVt>
    {
        /// <summary>
        /// Each service call gets a request of its own. The other test file shows that a request
        /// which has already been checked is refused with "Bu istek daha önce işlem görmüş!" if it
        /// is sent again.
        /// </summary>
        static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", KurumLisans = ConfigWebCL.LisansKodu }.YeniServisIstek();
        }

        /// <summary>
        /// One generator for the whole class, so successive Kod calls in a run draw from one
        /// sequence.
        /// </summary>
        static readonly Random Rnd = new Random();

        // A code no earlier run has used: the tables keep their rows between runs.
        static long Kod()
        {
            // The upper bound of Next is exclusive, so the result runs from 100000 to 999998 and
            // always has six digits.
            return Rnd.Next(100000, 999999);
        }

        // A unit written through EbysBirim's own save: rows of other tables point at it.
        static long Birim()
        {
            EbysBirimType yaz = new EbysBirimType { ServisKontrol = Istek() };
            yaz.EbysBirimBilgisi.Detsisno = Kod();
            // The assignment inside the argument both sets Adi and passes the new string to
            // SetDegisenler. A Detsisno of 123456 gives the name "BIRIM 123456".
            yaz.EbysBirimBilgisi.SetDegisenler(yaz.EbysBirimBilgisi.Adi = "BIRIM " + yaz.EbysBirimBilgisi.Detsisno);
            // Only the Id of the saved bean is returned, which is all the callers put into their
            // foreign key fields.
            return new EbysBirim().Islem("KAYIT", yaz).EbysBirimBilgisi.Id;
        }

        [Fact]
        public void EbysBirim_kaydeder_detsisle_ve_idyle_okur()
        {
            EbysBirim sv = new EbysBirim();
            long detsis = Kod();
            EbysBirimType yaz = new EbysBirimType { ServisKontrol = Istek() };
            yaz.EbysBirimBilgisi.Detsisno = detsis;
            yaz.EbysBirimBilgisi.SetDegisenler(yaz.EbysBirimBilgisi.Adi = "BIRIM " + detsis);
            EbysBirimBean kayit = sv.Islem("KAYIT", yaz).EbysBirimBilgisi;
            // KayitEdildimi is read from the bean that Islem returns, not from the one that was
            // sent.
            Assert.True(kayit.KayitEdildimi);

            EbysBirimType oku = new EbysBirimType { ServisKontrol = Istek() };
            oku.EbysBirimBilgisi.Detsisno = detsis;
            // The lookup request carries only Detsisno and leaves Id unset, so a match of Ids
            // shows that OKUKEY found the row by that number.
            EbysBirimBean okunan = sv.Islem("OKUKEY", oku).EbysBirimBilgisi;
            Assert.Equal(kayit.Id, okunan.Id);
            oku = new EbysBirimType { ServisKontrol = Istek() };
            oku.EbysBirimBilgisi.Id = kayit.Id;
            // This time only Id is set, and OKUID must return the name saved above.
            Assert.Equal("BIRIM " + detsis, sv.Islem("OKUID", oku).EbysBirimBilgisi.Adi);
            // An operation name that Islem does not handle yields null rather than an exception.
            Assert.Null(sv.Islem("YOK", new EbysBirimType { ServisKontrol = Istek() }));
        }

        [Fact]
        public void EbysUnvan_kaydeder_okur_iptal_eder()
        {
            EbysUnvan sv = new EbysUnvan();
            long kod = Kod();
            EbysUnvanType yaz = new EbysUnvanType { ServisKontrol = Istek() };
            // Kodu and Adi each pass through SetDegisenler, which differs from the unit save,
            // where Detsisno is set directly.
            yaz.EbysUnvanBilgisi.SetDegisenler(yaz.EbysUnvanBilgisi.Kodu = kod);
            yaz.EbysUnvanBilgisi.SetDegisenler(yaz.EbysUnvanBilgisi.Adi = "UNVAN " + kod);
            EbysUnvanBean kayit = sv.Islem("KAYIT", yaz).EbysUnvanBilgisi;
            Assert.True(kayit.Id > 0);

            EbysUnvanType oku = new EbysUnvanType { ServisKontrol = Istek() };
            oku.EbysUnvanBilgisi.Kodu = kod;
            Assert.Equal(kayit.Id, sv.Islem("OKUKEY", oku).EbysUnvanBilgisi.Id);
            EbysUnvanType sil = new EbysUnvanType { ServisKontrol = Istek() };
            sil.EbysUnvanBilgisi.Id = kayit.Id;
            // The cancel request carries only the Id, and its result is not checked here.
            sv.Islem("IPTAL", sil);
            oku = new EbysUnvanType { ServisKontrol = Istek() };
            oku.EbysUnvanBilgisi.Id = kayit.Id;
            // The read after IPTAL still returns a bean, but with KayitVarmi false, so a cancelled
            // row counts as absent when read by Id.
            Assert.False(sv.Islem("OKUID", oku).EbysUnvanBilgisi.KayitVarmi);
        }

        [Fact]
        public void EbysBelgeDil_kaydeder_okur()
        {
            EbysBelgeDil sv = new EbysBelgeDil();
            long kod = Kod();
            EbysBelgeDilType yaz = new EbysBelgeDilType { ServisKontrol = Istek() };
            yaz.EbysBelgeDilBilgisi.SetDegisenler(yaz.EbysBelgeDilBilgisi.Kodu = kod);
            yaz.EbysBelgeDilBilgisi.SetDegisenler(yaz.EbysBelgeDilBilgisi.Adi = "DIL " + kod);
            long id = sv.Islem("KAYIT", yaz).EbysBelgeDilBilgisi.Id;
            EbysBelgeDilType oku = new EbysBelgeDilType { ServisKontrol = Istek() };
            oku.EbysBelgeDilBilgisi.Id = id;
            Assert.Equal("DIL " + kod, sv.Islem("OKUID", oku).EbysBelgeDilBilgisi.Adi);
        }

        [Fact]
        public void EbysKurumTip_kaydeder_okur()
        {
            EbysKurumTip sv = new EbysKurumTip();
            long kod = Kod();
            EbysKurumTipType yaz = new EbysKurumTipType { ServisKontrol = Istek() };
            yaz.EbysKurumTipBilgisi.SetDegisenler(yaz.EbysKurumTipBilgisi.Kodu = kod);
            yaz.EbysKurumTipBilgisi.SetDegisenler(yaz.EbysKurumTipBilgisi.Adi = "TIP " + kod);
            EbysKurumTipType oku = new EbysKurumTipType { ServisKontrol = Istek() };
            // The Id returned by KAYIT goes straight into the read request, and both calls share
            // one service instance.
            oku.EbysKurumTipBilgisi.Id = sv.Islem("KAYIT", yaz).EbysKurumTipBilgisi.Id;
            Assert.Equal("TIP " + kod, sv.Islem("OKUID", oku).EbysKurumTipBilgisi.Adi);
        }

        [Fact]
        public void EbysKullaniciGrup_kaydeder_okur()
        {
            EbysKullaniciGrup sv = new EbysKullaniciGrup();
            long kod = Kod();
            EbysKullaniciGrupType yaz = new EbysKullaniciGrupType { ServisKontrol = Istek() };
            yaz.EbysKullaniciGrupBilgisi.SetDegisenler(yaz.EbysKullaniciGrupBilgisi.Kodu = kod);
            yaz.EbysKullaniciGrupBilgisi.SetDegisenler(yaz.EbysKullaniciGrupBilgisi.Adi = "GRUP " + kod);
            EbysKullaniciGrupType oku = new EbysKullaniciGrupType { ServisKontrol = Istek() };
            oku.EbysKullaniciGrupBilgisi.Id = sv.Islem("KAYIT", yaz).EbysKullaniciGrupBilgisi.Id;
            Assert.Equal("GRUP " + kod, sv.Islem("OKUID", oku).EbysKullaniciGrupBilgisi.Adi);
        }

        [Fact]
        public void EbysKullaniciRol_kaydeder_okur()
        {
            EbysKullaniciRol sv = new EbysKullaniciRol();
            long kod = Kod();
            EbysKullaniciRolType yaz = new EbysKullaniciRolType { ServisKontrol = Istek() };
            yaz.EbysKullaniciRolBilgisi.SetDegisenler(yaz.EbysKullaniciRolBilgisi.Kodu = kod);
            yaz.EbysKullaniciRolBilgisi.SetDegisenler(yaz.EbysKullaniciRolBilgisi.Adi = "ROL " + kod);
            EbysKullaniciRolType oku = new EbysKullaniciRolType { ServisKontrol = Istek() };
            oku.EbysKullaniciRolBilgisi.Id = sv.Islem("KAYIT", yaz).EbysKullaniciRolBilgisi.Id;
            Assert.Equal("ROL " + kod, sv.Islem("OKUID", oku).EbysKullaniciRolBilgisi.Adi);
        }

        [Fact]
        public void EbysArsivFormat_kaydeder_okur()
        {
            EbysArsivFormat sv = new EbysArsivFormat();
            long kod = Kod();
            EbysArsivFormatType yaz = new EbysArsivFormatType { ServisKontrol = Istek() };
            yaz.EbysArsivFormatBilgisi.SetDegisenler(yaz.EbysArsivFormatBilgisi.Kodu = kod);
            yaz.EbysArsivFormatBilgisi.SetDegisenler(yaz.EbysArsivFormatBilgisi.Adi = "FORMAT " + kod);
            EbysArsivFormatType oku = new EbysArsivFormatType { ServisKontrol = Istek() };
            oku.EbysArsivFormatBilgisi.Id = sv.Islem("KAYIT", yaz).EbysArsivFormatBilgisi.Id;
            Assert.Equal("FORMAT " + kod, sv.Islem("OKUID", oku).EbysArsivFormatBilgisi.Adi);
        }

        [Fact]
        public void EbysArsivKonum_kaydeder_okur()
        {
            EbysArsivKonum sv = new EbysArsivKonum();
            // This type has no Kodu, so the random code goes into the name, which the read is then
            // compared against.
            string ad = "KONUM " + Kod();
            EbysArsivKonumType yaz = new EbysArsivKonumType { ServisKontrol = Istek() };
            yaz.EbysArsivKonumBilgisi.SetDegisenler(yaz.EbysArsivKonumBilgisi.Adi = ad);
            // EbysBirimId must name an existing unit, so one is saved first through Birim.
            yaz.EbysArsivKonumBilgisi.SetDegisenler(yaz.EbysArsivKonumBilgisi.EbysBirimId = Birim());
            EbysArsivKonumType oku = new EbysArsivKonumType { ServisKontrol = Istek() };
            oku.EbysArsivKonumBilgisi.Id = sv.Islem("KAYIT", yaz).EbysArsivKonumBilgisi.Id;
            Assert.Equal(ad, sv.Islem("OKUID", oku).EbysArsivKonumBilgisi.Adi);
        }

        [Fact]
        public void EbysSdp_kaydeder_okur()
        {
            EbysSdp sv = new EbysSdp();
            long kod = Kod();
            EbysSdpType yaz = new EbysSdpType { ServisKontrol = Istek() };
            yaz.EbysSdpBilgisi.SetDegisenler(yaz.EbysSdpBilgisi.Kodu = kod);
            // TamKodu is the decimal text of Kodu, so a Kodu of 123456 gives "123456".
            yaz.EbysSdpBilgisi.SetDegisenler(yaz.EbysSdpBilgisi.TamKodu = kod.ToString());
            yaz.EbysSdpBilgisi.SetDegisenler(yaz.EbysSdpBilgisi.Adi = "SDP " + kod);
            EbysSdpType oku = new EbysSdpType { ServisKontrol = Istek() };
            oku.EbysSdpBilgisi.Id = sv.Islem("KAYIT", yaz).EbysSdpBilgisi.Id;
            Assert.Equal("SDP " + kod, sv.Islem("OKUID", oku).EbysSdpBilgisi.Adi);
        }

        [Fact]
        public void RaporlarSV_personel_birim_yetki_raporu_aktif_personeli_bulur()
        {
            EbysUnvanType unvan = new EbysUnvanType { ServisKontrol = Istek() };
            // A new title is created so that the UnvanIDler filter below can match only the person
            // saved in this test.
            unvan.EbysUnvanBilgisi.SetDegisenler(unvan.EbysUnvanBilgisi.Kodu = Kod());
            unvan.EbysUnvanBilgisi.SetDegisenler(unvan.EbysUnvanBilgisi.Adi = "UNVAN " + unvan.EbysUnvanBilgisi.Kodu);
            long unvanId = new EbysUnvan().Islem("KAYIT", unvan).EbysUnvanBilgisi.Id;
            EbysPersonelType yaz = new EbysPersonelType { ServisKontrol = Istek() };
            // Adding a six-digit code to 10000000000 gives an eleven-digit number, for example
            // 10000123456. It is set without SetDegisenler.
            yaz.EbysPersonelBilgisi.TcKimlikNo = 10000000000 + Kod();
            // Adi draws its own code, separate from the one in the identity number.
            yaz.EbysPersonelBilgisi.SetDegisenler(yaz.EbysPersonelBilgisi.Adi = "AD" + Kod());
            yaz.EbysPersonelBilgisi.SetDegisenler(yaz.EbysPersonelBilgisi.Soyadi = "SOYAD");
            // Aktif = 1 is the value that the Durumu "1" filter below is expected to match.
            yaz.EbysPersonelBilgisi.SetDegisenler(yaz.EbysPersonelBilgisi.Aktif = 1);
            yaz.EbysPersonelBilgisi.SetDegisenler(yaz.EbysPersonelBilgisi.EbysUnvanId = unvanId);
            long personelId = new EbysPersonel().Islem("KAYIT", yaz).EbysPersonelBilgisi.Id;

            // Active staff only, of the new title: the status filter reads the staff table, not the
            // report's decoded 'Aktif'/'Pasif' column.
            EbysPersonelKriteri kriter = new EbysPersonelKriteri { Istek = Istek(), PersonelTuru = "0", Durumu = "1", BirimIDler = "", GrupIDler = "", BelgeErisimIDler = "", UnvanIDler = unvanId.ToString() };
            // Tables[0] is the first table of the DataSet the report returns.
            DataTable rapor = new RaporlarSV().PersonelBirimYetkiRapor(kriter).Tables[0];
            // Assert.Single fails on zero rows and on more than one. Convert.ToInt64 turns
            // whatever numeric type the ID column holds into a long before the comparison.
            Assert.Equal(personelId, Convert.ToInt64(Assert.Single(rapor.Rows.Cast<DataRow>())["ID"]));
        }

        [Fact]
        public void RaporlarSV_giden_belgenin_havalesinde_havale_edilen_birimi_verir()
        {
            EbysPersonelType personel = new EbysPersonelType { ServisKontrol = Istek() };
            personel.EbysPersonelBilgisi.TcKimlikNo = 10000000000 + Kod();
            personel.EbysPersonelBilgisi.SetDegisenler(personel.EbysPersonelBilgisi.Adi = "AD" + Kod());
            personel.EbysPersonelBilgisi.SetDegisenler(personel.EbysPersonelBilgisi.Soyadi = "SOYAD");
            EbysBelgeTurType tur = new EbysBelgeTurType { ServisKontrol = Istek() };
            tur.EbysBelgeTurBilgisi.Kodu = Kod();
            // Kodu and Tur are set directly, while only Adi passes through SetDegisenler.
            tur.EbysBelgeTurBilgisi.Tur = 1;
            tur.EbysBelgeTurBilgisi.SetDegisenler(tur.EbysBelgeTurBilgisi.Adi = "BELGE " + tur.EbysBelgeTurBilgisi.Kodu);
            EbysBelgeDilType dil = new EbysBelgeDilType { ServisKontrol = Istek() };
            dil.EbysBelgeDilBilgisi.SetDegisenler(dil.EbysBelgeDilBilgisi.Kodu = Kod());
            dil.EbysBelgeDilBilgisi.SetDegisenler(dil.EbysBelgeDilBilgisi.Adi = "DIL " + dil.EbysBelgeDilBilgisi.Kodu);
            EbysEvrakType evrak = new EbysEvrakType { ServisKontrol = Istek() };
            EbysEvrakBean b = evrak.EbysEvrakBilgisi;
            b.EbysBirimId = Birim();
            // The person, document type and language are each saved first, and their Ids are
            // placed on the document bean before the document's own KAYIT.
            b.EbysPersonelId = new EbysPersonel().Islem("KAYIT", personel).EbysPersonelBilgisi.Id;
            b.EbysBelgeTurId = new EbysBelgeTur().Islem("KAYIT", tur).EbysBelgeTurBilgisi.Id;
            b.EbysBelgeDilId = new EbysBelgeDil().Islem("KAYIT", dil).EbysBelgeDilBilgisi.Id;
            b.EvrakTipi = 2;
            // Only Konusu goes through SetDegisenler, while the foreign keys and EvrakTipi above
            // are set directly on the bean.
            b.SetDegisenler(b.Konusu = "KONU " + Kod());
            long evrakId = new EbysEvrak().Islem("KAYIT", evrak).EbysEvrakBilgisi.Id;

            // The outgoing document goes to another unit: its routing rows name that unit.
            EbysBirimType birim = new EbysBirimType { ServisKontrol = Istek() };
            // A second call to Birim makes a different unit to receive the routing. Its name is
            // read back through OKUID so the report text can be compared with it.
            birim.EbysBirimBilgisi.Id = Birim();
            string birimAdi = new EbysBirim().Islem("OKUID", birim).EbysBirimBilgisi.Adi;
            EbysEvrakHavaleBirimType havale = new EbysEvrakHavaleBirimType { ServisKontrol = Istek() };
            EbysEvrakHavaleBirimBean h = havale.EbysEvrakHavaleBirimBilgisi;
            h.SetDegisenler(h.EbysEvrakId = evrakId);
            // The sending unit is the document's own unit, and the receiving unit is the one just
            // made.
            h.SetDegisenler(h.HavaleEdeneBirimId = b.EbysBirimId);
            h.SetDegisenler(h.EbysBirimId = birim.EbysBirimBilgisi.Id);
            new EbysEvrakHavaleBirim().Islem("KAYIT", havale);

            DataTable rapor = new RaporlarSV().EvrakBilgi(new EbysSorguKriteri { Istek = Istek(), EbysEvrakID = evrakId }).Tables[0];
            // First throws if no row's EVRAK text begins with "5.", and the row it returns is the
            // one whose ACIKLAMA is checked.
            DataRow satir = rapor.Rows.Cast<DataRow>().First(r => ((string)r["EVRAK"]).StartsWith("5."));
            // The trailing "\r\n" pins the end of the name. Expected text for "BIRIM 123456" is
            // not contained in a line reading "BIRIM 1234567".
            Assert.Contains("Havale Edilen Birim :" + birimAdi + "\r\n", (string)satir["ACIKLAMA"]);
        }
    }
}
