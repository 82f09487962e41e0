/*
 * These xUnit tests exercise the ZabitaRuhsat services against a live database. The ZabitaVt
 * fixture builds that database once for the class and keeps the error text from building it. Each
 * test then makes its own service objects and gets a fresh request from Istek for every call. One
 * test takes a reason record through save, read, search and cancel. Another shows that the
 * settings stay in a single row.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using BelmeRo.Lib.CIstek;
using Backend.Tests.NumaratajWS;
using ZabitaRuhsat.Lib.CInterface;
using ZabitaRuhsat.Lib.CLib;
using ZabitaRuhsat.WS.ZabitaRuhsatServis;
using Xunit;

namespace Backend.Tests.ZabitaRuhsatWS
{
    /// <summary>
    /// Creates the objects of 002, 031, 027 and 006 (through 027's fixture) and then this part's
    /// tables and functions through its own SrvVeriTabani, once for the test class.
    /// </summary>
    public class ZabitaVt
    {
        /// <summary>
        /// The text VtOlustur returned; the first test treats null or empty as success and prints
        /// anything else.
        /// </summary>
        public string Hata;

        public ZabitaVt()
        {
            // The instance itself is discarded; only its constructor's work is needed, and it must
            // finish before VtOlustur runs.
            new NumaratajVt();
            Hata = new SrvVeriTabani().VtOlustur(new VtOlusturType { ServisKontrol = ZabitaRuhsatWSTests.Istek() });
        }
    }

    public partial class ZabitaRuhsatWSTests : IClassFixture<ZabitaVt>
    {
        /// <summary>
        /// AppSettings yields null when the key is missing, so each request would then carry a null
        /// licence.
        /// </summary>
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        static readonly Random Rnd = new Random();
        readonly ZabitaVt vt;

        public ZabitaRuhsatWSTests(ZabitaVt vt)
        {
            this.vt = vt;
        }

        /// <summary>
        /// Every service call below takes a new request from here instead of sharing one, so each
        /// carries the current time.
        /// </summary>
        internal static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        // A code that no earlier run has used: the tables keep their rows between runs.
        static long Kod()
        {
            // The upper bound of Random.Next is exclusive, so codes run from 100000 to 99999998.
            return Rnd.Next(100000, 99999999);
        }

        [Fact]
        public void SrvVeriTabani_tablolari_hatasiz_olusturur()
        {
            Assert.True(string.IsNullOrEmpty(vt.Hata), vt.Hata);
        }

        [Fact]
        public void SrvVeriTabani_istek_kontrolu_olmadan_calismaz()
        {
            // A request object with no ServisKontrol set must make VtOlustur throw, of whatever
            // exception type.
            Assert.ThrowsAny<Exception>(() => new SrvVeriTabani().VtOlustur(new VtOlusturType()));
        }

        [Fact]
        public void TntRhVerilisNedenSV_kaydeder_okur_konumlanir_iptal_eder()
        {
            TntRhVerilisNedenSV sv = new TntRhVerilisNedenSV();
            long kod = Kod();
            TntRhVerilisNedenType yaz = new TntRhVerilisNedenType { ServisKontrol = Istek() };
            yaz.VerilisNedenBilgisi.Kodu = kod;
            // The assignment sets Adi and hands the same value to SetDegisenler in one step.
            yaz.VerilisNedenBilgisi.SetDegisenler(yaz.VerilisNedenBilgisi.Adi = "NEDEN " + kod);
            TntRhVerilisNedenCL kayit = sv.Islem("KAYIT", yaz).VerilisNedenBilgisi;
            Assert.True(kayit.KayitEdildimi);
            Assert.True(kayit.Id > 0);

            TntRhVerilisNedenType oku = new TntRhVerilisNedenType { ServisKontrol = Istek() };
            oku.VerilisNedenBilgisi.Kodu = kayit.Kodu;
            TntRhVerilisNedenCL okunan = sv.Islem("OKUKEY", oku).VerilisNedenBilgisi;
            Assert.Equal(kayit.Id, okunan.Id);
            Assert.Equal("NEDEN " + kod, okunan.Adi);

            // The search text is lower case while the stored name is upper case. Assert.Single
            // then demands exactly one matching row, which the random code keeps apart from other
            // rows.
            DataTable dt = sv.GridListe(new TntRhVerilisNedenType { ServisKontrol = Istek(), aramaTuru = 2, aramaAdi = "neden " + kod }).Tables[0];
            Assert.Equal(kayit.Id, Convert.ToInt64(Assert.Single(dt.Rows.Cast<DataRow>())["ID"]));

            TntRhVerilisNedenType iptal = new TntRhVerilisNedenType { ServisKontrol = Istek() };
            iptal.VerilisNedenBilgisi.Id = kayit.Id;
            sv.Islem("IPTAL", iptal);
            TntRhVerilisNedenType tekrar = new TntRhVerilisNedenType { ServisKontrol = Istek() };
            tekrar.VerilisNedenBilgisi.Id = kayit.Id;
            // After IPTAL the same Id still reads without error, but KayitVarmi reports no record.
            Assert.False(sv.Islem("OKUID", tekrar).VerilisNedenBilgisi.KayitVarmi);
        }
        // The settings live in row 1 only: a save with no Id makes that row once, and each later
        // save with no Id writes over it.
        [Fact]
        public void RhSabitler_ayarlari_tek_satirda_tutar()
        {
            RhSabitler sv = new RhSabitler();
            foreach (string sablon in new[] { "SABLON A " + Kod(), "SABLON B " + Kod() })
            {
                RhSabitlerType yaz = new RhSabitlerType { ServisKontrol = Istek() };
                yaz.ParametreBilgisi.SetDegisenler(yaz.ParametreBilgisi.SmsSablon = sablon);
                yaz.ParametreBilgisi.SetDegisenler(yaz.ParametreBilgisi.SmsAktif = 1);
                // Both passes expect Id 1, the second one included.
                Assert.Equal(1, sv.Islem("KAYIT", yaz).ParametreBilgisi.Id);

                RhSabitlerType oku = new RhSabitlerType { ServisKontrol = Istek() };
                oku.ParametreBilgisi.Id = 1;
                Assert.Equal(sablon, sv.Islem("OKUID", oku).ParametreBilgisi.SmsSablon);
            }
            // Two saves must still leave exactly one row in the table.
            Assert.Equal(1L, Convert.ToInt64(BelmeRo.WS.Vt.VtIslem.ExecuteScalar("SELECT COUNT(*) FROM RHSABITLER")));
        }
    }
}
