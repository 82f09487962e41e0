/*
 * Checks that each copy made by YeniServisIstek gets its own hash and leaves the licence behind,
 * that GetKentHashCode rebuilds the same hash only from the same licence value, and how a licence
 * code that is not registered, or is malformed, is answered.
 */
using System;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLisans;
using Xunit;

namespace Backend.Tests
{
    public class BelmeRoLibTests
    {
        [Fact]
        public void YeniServisIstek_her_istege_yeni_hash_verir_ve_lisansi_tasimaz()
        {
            ServisIstek istemci = new ServisIstek { LinkNo = 1, KullaniciId = 2, KullaniciKod = "k", KullaniciSifre = "s", KurumLisans = "TEST" };
            ServisIstek a = istemci.YeniServisIstek();
            ServisIstek b = istemci.YeniServisIstek();
            Assert.Equal(28, a.HashCode.Length);
            Assert.NotEqual(a.HashCode, b.HashCode);
            // The copy carries an empty KurumLisans while the client object keeps TEST, so the
            // licence value itself never travels with the request.
            Assert.Equal("", a.KurumLisans);
            Assert.Equal("TEST", istemci.KurumLisans);

            // The receiver rebuilds the same hash from the fields and its own licence value.
            string gelen = a.HashCode;
            a.KurumLisans = "TEST";
            a.GetKentHashCode();
            Assert.Equal(gelen, a.HashCode);
            a.KurumLisans = "BASKA";
            a.GetKentHashCode();
            Assert.NotEqual(gelen, a.HashCode);
        }

        [Fact]
        public void Lisans_kaydinda_olmayan_kod_reddedilir()
        {
            const string kod = "BLD-00000000-01-200001";
            Assert.Null(LisansIslem.BelediyeOku(kod));
            Assert.Throws<NullReferenceException>(() => LisansIslem.LisansliWsModulList(kod));
            // A code too short for the expected layout throws instead of giving null.
            Assert.Throws<ArgumentOutOfRangeException>(() => LisansIslem.BelediyeOku("BLD-1"));
        }
    }
}
