/*
 * Tests KentCommon's rounding and VAT helpers and RakamToYazi's amount-to-words conversion, with
 * no database.
 */
using Kent.Common;
using Xunit;

namespace Backend.Tests
{
    public class KentTests
    {
        [Fact]
        public void KentSayiYuvarla_her_yuvarlama_sekli()
        {
            // Sabit cuts off the extra digits, so 2.349 gives 2.34 and is not rounded up.
            Assert.Equal(2.34m, KentCommon.KentSayiYuvarla(2.349m, YuvarlamaSekli.Sabit, 2));
            Assert.Equal(2.35m, KentCommon.KentSayiYuvarla(2.345m, YuvarlamaSekli.Normal, 2));
            Assert.Equal(2.35m, KentCommon.KentSayiYuvarla(2.345m, YuvarlamaSekli.Arthmetik, 2));
            // For -2.345, Oto moves the midpoint away from zero, as Normal does for the positive
            // value.
            Assert.Equal(-2.35m, KentCommon.KentSayiYuvarla(-2.345m, YuvarlamaSekli.Oto, 2));
            // Asagi turns -2.341 into -2.35, moving toward negative infinity. Yukari turns 2.341
            // into 2.35, moving toward positive infinity.
            Assert.Equal(-2.35m, KentCommon.KentSayiYuvarla(-2.341m, YuvarlamaSekli.Asagi, 2));
            Assert.Equal(2.35m, KentCommon.KentSayiYuvarla(2.341m, YuvarlamaSekli.Yukari, 2));
        }

        [Fact]
        public void KdvHesapla_dahil_ve_haric()
        {
            // Mode 1 treats 118 as VAT-included: 118 / 1.18 = 100 net and 18 VAT. Mode 2 treats
            // 100 as net and adds 18. Mode 3 gives no VAT.
            KentKdv dahil = KentCommon.KdvHesapla(1, 18, 118m);
            Assert.Equal(18m, dahil.Kdv);
            Assert.Equal(100m, dahil.Tutar);
            KentKdv haric = KentCommon.KdvHesapla(2, 18, 100m);
            Assert.Equal(18m, haric.Kdv);
            Assert.Equal(100m, haric.Tutar);
            Assert.Equal(0m, KentCommon.KdvHesapla(3, 18, 100m).Kdv);
        }

        [Fact]
        public void Tutar_yaziya_cevrilir()
        {
            // The decimal overload writes capitals with TL and a trailing space. The integer
            // overload writes title-case words, with Negatif for a minus sign.
            Assert.Equal("BİN İKİYÜZOTUZDÖRT TL ", RakamToYazi.YaziyaCevir(1234m));
            Assert.StartsWith("YÜZ TL ELLİ", RakamToYazi.YaziyaCevir(100.50m));
            Assert.Equal("Negatif On İki", RakamToYazi.YaziyaCevir(-12));
        }

        [Fact]
        public void Tam_sayi_binler_ve_milyonlarla_yaziya_cevrilir()
        {
            Assert.Equal("Bin Beş", RakamToYazi.YaziyaCevir(1005));
            Assert.Equal("Bir Milyon", RakamToYazi.YaziyaCevir(1000000));
        }
    }
}
