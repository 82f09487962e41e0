/*
 * Tests the identity and address query service and the log it writes. The fixture starts a
 * register server, and tests put people into it through its setup contract. Each test then calls
 * KpsServisSV with a ServisIstek and reads DORLEZALOG.SERVISKPSLOG by identity number to see what
 * was logged. Identity numbers are random, so rows left by earlier runs do not enter the counts
 * made here. Further tests cover refusal of a reused request, the cut-off of long logged answers
 * and reuse of the factory's token.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.ServiceModel;
using Backend.Tests.BelmeRoWS;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.BelmeRoServis;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis;
using ElbeDor.Lib.KimlikNoSorgulaAdresServis;
using ElbeDor.Lib.YakinlikListesiAraTCNoServis;
using ElbeDor.WS.CIslem;
using ElbeDor.WS.ElbeDorServis;
using ElbeDor.WS.Utilities;
using Oracle.DataAccess.Client;
using Stubs.Kps;
using Xunit;

namespace Backend.Tests.ElbeDorWS
{
    /// <summary>
    /// Creates 002's objects (the query log DORLEZALOG.SERVISKPSLOG among them) through its fixture
    /// and starts the identity and address register stand-in (stubs/Kps) at the address
    /// Host/App.config names.
    /// </summary>
    public class KpsVt
    {
        public KpsVt()
        {
            new BelmeRoVt();
            // The register server is started here, once for the class, because xUnit builds this
            // fixture a single time and shares it.
            BelmeRoVt.AyriThreaddeAc(KpsSunucu.Baslat);
        }
    }

    public class ElbeDorWSTests : IClassFixture<KpsVt>
    {
        static readonly Random Rnd = new Random();

        // A request built as a client builds it: one hash a request, the host's licence value, the
        // link its sign-in made.
        static ServisIstek Istek(long linkNo = 0)
        {
            // The licence comes from the LisansNo app setting, and LinkNo stays 0 unless a link
            // from a sign-in is passed in.
            return new ServisIstek { LinkNo = linkNo, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, KurumLisans = ConfigurationManager.AppSettings["LisansNo"] }.YeniServisIstek();
        }

        // An eleven-digit identity number that no earlier run has used.
        static long YeniKimlikNo()
        {
            // A nine-digit draw times 100 plus 10 to 98 gives eleven digits, for example 123456789
            // × 100 + 42 = 12345678942. The L suffix keeps the product a long, since 999999998 ×
            // 100 overflows an int.
            return Rnd.Next(100000000, 999999999) * 100L + Rnd.Next(10, 99);
        }

        // Puts a person into the register through the stand-in's setup call.
        static void Kaydet(long kimlikNo, BilesikKutukBilgileri kutuk, long? adresNo)
        {
            // A new channel factory is opened for each setup call and closed right after it. The
            // address comes from KpsSunucu.KurulumAdresi.
            ChannelFactory<IKpsKurulum> f = new ChannelFactory<IKpsKurulum>(new BasicHttpBinding(), new EndpointAddress(KpsSunucu.KurulumAdresi));
            f.CreateChannel().Ekle(kimlikNo, kutuk, adresNo);
            f.Close();
        }

        static DataTable LogSatirlari(long kimlikNo)
        {
            // KIMLIKNO is bound by name, and every log row for the number is returned, so callers
            // can count them.
            return VtIslem.ExecuteReader("SELECT * FROM DORLEZALOG.SERVISKPSLOG WHERE KIMLIKNO = :KIMLIKNO",
                new List<OracleParameter> { new OracleParameter("KIMLIKNO", kimlikNo) });
        }

        static List<BilesikKutukSorgulaKimlikNoSorguKriteri> Kriter(long kimlikNo)
        {
            return new List<BilesikKutukSorgulaKimlikNoSorguKriteri> { new BilesikKutukSorgulaKimlikNoSorguKriteri { KimlikNo = kimlikNo } };
        }

        [Fact]
        public void KpsServisSV_kimlik_ve_adresi_kayittan_getirir_sorguyu_loglar()
        {
            long no = YeniKimlikNo();
            long adresNo = Rnd.Next(1000000, 9999999);
            Kaydet(no, new BilesikKutukBilgileri
            {
                TCVatandasiKisiKutukleri = new TCVatandasiKisiKutukleri
                {
                    KisiBilgisi = new TCKisiBilgisi { TemelBilgisi = new KisiTemelBilgisi { Ad = "AYSE", Soyad = "YILMAZ", DogumTarih = new TarihBilgisi { Gun = 3, Ay = 5, Yil = 1980 } } },
                    TCKKBilgisi = new TCKK { TCKimlikNo = no, SeriNo = "A01B23456" }
                }
            }, adresNo);

            // The client signs in first (002's default user) and sends its link with each request.
            string sifre = VtIslem.ExecuteScalar("SELECT SIFRE FROM SERVISKULLANICI WHERE ID = 1").ToString();
            // The password is read from SERVISKULLANICI so that sign-in succeeds. The IP given
            // here is the one the log row is later expected to carry.
            long linkNo = new SrvGenelSV().LinkUret(new Link { KullaniciId = 1, Tarih = DateTime.Now, IpNo = "10.1.2.3", MacId = "AA-BB-CC", KullaniciSifre = sifre }).LinkNo;

            KpsServisSV sv = new KpsServisSV();
            BilesikKutukBilgileriSonucu kutuk = sv.BilesikKutukSorgulaKimlikNoServis(Kriter(no), Istek(linkNo));
            // A null HataBilgisi marks a successful query. The error test below shows it is filled
            // when the number is unknown.
            Assert.Null(kutuk.HataBilgisi);
            TCVatandasiKisiKutukleri kisi = kutuk.SorguSonucu.Single().TCVatandasiKisiKutukleri;
            Assert.Equal("YILMAZ", kisi.KisiBilgisi.TemelBilgisi.Soyad);
            Assert.Equal(1980, kisi.KisiBilgisi.TemelBilgisi.DogumTarih.Yil);
            Assert.Equal(no, kisi.TCKKBilgisi.TCKimlikNo);

            // The identity query is logged with the number asked, the asking user and its link's address.
            DataRow log = LogSatirlari(no).Rows.Cast<DataRow>().Single();
            Assert.Equal("BilesikKutukSorgulaKimlikNoServis(266)", log["SORGULANANSERVISADI"]);
            Assert.Equal("KimlikNo:" + no, log["SORGUGTYPE"]);
            Assert.Equal("ADMIN", log["KULLANICIKODU"]);
            Assert.Equal(linkNo, Convert.ToInt64(log["LINKNO"]));
            Assert.Equal("10.1.2.3", log["IPADRES"]);

            KimlikNoileKisiAdresBilgileriSonucu adres = sv.KimlikNoSorgulaAdresServis(
                new List<KimlikNoileAdresSorguKriteri> { new KimlikNoileAdresSorguKriteri { KimlikNo = no } }, Istek());
            Assert.Equal(adresNo, adres.SorguSonucu.Single().YerlesimYeriAdresi.AdresNo);
        }

        [Fact]
        public void BilesikKutuk_kayitta_olmayan_numaranin_hatasini_verir_ve_loglar()
        {
            long no = YeniKimlikNo();
            BilesikKutukBilgileriSonucu sonuc = new KpsServisSV().BilesikKutukSorgulaKimlikNoServis(Kriter(no), Istek());
            Assert.NotNull(sonuc.HataBilgisi);
            // On an unknown number SorguSonucu comes back empty rather than null, and the query is
            // still logged once.
            Assert.Empty(sonuc.SorguSonucu);
            Assert.Equal(1, LogSatirlari(no).Rows.Count);
        }

        [Fact]
        public void YakinlikListesi_kullanilmis_istegi_kayda_gitmeden_reddeder()
        {
            ServisIstek istek = Istek();
            // Checking the request once here marks it as processed, so the service call below
            // receives a request that has already been used.
            ServisIstekIslemCI.IstekKontrol(istek);
            List<YakinlikListesiAraTCNoSorguKriteri> liste = new List<YakinlikListesiAraTCNoSorguKriteri> { new YakinlikListesiAraTCNoSorguKriteri { TCKimlikNo = YeniKimlikNo() } };
            // Assert.Throws needs the thrown type to be exactly Exception, not a subclass of it.
            Exception ex = Assert.Throws<Exception>(() => new KpsServisSV().YakinlikListesiAraTCNoServis(liste, istek));
            Assert.Equal("Bu istek daha önce işlem görmüş!", ex.Message);
        }

        [Fact]
        public void KpsLogCI_uzun_cevabi_4000_karakterde_keser_istegi_olmayani_yazmaz()
        {
            long no = YeniKimlikNo();
            KpsVeri veri = new KpsVeri { KimlikNo = no, SorgulananServisAdi = "Deneme", GType = "KimlikNo:" + no, CType = new string('x', 4100), IstekCL = Istek() };
            Assert.True(new KpsLogCI().Log(veri));
            // Log cuts the CType of the object passed in, so the 4100 characters become 4000 on
            // the caller's object as well as in the stored column.
            Assert.Equal(4000, veri.CType.Length);
            Assert.Equal(4000, LogSatirlari(no).Rows[0]["SORGUCTYPE"].ToString().Length);

            long yok = YeniKimlikNo();
            // Without an IstekCL, Log still returns true, yet no row is written for the number.
            Assert.True(new KpsLogCI().Log(new KpsVeri { KimlikNo = yok, CType = "x" }));
            Assert.Equal(0, LogSatirlari(yok).Rows.Count);
        }

        [Fact]
        public void KpsServiceFactory_suresi_dolmamis_tokeni_yeniden_kullanir()
        {
            // Assert.Same compares references, so two calls in a row must hand back the same token
            // object.
            Assert.Same(KpsServiceFactory.Instance.CreateToken(), KpsServiceFactory.Instance.CreateToken());
        }
    }
}
