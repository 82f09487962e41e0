/*
 * Integration tests for the document services and the services around them, each driven through
 * the service's Islem call with an operation string such as KAYIT, OKUID, OKUKEY, IPTAL or SAYIAL.
 * Every test builds a request type, fills its Bilgisi bean, and marks fields through
 * SetDegisenler. It saves, takes the Id from the response, then reads the row back and compares
 * the fields. The static helpers write the rows a record points at first: unit, staff,
 * institution, document type, language and file plan, each under a random code. Every service call
 * gets a fresh ServisIstek from Istek(), because a request is accepted only once. Some tests also
 * go straight to the database through VtIslem or to folders under the temp path; the single
 * settings row is shared, and the file tests rewrite its roots before they use them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using Ebys.WS.EbysServis;
using Xunit;
using Ebys.Lib.EMobil.Type;
using EbysEvrakTurType = Ebys.Lib.CInterface.EbysEvrakTurType;
using VtOlusturType = Ebys.Lib.CInterface.VtOlusturType;
using EbysSemaBirimType = Ebys.Lib.CInterface.EbysSemaBirimType;
using EbysEvrakIlgiType = Ebys.Lib.CInterface.EbysEvrakIlgiType;
using EbysEvrakPostaType = Ebys.Lib.CInterface.EbysEvrakPostaType;
using EbysEvrakHavaleBirimType = Ebys.Lib.CInterface.EbysEvrakHavaleBirimType;
using EbysEvrakHavaleKurumType = Ebys.Lib.CInterface.EbysEvrakHavaleKurumType;
using EbysEvrakHavalePersonelType = Ebys.Lib.CInterface.EbysEvrakHavalePersonelType;
using EbysEvrakZimmetPersonelType = Ebys.Lib.CInterface.EbysEvrakZimmetPersonelType;
using EbysArsivKonumType = Ebys.Lib.CInterface.EbysArsivKonumType;
using EbysSdpType = Ebys.Lib.CInterface.EbysSdpType;
using EbysBirimYetkiType = Ebys.Lib.CInterface.EbysBirimYetkiType;
using EbysBirimSdpYetkiType = Ebys.Lib.CInterface.EbysBirimSdpYetkiType;

namespace Backend.Tests.EbysWS
{
    /// <summary>
    /// Documents and the services around them: the rows a document points at (unit, staff,
    /// institution, document type, language) are written through their own services first.
    /// </summary>
    public class EbysWSEvrakTests : IClassFixture<EbysVt>
    {
        static ServisIstek Istek()
        {
            // Builds the request header every call carries: link 1, user 1, code ADMIN and the
            // configured licence, finished by YeniServisIstek(). Callers build a new one per call
            // instead of reusing one, since a used request is refused (see the EbysLog and
            // SrvVeriTabani tests).
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", KurumLisans = ConfigWebCL.LisansKodu }.YeniServisIstek();
        }

        /// <summary>
        /// One shared generator for the whole class, so the codes from Kod() vary from call to call
        /// within a run.
        /// </summary>
        static readonly Random Rnd = new Random();

        // A code no earlier run has used: the tables keep their rows between runs.
        static long Kod()
        {
            // The upper bound of Next is exclusive, so codes run from 100000 to 999998 and always
            // have six digits. For example, Birim() turns code 123456 into the name "BIRIM
            // 123456".
            return Rnd.Next(100000, 999999);
        }

        static long Birim()
        {
            // Writes a unit and returns only the Id that KAYIT assigned. The Detsisno is the
            // random code.
            EbysBirimType yaz = new EbysBirimType { ServisKontrol = Istek() };
            yaz.EbysBirimBilgisi.Detsisno = Kod();
            // The name is derived from the code, so "BIRIM " is a fixed prefix. The report test
            // relies on that prefix when it looks for the creating unit.
            yaz.EbysBirimBilgisi.SetDegisenler(yaz.EbysBirimBilgisi.Adi = "BIRIM " + yaz.EbysBirimBilgisi.Detsisno);
            return new EbysBirim().Islem("KAYIT", yaz).EbysBirimBilgisi.Id;
        }

        static EbysPersonelBean Personel()
        {
            // Writes an active staff member and returns the whole saved bean, because callers need
            // its Id, TcKimlikNo and Adi.
            EbysPersonelType yaz = new EbysPersonelType { ServisKontrol = Istek() };
            // Adds the six-digit code to ten billion, which gives an 11-digit identity number. For
            // example, code 123456 gives 10000123456.
            yaz.EbysPersonelBilgisi.TcKimlikNo = 10000000000 + Kod();
            // The name takes a second, separate random code, so it does not follow from the
            // identity number.
            yaz.EbysPersonelBilgisi.SetDegisenler(yaz.EbysPersonelBilgisi.Adi = "AD" + Kod());
            yaz.EbysPersonelBilgisi.SetDegisenler(yaz.EbysPersonelBilgisi.Soyadi = "SOYAD");
            yaz.EbysPersonelBilgisi.SetDegisenler(yaz.EbysPersonelBilgisi.Aktif = 1);
            return new EbysPersonel().Islem("KAYIT", yaz).EbysPersonelBilgisi;
        }

        static long Kurum()
        {
            // Writes an institution with the same scheme as Birim(): a random Detsisno and a name
            // derived from it. Returns the new Id.
            EbysKurumType yaz = new EbysKurumType { ServisKontrol = Istek() };
            yaz.EbysKurumBilgisi.Detsisno = Kod();
            yaz.EbysKurumBilgisi.SetDegisenler(yaz.EbysKurumBilgisi.Adi = "KURUM " + yaz.EbysKurumBilgisi.Detsisno);
            return new EbysKurum().Islem("KAYIT", yaz).EbysKurumBilgisi.Id;
        }

        static long BelgeTur()
        {
            // Writes a document type with Tur 1 and a name built from its code, and returns its
            // Id. Kodu and Tur are assigned directly, and only Adi goes through SetDegisenler.
            EbysBelgeTurType yaz = new EbysBelgeTurType { ServisKontrol = Istek() };
            yaz.EbysBelgeTurBilgisi.Kodu = Kod();
            yaz.EbysBelgeTurBilgisi.Tur = 1;
            yaz.EbysBelgeTurBilgisi.SetDegisenler(yaz.EbysBelgeTurBilgisi.Adi = "BELGE " + yaz.EbysBelgeTurBilgisi.Kodu);
            return new EbysBelgeTur().Islem("KAYIT", yaz).EbysBelgeTurBilgisi.Id;
        }

        static long BelgeDil()
        {
            // Writes a document language, and returns its Id. Both the code and the derived name
            // are marked through SetDegisenler here.
            EbysBelgeDilType yaz = new EbysBelgeDilType { ServisKontrol = Istek() };
            yaz.EbysBelgeDilBilgisi.SetDegisenler(yaz.EbysBelgeDilBilgisi.Kodu = Kod());
            yaz.EbysBelgeDilBilgisi.SetDegisenler(yaz.EbysBelgeDilBilgisi.Adi = "DIL " + yaz.EbysBelgeDilBilgisi.Kodu);
            return new EbysBelgeDil().Islem("KAYIT", yaz).EbysBelgeDilBilgisi.Id;
        }

        static long Sdp()
        {
            // One code feeds Kodu, TamKodu as its text and the name, so a file plan with code
            // 123456 has the full code "123456" and the name "SDP 123456".
            long kod = Kod();
            EbysSdpType yaz = new EbysSdpType { ServisKontrol = Istek() };
            yaz.EbysSdpBilgisi.SetDegisenler(yaz.EbysSdpBilgisi.Kodu = kod);
            yaz.EbysSdpBilgisi.SetDegisenler(yaz.EbysSdpBilgisi.TamKodu = kod.ToString());
            yaz.EbysSdpBilgisi.SetDegisenler(yaz.EbysSdpBilgisi.Adi = "SDP " + kod);
            return new EbysSdp().Islem("KAYIT", yaz).EbysSdpBilgisi.Id;
        }

        // A document written through EbysEvrak's own save, with its unit, staff, type and language.
        static EbysEvrakBean Evrak(long evrakTipi = 1)
        {
            // evrakTipi defaults to 1. NumaraliDosya passes 7 to get the type whose files live
            // under the archive root.
            EbysEvrakType yaz = new EbysEvrakType { ServisKontrol = Istek() };
            EbysEvrakBean b = yaz.EbysEvrakBilgisi;
            // The four link Ids are assigned directly and are not passed through SetDegisenler;
            // only Konusu is. Each call writes a fresh unit, staff member, type and language of
            // its own.
            b.EbysBirimId = Birim();
            b.EbysPersonelId = Personel().Id;
            b.EbysBelgeTurId = BelgeTur();
            b.EbysBelgeDilId = BelgeDil();
            b.EvrakTipi = evrakTipi;
            b.SetDegisenler(b.Konusu = "KONU " + Kod());
            // Returns the bean from the response. Tests read its Id, KayitEdildimi and the link
            // Ids from it.
            return new EbysEvrak().Islem("KAYIT", yaz).EbysEvrakBilgisi;
        }

        [Fact]
        public void EbysPersonel_kaydeder_tcyle_okur()
        {
            // The saved staff row is read back by OKUKEY with only TcKimlikNo filled in. Matching
            // Id and Adi shows that the identity number is the lookup key.
            EbysPersonelBean kayit = Personel();
            Assert.True(kayit.Id > 0);
            EbysPersonelType oku = new EbysPersonelType { ServisKontrol = Istek() };
            oku.EbysPersonelBilgisi.TcKimlikNo = kayit.TcKimlikNo;
            EbysPersonelBean okunan = new EbysPersonel().Islem("OKUKEY", oku).EbysPersonelBilgisi;
            Assert.Equal(kayit.Id, okunan.Id);
            Assert.Equal(kayit.Adi, okunan.Adi);
        }

        [Fact]
        public void EbysKurum_kaydeder_okur()
        {
            // Saves an institution and reads it back by OKUID. The name check holds only if both
            // Detsisno and Adi were stored, since the name was built from the code.
            EbysKurumType oku = new EbysKurumType { ServisKontrol = Istek() };
            oku.EbysKurumBilgisi.Id = Kurum();
            EbysKurumBean okunan = new EbysKurum().Islem("OKUID", oku).EbysKurumBilgisi;
            Assert.Equal("KURUM " + okunan.Detsisno, okunan.Adi);
        }

        [Fact]
        public void EbysBelgeTur_kaydeder_okur()
        {
            // Same check for a document type: the stored name must still equal "BELGE " plus the
            // stored code.
            EbysBelgeTurType oku = new EbysBelgeTurType { ServisKontrol = Istek() };
            oku.EbysBelgeTurBilgisi.Id = BelgeTur();
            EbysBelgeTurBean okunan = new EbysBelgeTur().Islem("OKUID", oku).EbysBelgeTurBilgisi;
            Assert.Equal("BELGE " + okunan.Kodu, okunan.Adi);
        }

        [Fact]
        public void EbysKlasorTip_kaydeder_okur()
        {
            // One service instance serves both the save and the read. The read request gets its Id
            // from the KAYIT response.
            EbysKlasorTip sv = new EbysKlasorTip();
            long kod = Kod();
            EbysKlasorTipType yaz = new EbysKlasorTipType { ServisKontrol = Istek() };
            yaz.EbysKlasorTipBilgisi.SetDegisenler(yaz.EbysKlasorTipBilgisi.Kodu = kod);
            yaz.EbysKlasorTipBilgisi.SetDegisenler(yaz.EbysKlasorTipBilgisi.Adi = "KLASOR " + kod);
            EbysKlasorTipType oku = new EbysKlasorTipType { ServisKontrol = Istek() };
            oku.EbysKlasorTipBilgisi.Id = sv.Islem("KAYIT", yaz).EbysKlasorTipBilgisi.Id;
            Assert.Equal("KLASOR " + kod, sv.Islem("OKUID", oku).EbysKlasorTipBilgisi.Adi);
        }

        [Fact]
        public void EbysEvrakTur_kaydeder_okur()
        {
            // Document kinds follow the same save-and-read pattern, keyed by a random code and a
            // name derived from it.
            EbysEvrakTur sv = new EbysEvrakTur();
            long kod = Kod();
            EbysEvrakTurType yaz = new EbysEvrakTurType { ServisKontrol = Istek() };
            yaz.EbysEvrakTurBilgisi.SetDegisenler(yaz.EbysEvrakTurBilgisi.Kodu = kod);
            yaz.EbysEvrakTurBilgisi.SetDegisenler(yaz.EbysEvrakTurBilgisi.Adi = "EVRAKTUR " + kod);
            EbysEvrakTurType oku = new EbysEvrakTurType { ServisKontrol = Istek() };
            oku.EbysEvrakTurBilgisi.Id = sv.Islem("KAYIT", yaz).EbysEvrakTurBilgisi.Id;
            Assert.Equal("EVRAKTUR " + kod, sv.Islem("OKUID", oku).EbysEvrakTurBilgisi.Adi);
        }

        [Fact]
        public void EbysIcerikSablon_kaydeder_okur()
        {
            // A content template with Tur 1; only its name is compared after the read.
            EbysIcerikSablon sv = new EbysIcerikSablon();
            string ad = "SABLON " + Kod();
            EbysIcerikSablonType yaz = new EbysIcerikSablonType { ServisKontrol = Istek() };
            yaz.EbysIcerikSablonBilgisi.SetDegisenler(yaz.EbysIcerikSablonBilgisi.Adi = ad);
            yaz.EbysIcerikSablonBilgisi.SetDegisenler(yaz.EbysIcerikSablonBilgisi.Tur = 1);
            EbysIcerikSablonType oku = new EbysIcerikSablonType { ServisKontrol = Istek() };
            oku.EbysIcerikSablonBilgisi.Id = sv.Islem("KAYIT", yaz).EbysIcerikSablonBilgisi.Id;
            Assert.Equal(ad, sv.Islem("OKUID", oku).EbysIcerikSablonBilgisi.Adi);
        }

        [Fact]
        public void EbysVekalet_kaydeder_okur()
        {
            // A proxy from one newly written staff member to another, in a new unit, starting
            // today. The two Personel() calls give two distinct people.
            EbysVekalet sv = new EbysVekalet();
            EbysVekaletType yaz = new EbysVekaletType { ServisKontrol = Istek() };
            EbysVekaletBean b = yaz.EbysVekaletBilgisi;
            b.SetDegisenler(b.VerenPersonelId = Personel().Id);
            b.SetDegisenler(b.AlanPersonelId = Personel().Id);
            b.SetDegisenler(b.VerenBirimId = Birim());
            b.SetDegisenler(b.BaslamaTarihi = DateTime.Today);
            b.SetDegisenler(b.Aciklama = "IZIN");
            EbysVekaletType oku = new EbysVekaletType { ServisKontrol = Istek() };
            oku.EbysVekaletBilgisi.Id = sv.Islem("KAYIT", yaz).EbysVekaletBilgisi.Id;
            EbysVekaletBean okunan = sv.Islem("OKUID", oku).EbysVekaletBilgisi;
            // Compares the receiving staff Id with the value the bean held before saving, and the
            // note text.
            Assert.Equal(b.AlanPersonelId, okunan.AlanPersonelId);
            Assert.Equal("IZIN", okunan.Aciklama);
        }

        [Fact]
        public void EbysUstVeri_kaydeder_kolon_adiyla_okur()
        {
            // The metadata column name "UV" plus a code is the key, and OKUKEY reads by that name
            // alone.
            EbysUstVeri sv = new EbysUstVeri();
            string kolon = "UV" + Kod();
            EbysUstVeriType yaz = new EbysUstVeriType { ServisKontrol = Istek() };
            yaz.EbysUstVeriBilgisi.SetDegisenler(yaz.EbysUstVeriBilgisi.UstVeriKolonAdi = kolon);
            yaz.EbysUstVeriBilgisi.SetDegisenler(yaz.EbysUstVeriBilgisi.EtiketAdi = "ETIKET");
            yaz.EbysUstVeriBilgisi.SetDegisenler(yaz.EbysUstVeriBilgisi.Tip = 1);
            long id = sv.Islem("KAYIT", yaz).EbysUstVeriBilgisi.Id;
            EbysUstVeriType oku = new EbysUstVeriType { ServisKontrol = Istek() };
            oku.EbysUstVeriBilgisi.UstVeriKolonAdi = kolon;
            // The Id found by column name must be the one KAYIT returned.
            Assert.Equal(id, sv.Islem("OKUKEY", oku).EbysUstVeriBilgisi.Id);
        }

        [Fact]
        public void EbysTasimaLog_kaydeder_okur()
        {
            // A transfer log row with fixed old and new ids 5 and 6. The table name is stored as
            // plain text and read back unchanged.
            EbysTasimaLog sv = new EbysTasimaLog();
            EbysTasimaLogType yaz = new EbysTasimaLogType { ServisKontrol = Istek() };
            yaz.EbysTasimaLogBilgisi.SetDegisenler(yaz.EbysTasimaLogBilgisi.EskiId = 5);
            yaz.EbysTasimaLogBilgisi.SetDegisenler(yaz.EbysTasimaLogBilgisi.YeniId = 6);
            yaz.EbysTasimaLogBilgisi.SetDegisenler(yaz.EbysTasimaLogBilgisi.Tasinacaktablo = "EBYSBIRIM");
            EbysTasimaLogType oku = new EbysTasimaLogType { ServisKontrol = Istek() };
            oku.EbysTasimaLogBilgisi.Id = sv.Islem("KAYIT", yaz).EbysTasimaLogBilgisi.Id;
            Assert.Equal("EBYSBIRIM", sv.Islem("OKUID", oku).EbysTasimaLogBilgisi.Tasinacaktablo);
        }

        [Fact]
        public void EbysKisiselArsiv_kaydeder_okur()
        {
            // A personal archive is tied to a newly written staff member. The name carries a
            // random code so that the read can be told apart.
            EbysKisiselArsiv sv = new EbysKisiselArsiv();
            string ad = "ARSIV " + Kod();
            EbysKisiselArsivType yaz = new EbysKisiselArsivType { ServisKontrol = Istek() };
            yaz.EbysKisiselArsivBilgisi.SetDegisenler(yaz.EbysKisiselArsivBilgisi.Adi = ad);
            yaz.EbysKisiselArsivBilgisi.SetDegisenler(yaz.EbysKisiselArsivBilgisi.PersonelId = Personel().Id);
            EbysKisiselArsivType oku = new EbysKisiselArsivType { ServisKontrol = Istek() };
            oku.EbysKisiselArsivBilgisi.Id = sv.Islem("KAYIT", yaz).EbysKisiselArsivBilgisi.Id;
            Assert.Equal(ad, sv.Islem("OKUID", oku).EbysKisiselArsivBilgisi.Adi);
        }

        [Fact]
        public void EbysEvrak_kaydeder_okur()
        {
            // KayitEdildimi on the returned bean shows that the save went through before anything
            // is read.
            EbysEvrakBean kayit = Evrak();
            Assert.True(kayit.KayitEdildimi);
            EbysEvrakType oku = new EbysEvrakType { ServisKontrol = Istek() };
            oku.EbysEvrakBilgisi.Id = kayit.Id;
            // The read-back subject and unit must match what Evrak() saved.
            EbysEvrakBean okunan = new EbysEvrak().Islem("OKUID", oku).EbysEvrakBilgisi;
            Assert.Equal(kayit.Konusu, okunan.Konusu);
            Assert.Equal(kayit.EbysBirimId, okunan.EbysBirimId);
        }

        [Fact]
        public void EbysEvrakSablon_belgeye_baglar_okur()
        {
            // A template hung on a saved document, reusing that document's unit and type ids.
            // EvrakTipi is fixed at 1.
            EbysEvrakBean evrak = Evrak();
            EbysEvrakSablon sv = new EbysEvrakSablon();
            string ad = "ESABLON " + Kod();
            EbysEvrakSablonType yaz = new EbysEvrakSablonType { ServisKontrol = Istek() };
            EbysEvrakSablonBean b = yaz.EbysEvrakSablonBilgisi;
            b.SetDegisenler(b.Adi = ad);
            b.SetDegisenler(b.EbysEvrakID = evrak.Id);
            b.SetDegisenler(b.EbysBirimID = evrak.EbysBirimId);
            b.SetDegisenler(b.EbysBelgeTurID = evrak.EbysBelgeTurId);
            b.SetDegisenler(b.EvrakTipi = 1);
            EbysEvrakSablonType oku = new EbysEvrakSablonType { ServisKontrol = Istek() };
            oku.EbysEvrakSablonBilgisi.Id = sv.Islem("KAYIT", yaz).EbysEvrakSablonBilgisi.Id;
            Assert.Equal(ad, sv.Islem("OKUID", oku).EbysEvrakSablonBilgisi.Adi);
        }

        [Fact]
        public void EbysEvrakIlgi_belgeyi_ilgili_belgeye_baglar()
        {
            // Two documents are written: the first is the subject, and the second, made inline, is
            // the one it refers to.
            EbysEvrakBean evrak = Evrak();
            EbysEvrakIlgi sv = new EbysEvrakIlgi();
            EbysEvrakIlgiType yaz = new EbysEvrakIlgiType { ServisKontrol = Istek() };
            EbysEvrakIlgiBean b = yaz.EbysEvrakIlgiBilgisi;
            b.SetDegisenler(b.EbysEvrakId = evrak.Id);
            b.SetDegisenler(b.EvrakReferansId = Evrak().Id);
            b.SetDegisenler(b.IlgiAciklamasi = "ILGI");
            EbysEvrakIlgiType oku = new EbysEvrakIlgiType { ServisKontrol = Istek() };
            oku.EbysEvrakIlgiBilgisi.Id = sv.Islem("KAYIT", yaz).EbysEvrakIlgiBilgisi.Id;
            EbysEvrakIlgiBean okunan = sv.Islem("OKUID", oku).EbysEvrakIlgiBilgisi;
            // The read must return the subject document's Id and the note, not the referenced
            // document.
            Assert.Equal(evrak.Id, okunan.EbysEvrakId);
            Assert.Equal("ILGI", okunan.IlgiAciklamasi);
        }

        [Fact]
        public void EbysEvrakPosta_belgeyi_postaya_verir()
        {
            // Posts a saved document from its own unit with today's date.
            EbysEvrakBean evrak = Evrak();
            EbysEvrakPosta sv = new EbysEvrakPosta();
            EbysEvrakPostaType yaz = new EbysEvrakPostaType { ServisKontrol = Istek() };
            EbysEvrakPostaBean b = yaz.EbysEvrakPostaBilgisi;
            b.SetDegisenler(b.EbysEvrakId = evrak.Id);
            b.SetDegisenler(b.EbysBirimId = evrak.EbysBirimId);
            b.SetDegisenler(b.PostaTarihi = DateTime.Today);
            // Sent from the document's own unit, to one institution named by hand (type 3).
            b.PostaServisiYaziIsleriDegil = 1;
            // These three fields are assigned directly, without SetDegisenler.
            b.IslemKurumTipi = 3;
            b.IslemKurumAdi = "KURUM";
            // Keeps the post row's own Id so that it can be compared with what the document-id
            // read returns.
            long id = sv.Islem("KAYIT", yaz).EbysEvrakPostaBilgisi.Id;
            // OKUID reads the post of the document whose id it is given.
            EbysEvrakPostaType oku = new EbysEvrakPostaType { ServisKontrol = Istek() };
            oku.EbysEvrakPostaBilgisi.Id = evrak.Id;
            Assert.Equal(id, sv.Islem("OKUID", oku).EbysEvrakPostaBilgisi.Id);
            // The document's one post detail row, for the institution named by hand.
            DataTable detay = sv.PostaDetayDoldur(new EbysEvrakPostaDetayType { ServisKontrol = Istek(), aramaKodu = evrak.Id }).Tables[0];
            // Assert.Single fails unless exactly one detail row exists. Its ADI must be the
            // institution name typed in above.
            Assert.Equal("KURUM", Assert.Single(detay.Rows.Cast<DataRow>())["ADI"]);
        }

        [Fact]
        public void EbysEvrakHavaleBirim_belgeyi_birime_havale_eder()
        {
            // The target unit is a second, new unit; the sending unit is the document's own.
            EbysEvrakBean evrak = Evrak();
            long birim = Birim();
            EbysEvrakHavaleBirim sv = new EbysEvrakHavaleBirim();
            EbysEvrakHavaleBirimType yaz = new EbysEvrakHavaleBirimType { ServisKontrol = Istek() };
            EbysEvrakHavaleBirimBean b = yaz.EbysEvrakHavaleBirimBilgisi;
            b.SetDegisenler(b.EbysEvrakId = evrak.Id);
            b.SetDegisenler(b.HavaleEdeneBirimId = evrak.EbysBirimId);
            b.SetDegisenler(b.EbysBirimId = birim);
            b.SetDegisenler(b.HavaleAciklamasi = "GEREGI");
            EbysEvrakHavaleBirimType oku = new EbysEvrakHavaleBirimType { ServisKontrol = Istek() };
            oku.EbysEvrakHavaleBirimBilgisi.Id = sv.Islem("KAYIT", yaz).EbysEvrakHavaleBirimBilgisi.Id;
            EbysEvrakHavaleBirimBean okunan = sv.Islem("OKUID", oku).EbysEvrakHavaleBirimBilgisi;
            // Both the receiving unit and the document Id must come back from the read.
            Assert.Equal(birim, okunan.EbysBirimId);
            Assert.Equal(evrak.Id, okunan.EbysEvrakId);
        }

        [Fact]
        public void EbysEvrakHavaleKurum_belgeyi_kuruma_havale_eder()
        {
            // Refers the document to a new institution, sent from the document's unit, and checks
            // that the institution Id is read back.
            EbysEvrakBean evrak = Evrak();
            long kurum = Kurum();
            EbysEvrakHavaleKurum sv = new EbysEvrakHavaleKurum();
            EbysEvrakHavaleKurumType yaz = new EbysEvrakHavaleKurumType { ServisKontrol = Istek() };
            EbysEvrakHavaleKurumBean b = yaz.EbysEvrakHavaleKurumBilgisi;
            b.SetDegisenler(b.EbysEvrakId = evrak.Id);
            b.SetDegisenler(b.HavaleEdeneBirimId = evrak.EbysBirimId);
            b.SetDegisenler(b.EbysKurumId = kurum);
            EbysEvrakHavaleKurumType oku = new EbysEvrakHavaleKurumType { ServisKontrol = Istek() };
            oku.EbysEvrakHavaleKurumBilgisi.Id = sv.Islem("KAYIT", yaz).EbysEvrakHavaleKurumBilgisi.Id;
            Assert.Equal(kurum, sv.Islem("OKUID", oku).EbysEvrakHavaleKurumBilgisi.EbysKurumId);
        }

        [Fact]
        public void EbysEvrakHavalePersonel_belgeyi_personele_havale_eder()
        {
            // Refers the document to a new staff member and checks that the staff Id is read back.
            EbysEvrakBean evrak = Evrak();
            long personel = Personel().Id;
            EbysEvrakHavalePersonel sv = new EbysEvrakHavalePersonel();
            EbysEvrakHavalePersonelType yaz = new EbysEvrakHavalePersonelType { ServisKontrol = Istek() };
            EbysEvrakHavalePersonelBean b = yaz.EbysEvrakHavalePersonelBilgisi;
            b.SetDegisenler(b.EbysEvrakId = evrak.Id);
            b.SetDegisenler(b.HavaleEdeneBirimId = evrak.EbysBirimId);
            b.SetDegisenler(b.EbysPersonelId = personel);
            EbysEvrakHavalePersonelType oku = new EbysEvrakHavalePersonelType { ServisKontrol = Istek() };
            oku.EbysEvrakHavalePersonelBilgisi.Id = sv.Islem("KAYIT", yaz).EbysEvrakHavalePersonelBilgisi.Id;
            Assert.Equal(personel, sv.Islem("OKUID", oku).EbysEvrakHavalePersonelBilgisi.EbysPersonelId);
        }

        [Fact]
        public void EbysEvrakZimmetPersonel_belgeyi_personele_zimmetler()
        {
            // Places the document with a new staff member. The document's own creator is recorded
            // as the one handing it over.
            EbysEvrakBean evrak = Evrak();
            long personel = Personel().Id;
            EbysEvrakZimmetPersonel sv = new EbysEvrakZimmetPersonel();
            EbysEvrakZimmetPersonelType yaz = new EbysEvrakZimmetPersonelType { ServisKontrol = Istek() };
            EbysEvrakZimmetPersonelBean b = yaz.EbysEvrakZimmetPersonelBilgisi;
            b.SetDegisenler(b.EbysEvrakId = evrak.Id);
            b.SetDegisenler(b.HavaleEdeneBirimId = evrak.EbysBirimId);
            b.SetDegisenler(b.EbysPersonelId = personel);
            b.SetDegisenler(b.HavaleEdenPersonelId = evrak.EbysPersonelId);
            EbysEvrakZimmetPersonelType oku = new EbysEvrakZimmetPersonelType { ServisKontrol = Istek() };
            oku.EbysEvrakZimmetPersonelBilgisi.Id = sv.Islem("KAYIT", yaz).EbysEvrakZimmetPersonelBilgisi.Id;
            Assert.Equal(personel, sv.Islem("OKUID", oku).EbysEvrakZimmetPersonelBilgisi.EbysPersonelId);
            // A status change on the saved row, chosen by an Id that is set without tracking it.
            EbysEvrakZimmetPersonelType durum = new EbysEvrakZimmetPersonelType { ServisKontrol = Istek() };
            EbysEvrakZimmetPersonelBean d = durum.EbysEvrakZimmetPersonelBilgisi;
            d.Id = oku.EbysEvrakZimmetPersonelBilgisi.Id;
            // The handover staff Id is marked again on the update with the same value as in the
            // first save, along with the new status.
            d.SetDegisenler(d.HavaleEdenPersonelId = evrak.EbysPersonelId);
            d.SetDegisenler(d.Durumu = 1);
            sv.Islem("KAYIT", durum);
            // The read request was already used by the OKUID above, and a request is accepted only
            // once, so it needs a fresh header before the second read.
            oku.ServisKontrol = Istek();
            // Durumu 1 read back shows that the second KAYIT updated the existing row, chosen by
            // its Id.
            Assert.Equal(1, sv.Islem("OKUID", oku).EbysEvrakZimmetPersonelBilgisi.Durumu);
        }

        [Fact]
        public void EbysEvrakArsiv_belgeyi_arsiv_konumuna_kaldirir()
        {
            // The archive location must exist first; it is made in the document's own unit so that
            // the archive row can point at it.
            EbysEvrakBean evrak = Evrak();
            EbysArsivKonumType konum = new EbysArsivKonumType { ServisKontrol = Istek() };
            konum.EbysArsivKonumBilgisi.SetDegisenler(konum.EbysArsivKonumBilgisi.Adi = "KONUM " + Kod());
            konum.EbysArsivKonumBilgisi.SetDegisenler(konum.EbysArsivKonumBilgisi.EbysBirimId = evrak.EbysBirimId);
            long konumId = new EbysArsivKonum().Islem("KAYIT", konum).EbysArsivKonumBilgisi.Id;
            EbysEvrakArsiv sv = new EbysEvrakArsiv();
            EbysEvrakArsivType yaz = new EbysEvrakArsivType { ServisKontrol = Istek() };
            EbysEvrakArsivBean b = yaz.EbysEvrakArsivBilgisi;
            b.SetDegisenler(b.EbysEvrakId = evrak.Id);
            b.SetDegisenler(b.EbysPersonelId = evrak.EbysPersonelId);
            b.SetDegisenler(b.EbysBirimId = evrak.EbysBirimId);
            b.SetDegisenler(b.EbysArsivKonumId = konumId);
            EbysEvrakArsivType oku = new EbysEvrakArsivType { ServisKontrol = Istek() };
            oku.EbysEvrakArsivBilgisi.Id = sv.Islem("KAYIT", yaz).EbysEvrakArsivBilgisi.Id;
            // The archive row must read back with the location Id created above.
            Assert.Equal(konumId, sv.Islem("OKUID", oku).EbysEvrakArsivBilgisi.EbysArsivKonumId);
        }

        [Fact]
        public void EbysEvrakSdp_belgeye_dosya_plani_verir()
        {
            // A new file plan entry is written first, then attached to the document together with
            // the document's staff and unit.
            EbysEvrakBean evrak = Evrak();
            long sdpId = Sdp();
            EbysEvrakSdp sv = new EbysEvrakSdp();
            EbysEvrakSdpType yaz = new EbysEvrakSdpType { ServisKontrol = Istek() };
            EbysEvrakSdpBean b = yaz.EbysEvrakSdpBilgisi;
            b.SetDegisenler(b.EbysEvrakId = evrak.Id);
            b.SetDegisenler(b.EbysPersonelId = evrak.EbysPersonelId);
            b.SetDegisenler(b.EbysBirimId = evrak.EbysBirimId);
            b.SetDegisenler(b.EbysSdpId = sdpId);
            EbysEvrakSdpType oku = new EbysEvrakSdpType { ServisKontrol = Istek() };
            oku.EbysEvrakSdpBilgisi.Id = sv.Islem("KAYIT", yaz).EbysEvrakSdpBilgisi.Id;
            Assert.Equal(sdpId, sv.Islem("OKUID", oku).EbysEvrakSdpBilgisi.EbysSdpId);
        }

        [Fact]
        public void EbysMesaj_personele_mesaj_yazar_okur()
        {
            // A message between two newly written staff members, dated today. The read checks the
            // text and the recipient.
            EbysMesaj sv = new EbysMesaj();
            EbysMesajType yaz = new EbysMesajType { ServisKontrol = Istek() };
            EbysMesajBean b = yaz.EbysMesajBilgisi;
            b.SetDegisenler(b.EbysPersonelId = Personel().Id);
            b.SetDegisenler(b.GonderilenPersonelId = Personel().Id);
            b.SetDegisenler(b.MesajTarihi = DateTime.Today);
            b.SetDegisenler(b.MesajAciklamasi = "MERHABA");
            EbysMesajType oku = new EbysMesajType { ServisKontrol = Istek() };
            oku.EbysMesajBilgisi.Id = sv.Islem("KAYIT", yaz).EbysMesajBilgisi.Id;
            EbysMesajBean okunan = sv.Islem("OKUID", oku).EbysMesajBilgisi;
            Assert.Equal("MERHABA", okunan.MesajAciklamasi);
            Assert.Equal(b.GonderilenPersonelId, okunan.GonderilenPersonelId);
        }

        [Fact]
        public void EbysParametre_tek_satiri_yazar_okur()
        {
            // The settings table holds one row, read at Id 1. KAYIT is given no Id, and the read
            // still finds the new slogan there. The file tests below rewrite the same row's folder
            // settings.
            EbysParametre sv = new EbysParametre();
            string slogan = "SLOGAN " + Kod();
            EbysParametreType yaz = new EbysParametreType { ServisKontrol = Istek() };
            yaz.EbysParametreBilgisi.SetDegisenler(yaz.EbysParametreBilgisi.Slogan = slogan);
            sv.Islem("KAYIT", yaz);
            EbysParametreType oku = new EbysParametreType { ServisKontrol = Istek() };
            oku.EbysParametreBilgisi.Id = 1;
            Assert.Equal(slogan, sv.Islem("OKUID", oku).EbysParametreBilgisi.Slogan);
        }

        [Fact]
        public void EbysEImzaParametre_tek_satiri_yazar_okur()
        {
            // The e-signature settings follow the same single-row rule as EbysParametre: save
            // without an Id, read at Id 1. The random suffix makes each run's value distinct.
            EbysEImzaParametre sv = new EbysEImzaParametre();
            string url = "http://127.0.0.1/zd" + Kod();
            EbysEImzaParametreType yaz = new EbysEImzaParametreType { ServisKontrol = Istek() };
            yaz.EbysEImzaParametreBilgisi.SetDegisenler(yaz.EbysEImzaParametreBilgisi.ZamanDamgasiUrl = url);
            sv.Islem("KAYIT", yaz);
            EbysEImzaParametreType oku = new EbysEImzaParametreType { ServisKontrol = Istek() };
            oku.EbysEImzaParametreBilgisi.Id = 1;
            Assert.Equal(url, sv.Islem("OKUID", oku).EbysEImzaParametreBilgisi.ZamanDamgasiUrl);
        }

        [Fact]
        public void EbysSemaBirim_birimi_semaya_ekler()
        {
            // Adds a new unit to chart 1, a fixed chart Id, and checks that the unit Id comes
            // back.
            EbysSemaBirim sv = new EbysSemaBirim();
            long birim = Birim();
            EbysSemaBirimType yaz = new EbysSemaBirimType { ServisKontrol = Istek() };
            yaz.EbysSemaBirimBilgisi.SetDegisenler(yaz.EbysSemaBirimBilgisi.EbysBirimId = birim);
            yaz.EbysSemaBirimBilgisi.SetDegisenler(yaz.EbysSemaBirimBilgisi.EbysSemaId = 1);
            EbysSemaBirimType oku = new EbysSemaBirimType { ServisKontrol = Istek() };
            oku.EbysSemaBirimBilgisi.Id = sv.Islem("KAYIT", yaz).EbysSemaBirimBilgisi.Id;
            Assert.Equal(birim, sv.Islem("OKUID", oku).EbysSemaBirimBilgisi.EbysBirimId);
        }

        [Fact]
        public void EbysArsivKlasor_birim_klasoru_acar()
        {
            // Opens a type 1 archive folder for a new unit and reads its name back.
            EbysArsivKlasor sv = new EbysArsivKlasor();
            string ad = "KLASOR " + Kod();
            EbysArsivKlasorType yaz = new EbysArsivKlasorType { ServisKontrol = Istek() };
            yaz.EbysArsivKlasorBilgisi.SetDegisenler(yaz.EbysArsivKlasorBilgisi.Adi = ad);
            yaz.EbysArsivKlasorBilgisi.SetDegisenler(yaz.EbysArsivKlasorBilgisi.EbysBirimId = Birim());
            yaz.EbysArsivKlasorBilgisi.SetDegisenler(yaz.EbysArsivKlasorBilgisi.Tip = 1);
            EbysArsivKlasorType oku = new EbysArsivKlasorType { ServisKontrol = Istek() };
            oku.EbysArsivKlasorBilgisi.Id = sv.Islem("KAYIT", yaz).EbysArsivKlasorBilgisi.Id;
            Assert.Equal(ad, sv.Islem("OKUID", oku).EbysArsivKlasorBilgisi.Adi);
        }

        [Fact]
        public void EbysBirimYetki_kullaniciyi_personele_baglar()
        {
            EbysBirimYetki sv = new EbysBirimYetki();
            long personel = Personel().Id;
            EbysBirimYetkiType yaz = new EbysBirimYetkiType { ServisKontrol = Istek() };
            yaz.EbysBirimYetkiBilgisi.SetDegisenler(yaz.EbysBirimYetkiBilgisi.EbysPersonelId = personel);
            // The user id is a random code and is not tied to any real user row.
            yaz.EbysBirimYetkiBilgisi.SetDegisenler(yaz.EbysBirimYetkiBilgisi.KullaniciId = Kod());
            sv.Islem("KAYIT", yaz);
            // OKUID reads the link of the user id it is given, for an active staff member.
            EbysBirimYetkiType oku = new EbysBirimYetkiType { ServisKontrol = Istek() };
            // The read key is the user id set above, not a row Id, per the comment before the read
            // request.
            oku.EbysBirimYetkiBilgisi.Id = yaz.EbysBirimYetkiBilgisi.KullaniciId;
            Assert.Equal(personel, sv.Islem("OKUID", oku).EbysBirimYetkiBilgisi.EbysPersonelId);
        }

        [Fact]
        public void EbysBirimSdpYetki_birime_dosya_plani_yetkisi_verir()
        {
            // Grants a new unit rights to a new file plan entry and reads back the plan Id.
            long sdpId = Sdp();
            EbysBirimSdpYetki sv = new EbysBirimSdpYetki();
            EbysBirimSdpYetkiType yaz = new EbysBirimSdpYetkiType { ServisKontrol = Istek() };
            yaz.EbysBirimSdpYetkiBilgisi.SetDegisenler(yaz.EbysBirimSdpYetkiBilgisi.EbysBirimId = Birim());
            yaz.EbysBirimSdpYetkiBilgisi.SetDegisenler(yaz.EbysBirimSdpYetkiBilgisi.EbysSdpId = sdpId);
            EbysBirimSdpYetkiType oku = new EbysBirimSdpYetkiType { ServisKontrol = Istek() };
            oku.EbysBirimSdpYetkiBilgisi.Id = sv.Islem("KAYIT", yaz).EbysBirimSdpYetkiBilgisi.Id;
            Assert.Equal(sdpId, sv.Islem("OKUID", oku).EbysBirimSdpYetkiBilgisi.EbysSdpId);
        }

        [Fact]
        public void EbysSdpSaklamaPlani_kaydeder_kodla_okur()
        {
            // A retention plan is keyed by its code, and OKUKEY with only Kodu set must find the
            // saved Id and duration 5.
            EbysSdpSaklamaPlani sv = new EbysSdpSaklamaPlani();
            long kod = Kod();
            EbysSdpSaklamaPlaniType yaz = new EbysSdpSaklamaPlaniType { ServisKontrol = Istek() };
            yaz.EbysSdpSaklamaPlaniBilgisi.SetDegisenler(yaz.EbysSdpSaklamaPlaniBilgisi.Kodu = kod);
            yaz.EbysSdpSaklamaPlaniBilgisi.SetDegisenler(yaz.EbysSdpSaklamaPlaniBilgisi.Adi = "PLAN " + kod);
            yaz.EbysSdpSaklamaPlaniBilgisi.SetDegisenler(yaz.EbysSdpSaklamaPlaniBilgisi.BirimSuresi = 5);
            long id = sv.Islem("KAYIT", yaz).EbysSdpSaklamaPlaniBilgisi.Id;
            EbysSdpSaklamaPlaniType oku = new EbysSdpSaklamaPlaniType { ServisKontrol = Istek() };
            oku.EbysSdpSaklamaPlaniBilgisi.Kodu = kod;
            EbysSdpSaklamaPlaniBean okunan = sv.Islem("OKUKEY", oku).EbysSdpSaklamaPlaniBilgisi;
            Assert.Equal(id, okunan.Id);
            Assert.Equal(5, okunan.BirimSuresi);
        }

        [Fact]
        public void EbysKurumDagitimSablon_kaydeder_okur()
        {
            // An institution distribution template, saved and read back by its derived name.
            EbysKurumDagitimSablon sv = new EbysKurumDagitimSablon();
            long kod = Kod();
            EbysKurumDagitimSablonType yaz = new EbysKurumDagitimSablonType { ServisKontrol = Istek() };
            yaz.EbysKurumDagitimSablonBilgisi.SetDegisenler(yaz.EbysKurumDagitimSablonBilgisi.Kodu = kod);
            yaz.EbysKurumDagitimSablonBilgisi.SetDegisenler(yaz.EbysKurumDagitimSablonBilgisi.Adi = "DAGITIM " + kod);
            EbysKurumDagitimSablonType oku = new EbysKurumDagitimSablonType { ServisKontrol = Istek() };
            oku.EbysKurumDagitimSablonBilgisi.Id = sv.Islem("KAYIT", yaz).EbysKurumDagitimSablonBilgisi.Id;
            Assert.Equal("DAGITIM " + kod, sv.Islem("OKUID", oku).EbysKurumDagitimSablonBilgisi.Adi);
        }

        [Fact]
        public void EbysEvrakAramaKriterleri_aramayi_saklar()
        {
            // Stores a named search for user 1 with a criteria string and reads that string back
            // by Id.
            EbysEvrakAramaKriterleri sv = new EbysEvrakAramaKriterleri();
            string ad = "ARAMA " + Kod();
            EbysEvrakAramaKriterleriType yaz = new EbysEvrakAramaKriterleriType { ServisKontrol = Istek() };
            EbysEvrakAramaKriterleriBean b = yaz.EbysEvrakAramaKriterleriBilgisi;
            b.SetDegisenler(b.Adi = ad);
            b.SetDegisenler(b.KullaniciId = 1);
            b.SetDegisenler(b.AramaKriterleri = "KONU=X");
            EbysEvrakAramaKriterleriType oku = new EbysEvrakAramaKriterleriType { ServisKontrol = Istek() };
            oku.EbysEvrakAramaKriterleriBilgisi.Id = sv.Islem("KAYIT", yaz).EbysEvrakAramaKriterleriBilgisi.Id;
            Assert.Equal("KONU=X", sv.Islem("OKUID", oku).EbysEvrakAramaKriterleriBilgisi.AramaKriterleri);
        }

        [Fact]
        public void EbysLog_kaydi_istegi_aynen_dondurur()
        {
            EbysLogType istek = new EbysLogType { ServisKontrol = Istek() };
            // KAYIT hands back the very same request object, checked by reference. An unknown
            // operation string such as "YOK" gives null.
            Assert.Same(istek, new EbysLog().Islem("KAYIT", istek));
            Assert.Null(new EbysLog().Islem("YOK", new EbysLogType { ServisKontrol = Istek() }));
            // A request is taken once only.
            Assert.Throws<Exception>(() => new EbysLog().Islem("KAYIT", istek));
        }

        [Fact]
        public void EbysImzaRotasi_birime_imza_rotasi_yazar()
        {
            // Writes a signing route for a new unit and reads its name back.
            EbysImzaRotasi sv = new EbysImzaRotasi();
            string ad = "ROTA " + Kod();
            EbysImzaRotasiType yaz = new EbysImzaRotasiType { ServisKontrol = Istek() };
            yaz.EbysImzaRotasiBilgisi.SetDegisenler(yaz.EbysImzaRotasiBilgisi.Adi = ad);
            yaz.EbysImzaRotasiBilgisi.SetDegisenler(yaz.EbysImzaRotasiBilgisi.EbysBirimID = Birim());
            EbysImzaRotasiType oku = new EbysImzaRotasiType { ServisKontrol = Istek() };
            oku.EbysImzaRotasiBilgisi.Id = sv.Islem("KAYIT", yaz).EbysImzaRotasiBilgisi.Id;
            Assert.Equal(ad, sv.Islem("OKUID", oku).EbysImzaRotasiBilgisi.Adi);
        }

        [Fact]
        public void EbysEncumenMeclisKatilimPersonel_belgeye_katilani_yazar()
        {
            // Records a new staff member as attending for a saved document and checks the staff
            // Id.
            EbysEvrakBean evrak = Evrak();
            long personel = Personel().Id;
            EbysEncumenMeclisKatilimPersonel sv = new EbysEncumenMeclisKatilimPersonel();
            EbysEncumenMeclisKatilimPersonelType yaz = new EbysEncumenMeclisKatilimPersonelType { ServisKontrol = Istek() };
            yaz.EbysEncumenMeclisKatilimPersonelBilgisi.SetDegisenler(yaz.EbysEncumenMeclisKatilimPersonelBilgisi.EbysEvrakId = evrak.Id);
            yaz.EbysEncumenMeclisKatilimPersonelBilgisi.SetDegisenler(yaz.EbysEncumenMeclisKatilimPersonelBilgisi.EbysPersonelId = personel);
            EbysEncumenMeclisKatilimPersonelType oku = new EbysEncumenMeclisKatilimPersonelType { ServisKontrol = Istek() };
            oku.EbysEncumenMeclisKatilimPersonelBilgisi.Id = sv.Islem("KAYIT", yaz).EbysEncumenMeclisKatilimPersonelBilgisi.Id;
            Assert.Equal(personel, sv.Islem("OKUID", oku).EbysEncumenMeclisKatilimPersonelBilgisi.EbysPersonelId);
        }

        [Fact]
        public void EbysEncumenMeclisKatilimSablon_birime_sablon_yazar()
        {
            // An attendance template for a new unit, checked by name.
            EbysEncumenMeclisKatilimSablon sv = new EbysEncumenMeclisKatilimSablon();
            string ad = "KATILIM " + Kod();
            EbysEncumenMeclisKatilimSablonType yaz = new EbysEncumenMeclisKatilimSablonType { ServisKontrol = Istek() };
            yaz.EbysEncumenMeclisKatilimSablonBilgisi.SetDegisenler(yaz.EbysEncumenMeclisKatilimSablonBilgisi.Adi = ad);
            yaz.EbysEncumenMeclisKatilimSablonBilgisi.SetDegisenler(yaz.EbysEncumenMeclisKatilimSablonBilgisi.EbysBirimID = Birim());
            EbysEncumenMeclisKatilimSablonType oku = new EbysEncumenMeclisKatilimSablonType { ServisKontrol = Istek() };
            oku.EbysEncumenMeclisKatilimSablonBilgisi.Id = sv.Islem("KAYIT", yaz).EbysEncumenMeclisKatilimSablonBilgisi.Id;
            Assert.Equal(ad, sv.Islem("OKUID", oku).EbysEncumenMeclisKatilimSablonBilgisi.Adi);
        }

        [Fact]
        public void EbysListeler_personel_listesinde_yazilan_personel_var()
        {
            EbysPersonelBean personel = Personel();
            // Lists all staff and looks for the newly written person by both ID and ADI.
            // Convert.ToInt64 accepts whatever numeric type the ID column comes back as.
            DataTable liste = new EbysListeler().PersonelListesi(new ListelerType { ServisKontrol = Istek() }).Tables[0];
            Assert.Contains(liste.Rows.Cast<DataRow>(), r => Convert.ToInt64(r["ID"]) == personel.Id && (string)r["ADI"] == personel.Adi);
        }

        [Fact]
        public void AkisSemaSV_gelen_belgenin_olusturma_satirini_verir()
        {
            EbysEvrakBean evrak = Evrak();
            // Builds the incoming flow chart for one saved document and returns a DataSet with
            // named tables.
            DataSet ds = new AkisSemaSV().GelenAkisSemasi(new AkisSemaSorguKriteri { Istek = Istek(), EbysEvrakID = evrak.Id });
            // OLUSTURMA must hold exactly one row, the creation step, carrying the subject and the
            // type label of a type 1 document.
            DataRow satir = Assert.Single(ds.Tables["OLUSTURMA"].Rows.Cast<DataRow>());
            Assert.Equal(evrak.Konusu, satir["KONUSU"]);
            Assert.Equal("Gelen Evrak", satir["EVRAKTIPIADI"]);
        }

        [Fact]
        public void EbysKepKayit_kaydeder_aciklamasini_gunceller()
        {
            EbysKepKayit sv = new EbysKepKayit();
            EbysKepKayitType yaz = new EbysKepKayitType { ServisKontrol = Istek() };
            // The first note is marked through SetDegisenler on the initial save.
            yaz.EbysKepKayitBilgisi.SetDegisenler(yaz.EbysKepKayitBilgisi.AciklamaYaz = "ILK");
            long id = sv.Islem("KAYIT", yaz).EbysKepKayitBilgisi.Id;
            EbysKepKayitType guncelle = new EbysKepKayitType { ServisKontrol = Istek() };
            guncelle.EbysKepKayitBilgisi.Id = id;
            // The update operation is given only the Id and the new note, both assigned directly,
            // without SetDegisenler.
            guncelle.EbysKepKayitBilgisi.AciklamaYaz = "SON";
            sv.Islem("KAYITACIKLAMAGUNCELE", guncelle);
            EbysKepKayitType oku = new EbysKepKayitType { ServisKontrol = Istek() };
            oku.EbysKepKayitBilgisi.Id = id;
            // OKUID hands the row back in DtEbysKepKayit.
            Assert.Equal("SON", sv.Islem("OKUID", oku).EbysKepKayitBilgisi.DtEbysKepKayit.Rows[0]["ACIKLAMAYAZ"]);
        }

        [Fact]
        public void EbysKullaniciRolYetkilendirme_kullaniciya_rol_parametresi_verir()
        {
            // A new role is written first, because the parameter list and the authorisation are
            // both tied to its Id.
            long kod = Kod();
            EbysKullaniciRolType rol = new EbysKullaniciRolType { ServisKontrol = Istek() };
            rol.EbysKullaniciRolBilgisi.SetDegisenler(rol.EbysKullaniciRolBilgisi.Kodu = kod);
            rol.EbysKullaniciRolBilgisi.SetDegisenler(rol.EbysKullaniciRolBilgisi.Adi = "ROL " + kod);
            long rolId = new EbysKullaniciRol().Islem("KAYIT", rol).EbysKullaniciRolBilgisi.Id;
            EbysKullaniciRolYetkilendirme sv = new EbysKullaniciRolYetkilendirme();
            // The role parameters are the rows VtOlustur seeds.
            DataTable parametreler = sv.RolParametreDoldur(new EbysKullaniciRolYetkilendirmeType { ServisKontrol = Istek(), aramaRolId = rolId }).Tables[0];
            // Takes the first parameter row's ID. This assumes at least one row exists; with none,
            // Rows[0] throws.
            long parametre = Convert.ToInt64(parametreler.Rows[0]["ID"]);
            EbysKullaniciRolYetkilendirmeType yaz = new EbysKullaniciRolYetkilendirmeType { ServisKontrol = Istek() };
            // Links the role to that parameter, both marked through SetDegisenler, and checks that
            // both come back on read.
            yaz.EbysKullaniciRolYetkilendirmeBilgisi.SetDegisenler(yaz.EbysKullaniciRolYetkilendirmeBilgisi.EbysKullaniciRowId = rolId);
            yaz.EbysKullaniciRolYetkilendirmeBilgisi.SetDegisenler(yaz.EbysKullaniciRolYetkilendirmeBilgisi.RolParametreRolId = parametre);
            EbysKullaniciRolYetkilendirmeType oku = new EbysKullaniciRolYetkilendirmeType { ServisKontrol = Istek() };
            oku.EbysKullaniciRolYetkilendirmeBilgisi.Id = sv.Islem("KAYIT", yaz).EbysKullaniciRolYetkilendirmeBilgisi.Id;
            EbysKullaniciRolYetkilendirmeBean okunan = sv.Islem("OKUID", oku).EbysKullaniciRolYetkilendirmeBilgisi;
            Assert.Equal(yaz.EbysKullaniciRolYetkilendirmeBilgisi.EbysKullaniciRowId, okunan.EbysKullaniciRowId);
            Assert.Equal(parametre, okunan.RolParametreRolId);
        }

        [Fact]
        public void ArsivDosyalar_belgeye_dosya_ekler_okur()
        {
            // Attaches three bytes as a pdf to a saved document that has no number. The read
            // checks the owning document and the extension.
            EbysEvrakBean evrak = Evrak();
            ArsivDosyalar sv = new ArsivDosyalar();
            ArsivDosyalarType yaz = new ArsivDosyalarType { ServisKontrol = Istek() };
            yaz.ArsivDosyalarBilgisi.SetDegisenler(yaz.ArsivDosyalarBilgisi.BelgeId = evrak.Id);
            yaz.ArsivDosyalarBilgisi.SetDegisenler(yaz.ArsivDosyalarBilgisi.Toblo = "EBYSEVRAK");
            yaz.ArsivDosyalarBilgisi.SetDegisenler(yaz.ArsivDosyalarBilgisi.Uzantisi = "pdf");
            yaz.ArsivDosyalarBilgisi.SetDegisenler(yaz.ArsivDosyalarBilgisi.Icerik = new byte[] { 1, 2, 3 });
            ArsivDosyalarType oku = new ArsivDosyalarType { ServisKontrol = Istek() };
            oku.ArsivDosyalarBilgisi.Id = sv.Islem("KAYIT", yaz).ArsivDosyalarBilgisi.Id;
            ArsivDosyalarBean okunan = sv.Islem("OKUID", oku).ArsivDosyalarBilgisi;
            Assert.Equal(evrak.Id, okunan.BelgeId);
            Assert.Equal("pdf", okunan.Uzantisi);
            // KAYIT without a document is refused.
            Assert.Null(sv.Islem("KAYIT", new ArsivDosyalarType { ServisKontrol = Istek() }));
        }

        [Fact]
        public void ArsivDosyalar_numarali_belgenin_dosyasi_diske_yazilamazsa_icerigi_kalir()
        {
            // The document root in the settings does not exist, so writing the files to disk fails.
            EbysParametreType parametre = new EbysParametreType { ServisKontrol = Istek() };
            parametre.EbysParametreBilgisi.SetDegisenler(parametre.EbysParametreBilgisi.DosyaKayitKonumu = "/yok/ebys" + Kod());
            new EbysParametre().Islem("KAYIT", parametre);
            // The document is saved first, and then given a number and an archive date only on the
            // in-memory bean.
            EbysEvrakBean evrak = Evrak();
            evrak.Sayi = Kod();
            evrak.ArsivTarihi = DateTime.Today;
            ArsivDosyalar sv = new ArsivDosyalar();
            ArsivDosyalarType yaz = new ArsivDosyalarType { ServisKontrol = Istek() };
            yaz.ArsivDosyalarBilgisi.SetDegisenler(yaz.ArsivDosyalarBilgisi.BelgeId = evrak.Id);
            yaz.ArsivDosyalarBilgisi.SetDegisenler(yaz.ArsivDosyalarBilgisi.Toblo = "EBYSEVRAK");
            yaz.ArsivDosyalarBilgisi.SetDegisenler(yaz.ArsivDosyalarBilgisi.Uzantisi = "pdf");
            yaz.ArsivDosyalarBilgisi.SetDegisenler(yaz.ArsivDosyalarBilgisi.Icerik = new byte[] { 1, 2, 3 });
            // The numbered bean rides along on the request as EvrakBilgisi. That is how KAYIT
            // learns that the document carries a number and should go to disk.
            yaz.ArsivDosyalarBilgisi.EvrakBilgisi = evrak;
            // ThrowsAny accepts any exception type, because the failure comes from the missing
            // folder.
            Assert.ThrowsAny<Exception>(() => sv.Islem("KAYIT", yaz));
            ArsivDosyalarType oku = new ArsivDosyalarType { ServisKontrol = Istek() };
            // The call threw, so there is no response; the Id is taken from the request bean. This
            // relies on KAYIT filling in the Id there before the disk write fails.
            oku.ArsivDosyalarBilgisi.Id = yaz.ArsivDosyalarBilgisi.Id;
            // The bytes are still in the row after the failed write.
            Assert.Equal(new byte[] { 1, 2, 3 }, sv.Islem("OKUID", oku).ArsivDosyalarBilgisi.Icerik);
        }

        // A file of a new document of the given type, numbered through SAYIAL, which writes the
        // file under the roots set here (document root kok/belge, archive root kok/arsiv) and
        // clears its ICERIK. Returns the saved file.
        static ArsivDosyalarBean NumaraliDosya(string kok, long evrakTipi)
        {
            // Both roots are created up front, so the only writes that could fail are the
            // service's own.
            Directory.CreateDirectory(kok + "/belge");
            Directory.CreateDirectory(kok + "/arsiv");
            EbysParametreType parametre = new EbysParametreType { ServisKontrol = Istek() };
            parametre.EbysParametreBilgisi.SetDegisenler(parametre.EbysParametreBilgisi.DosyaKayitKonumu = kok + "/belge");
            parametre.EbysParametreBilgisi.SetDegisenler(parametre.EbysParametreBilgisi.ArsivDosyaKayitKonumu = kok + "/arsiv");
            new EbysParametre().Islem("KAYIT", parametre);
            EbysEvrakBean evrak = Evrak(evrakTipi);
            ArsivDosyalarType yaz = new ArsivDosyalarType { ServisKontrol = Istek() };
            yaz.ArsivDosyalarBilgisi.SetDegisenler(yaz.ArsivDosyalarBilgisi.BelgeId = evrak.Id);
            yaz.ArsivDosyalarBilgisi.SetDegisenler(yaz.ArsivDosyalarBilgisi.Toblo = "EBYSEVRAK");
            yaz.ArsivDosyalarBilgisi.SetDegisenler(yaz.ArsivDosyalarBilgisi.Uzantisi = "pdf");
            yaz.ArsivDosyalarBilgisi.SetDegisenler(yaz.ArsivDosyalarBilgisi.Icerik = new byte[] { 1, 2, 3 });
            // The file is saved while the document has no number yet, so its content is held in
            // the row.
            ArsivDosyalarBean dosya = new ArsivDosyalar().Islem("KAYIT", yaz).ArsivDosyalarBilgisi;
            // Numbers the document, marking Sayi this time, and dates it for the archive. SAYIAL
            // then works on this bean, with both values on it.
            evrak.SetDegisenler(evrak.Sayi = Kod());
            evrak.ArsivTarihi = DateTime.Today;
            new EbysEvrak().Islem("SAYIAL", new EbysEvrakType { ServisKontrol = Istek(), EbysEvrakBilgisi = evrak });
            // Returns the bean from before numbering; callers need only its Id and BelgeId.
            return dosya;
        }

        [Fact]
        public void EbysEvrak_numarali_belgenin_dosyasini_diskten_getirir()
        {
            // Type 1 files lie under the document root, with no unit folder.
            ArsivDosyalarType oku = new ArsivDosyalarType { ServisKontrol = Istek() };
            // Each run gets its own temp root such as the temp path plus "ebys123456". The bytes
            // must come back from the disk copy.
            oku.ArsivDosyalarBilgisi.Id = NumaraliDosya(Path.Combine(Path.GetTempPath(), "ebys" + Kod()), 1).Id;
            Assert.Equal(new byte[] { 1, 2, 3 }, new EbysEvrak().BelgetByteBilgisiGetir(oku));
        }

        [Fact]
        public void EbysEvrak_fiziki_arsiv_listesi_belgenin_klasorunu_verir()
        {
            // A type 1 document's folder is the document root itself.
            string kok = Path.Combine(Path.GetTempPath(), "ebys" + Kod());
            ArsivDosyalarType liste = new ArsivDosyalarType { ServisKontrol = Istek() };
            liste.aramaBelgeId = NumaraliDosya(kok, 1).BelgeId;
            // The expected path is built with "/" just as NumaraliDosya built the setting. With
            // root /tmp/ebys123456 it is "/tmp/ebys123456/belge".
            Assert.Equal(kok + "/belge", new EbysEvrak().FizikiArsivListe(liste).Tables[0].Rows[0]["ARSIVPATH"]);
        }

        [Fact]
        public void ArsivDosyalar_numarali_tip7_belgenin_dosyasini_arsiv_kokunden_okur()
        {
            // Type 7 files lie under the archive root plus the document's unit folder.
            ArsivDosyalarType oku = new ArsivDosyalarType { ServisKontrol = Istek() };
            oku.ArsivDosyalarBilgisi.Id = NumaraliDosya(Path.Combine(Path.GetTempPath(), "ebys" + Kod()), 7).Id;
            // Same as the type 1 read, but the service must find the file under the archive root.
            Assert.Equal(new byte[] { 1, 2, 3 }, new ArsivDosyalar().Islem("OKUID", oku).ArsivDosyalarBilgisi.Icerik);
        }

        [Fact]
        public void ArsivDosyalar_numarali_tip7_belgenin_dosyasini_iptalde_diskten_siler()
        {
            string kok = Path.Combine(Path.GetTempPath(), "ebys" + Kod());
            ArsivDosyalarType iptal = new ArsivDosyalarType { ServisKontrol = Istek() };
            iptal.ArsivDosyalarBilgisi.Id = NumaraliDosya(kok, 7).Id;
            // IPTAL must report the file as cancelled.
            Assert.True(new ArsivDosyalar().Islem("IPTAL", iptal).ArsivDosyalarBilgisi.IptalEdildimi);
            // Searches the whole archive tree, unit subfolders included, for pdf files left
            // behind.
            Assert.Empty(Directory.GetFiles(kok + "/arsiv", "*.PDF", SearchOption.AllDirectories));
        }

        // A request to save a type 1 digital archive document in an archive folder of its unit.
        static EbysDjaEvrakType DjaEvrakIstegi()
        {
            // One unit is shared by the document and its archive folder, so the folder belongs to
            // the document's unit.
            long birim = Birim();
            EbysArsivKlasorType klasor = new EbysArsivKlasorType { ServisKontrol = Istek() };
            klasor.EbysArsivKlasorBilgisi.SetDegisenler(klasor.EbysArsivKlasorBilgisi.Adi = "KLASOR " + Kod());
            klasor.EbysArsivKlasorBilgisi.SetDegisenler(klasor.EbysArsivKlasorBilgisi.EbysBirimId = birim);
            EbysDjaEvrakType yaz = new EbysDjaEvrakType { ServisKontrol = Istek() };
            EbysDjaEvrakBean b = yaz.EbysEvrakBilgisi;
            b.EbysBirimId = birim;
            b.EbysPersonelId = Personel().Id;
            b.EbysBelgeTurId = BelgeTur();
            b.EbysSdpId = Sdp();
            // The archive folder is written here, during the build; the document itself is not.
            // The caller sends the returned request with KAYIT.
            b.EbysArsivKlasorId = new EbysArsivKlasor().Islem("KAYIT", klasor).EbysArsivKlasorBilgisi.Id;
            b.EvrakTipi = 1;
            // Only the subject goes through SetDegisenler; the link Ids and the type are assigned
            // directly.
            b.SetDegisenler(b.Konusu = "DJA " + Kod());
            return yaz;
        }

        [Fact]
        public void EbysDjaEvrak_dijital_arsive_belge_ve_ust_verisini_yazar_okur()
        {
            // A metadata field, then the database update that gives EBYSDJAEVRAKUSTVERI its column.
            string kolon = "DV" + Kod();
            EbysUstVeriType ustVeri = new EbysUstVeriType { ServisKontrol = Istek() };
            ustVeri.EbysUstVeriBilgisi.SetDegisenler(ustVeri.EbysUstVeriBilgisi.UstVeriKolonAdi = kolon);
            ustVeri.EbysUstVeriBilgisi.SetDegisenler(ustVeri.EbysUstVeriBilgisi.Tip = 1);
            new EbysUstVeri().Islem("KAYIT", ustVeri);
            // The database update must run after the field is saved, so that the new column exists
            // before the document's metadata is written to it.
            new SrvVeriTabani().VtOlustur(new VtOlusturType { ServisKontrol = Istek() });
            EbysDjaEvrak sv = new EbysDjaEvrak();
            EbysDjaEvrakType yaz = DjaEvrakIstegi();
            EbysDjaEvrakBean b = yaz.EbysEvrakBilgisi;
            // Metadata values are keyed by column name on the bean.
            b.DjaUstVeriKolonVeri[kolon] = "DEGER";
            EbysDjaEvrakBean kayit = sv.Islem("KAYIT", yaz).EbysEvrakBilgisi;
            Assert.True(kayit.KayitEdildimi);
            EbysDjaEvrakType oku = new EbysDjaEvrakType { ServisKontrol = Istek() };
            oku.EbysEvrakBilgisi.Id = kayit.Id;
            EbysDjaEvrakBean okunan = sv.Islem("OKUID", oku).EbysEvrakBilgisi;
            Assert.Equal(kayit.Konusu, okunan.Konusu);
            // The document's metadata comes back as a table with one row, holding the value under
            // the new column.
            Assert.Equal("DEGER", Assert.Single(okunan.DtEbysEvrakUstVeri.Rows.Cast<DataRow>())[kolon]);
        }

        [Fact]
        public void DjaArsivDosyalar_belgeye_dosya_ekler_okur()
        {
            DjaArsivDosyalar sv = new DjaArsivDosyalar();
            // The owning document is a bare random number; no document row is written for it.
            long belge = Kod();
            DjaArsivDosyalarType yaz = new DjaArsivDosyalarType { ServisKontrol = Istek() };
            yaz.DjaArsivDosyalarBilgisi.SetDegisenler(yaz.DjaArsivDosyalarBilgisi.BelgeId = belge);
            yaz.DjaArsivDosyalarBilgisi.SetDegisenler(yaz.DjaArsivDosyalarBilgisi.Toblo = "EBYSDJAEVRAK");
            yaz.DjaArsivDosyalarBilgisi.SetDegisenler(yaz.DjaArsivDosyalarBilgisi.DosyaAdi = "tara.pdf");
            yaz.DjaArsivDosyalarBilgisi.SetDegisenler(yaz.DjaArsivDosyalarBilgisi.Icerik = new byte[] { 4, 5 });
            DjaArsivDosyalarType oku = new DjaArsivDosyalarType { ServisKontrol = Istek() };
            oku.DjaArsivDosyalarBilgisi.Id = sv.Islem("KAYIT", yaz).DjaArsivDosyalarBilgisi.Id;
            DjaArsivDosyalarBean okunan = sv.Islem("OKUID", oku).DjaArsivDosyalarBilgisi;
            // The read returns the owner number and file name unchanged.
            Assert.Equal(belge, okunan.BelgeId);
            Assert.Equal("tara.pdf", okunan.DosyaAdi);
        }

        [Fact]
        public void DjaArsivDosyalar_belgenin_dosyalarini_icerikleriyle_verir()
        {
            // A random owner number means that only this test's file should belong to it, which
            // Assert.Single depends on.
            long belge = Kod();
            DjaArsivDosyalarType yaz = new DjaArsivDosyalarType { ServisKontrol = Istek() };
            yaz.DjaArsivDosyalarBilgisi.SetDegisenler(yaz.DjaArsivDosyalarBilgisi.BelgeId = belge);
            yaz.DjaArsivDosyalarBilgisi.SetDegisenler(yaz.DjaArsivDosyalarBilgisi.Toblo = "EBYSDJAEVRAK");
            yaz.DjaArsivDosyalarBilgisi.SetDegisenler(yaz.DjaArsivDosyalarBilgisi.Icerik = new byte[] { 4, 5, 6 });
            new DjaArsivDosyalar().Islem("KAYIT", yaz);
            // DosyaDoldur is called statically with just the owner number, and returns the files
            // together with their stored content.
            DataTable dosyalar = Ebys.WS.CIslem.DjaArsivDosyalarCI.DosyaDoldur(belge).Tables[0];
            Assert.Equal(new byte[] { 4, 5, 6 }, Assert.Single(dosyalar.Rows.Cast<DataRow>())["ICERIK"]);
        }

        [Fact]
        public void DjaArsivDosyalar_numarali_belgenin_dosyasini_diske_tasir()
        {
            string kok = Path.Combine(Path.GetTempPath(), "ebysdja" + Kod());
            // Only the document root is set here, so the type 1 document's files go under it.
            Directory.CreateDirectory(kok);
            EbysParametreType parametre = new EbysParametreType { ServisKontrol = Istek() };
            parametre.EbysParametreBilgisi.SetDegisenler(parametre.EbysParametreBilgisi.DosyaKayitKonumu = kok);
            new EbysParametre().Islem("KAYIT", parametre);
            // Saves a digital archive document built by DjaEvrakIstegi. The file added next
            // belongs to it.
            EbysDjaEvrakBean b = new EbysDjaEvrak().Islem("KAYIT", DjaEvrakIstegi()).EbysEvrakBilgisi;
            DjaArsivDosyalar sv = new DjaArsivDosyalar();
            DjaArsivDosyalarType yaz = new DjaArsivDosyalarType { ServisKontrol = Istek() };
            yaz.DjaArsivDosyalarBilgisi.SetDegisenler(yaz.DjaArsivDosyalarBilgisi.BelgeId = b.Id);
            yaz.DjaArsivDosyalarBilgisi.SetDegisenler(yaz.DjaArsivDosyalarBilgisi.Toblo = "EBYSDJAEVRAK");
            yaz.DjaArsivDosyalarBilgisi.SetDegisenler(yaz.DjaArsivDosyalarBilgisi.Uzantisi = "pdf");
            yaz.DjaArsivDosyalarBilgisi.SetDegisenler(yaz.DjaArsivDosyalarBilgisi.Icerik = new byte[] { 4, 5, 6 });
            DjaArsivDosyalarType oku = new DjaArsivDosyalarType { ServisKontrol = Istek() };
            oku.DjaArsivDosyalarBilgisi.Id = sv.Islem("KAYIT", yaz).DjaArsivDosyalarBilgisi.Id;
            // Number and archive date are set on the bean only, then passed to DosyaKlasorOlustur
            // along with a fresh request and 1.
            b.Sayi = Kod();
            b.ArsivTarihi = DateTime.Today;
            new Ebys.WS.CIslem.DjaArsivDosyalarCI().DosyaKlasorOlustur(Istek(), b, 1);
            // The blob is cleared and the content now comes from the file on disk.
            DjaArsivDosyalarBean okunan = sv.Islem("OKUID", oku).DjaArsivDosyalarBilgisi;
            // ICERIK in the returned table is DBNull once the file has moved to disk.
            Assert.Equal(DBNull.Value, okunan.DtDjaArsivDosyalar.Rows[0]["ICERIK"]);
            // The Icerik property still returns the three bytes, now read from the file.
            Assert.Equal(new byte[] { 4, 5, 6 }, okunan.Icerik);
        }

        [Fact]
        public void RaporlarSV_belge_bilgisinde_olusturan_birim_var()
        {
            EbysEvrakBean evrak = Evrak();
            // Builds the information report for one saved document.
            DataTable rapor = new RaporlarSV().EvrakBilgi(new EbysSorguKriteri { Istek = Istek(), EbysEvrakID = evrak.Id }).Tables[0];
            // Picks the first row whose EVRAK label starts with "1."; First throws if no row
            // matches.
            DataRow satir = rapor.Rows.Cast<DataRow>().First(r => ((string)r["EVRAK"]).StartsWith("1."));
            // The description names the creating unit. Only the "BIRIM " prefix from Birim() is
            // checked, not the random code after it.
            Assert.Contains("Evrak Oluşturan Birim :BIRIM ", (string)satir["ACIKLAMA"]);
        }

        [Fact]
        public void EMobilEbysSV_lisanssiz_kurumu_geri_cevirir()
        {
            // A verification request for a licence number that does not exist, with fixed
            // institution credentials and a verification code, dated today.
            EMobilEbysBelgeDogrulamaGType istek = new EMobilEbysBelgeDogrulamaGType
            {
                KurumSorguCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumSorguCL { LisansNo = "YOK", Kodu = 1, Sifre = "x" },
                DogrulamaKodu = "ABC",
                BelgeTarihi = DateTime.Today
            };
            EMobilEbysBelgeDogrulamaCType sonuc = new EMobilEbysSV().BelgeDogrulama(istek);
            // A positive error code and BelgeVarMi false show that the request was turned away,
            // not answered.
            Assert.True(sonuc.HataCLib.HataKodu > 0);
            Assert.False(sonuc.EbysBelgeDogrulamaCLib.BelgeVarMi);
        }

        [Fact]
        public void SrvVeriTabani_kullanilmis_istegi_geri_cevirir()
        {
            // One request object is used first for a log write, then again for the database
            // update.
            ServisIstek istek = Istek();
            new EbysLog().Islem("KAYIT", new EbysLogType { ServisKontrol = istek });
            // The second use is rejected, which shows that the one-use rule holds across different
            // services.
            Assert.Throws<Exception>(() => new SrvVeriTabani().VtOlustur(new VtOlusturType { ServisKontrol = istek }));
        }

        [Fact]
        public void AkisSemaSV_giden_belgede_bekleyen_parafi_verir()
        {
            // A saved document is referred for sign-off to a new staff member in the document's
            // unit, with no status set.
            EbysEvrakBean evrak = Evrak();
            long personel = Personel().Id;
            EbysEvrakHavalePersonelType yaz = new EbysEvrakHavalePersonelType { ServisKontrol = Istek() };
            EbysEvrakHavalePersonelBean b = yaz.EbysEvrakHavalePersonelBilgisi;
            b.SetDegisenler(b.EbysEvrakId = evrak.Id);
            b.SetDegisenler(b.HavaleEdeneBirimId = evrak.EbysBirimId);
            b.SetDegisenler(b.EbysPersonelId = personel);
            b.SetDegisenler(b.PersonelBirimId = evrak.EbysBirimId);
            new EbysEvrakHavalePersonel().Islem("KAYIT", yaz);
            // A sign-off with no DURUMU yet is waiting, and is listed with the sign-offs.
            DataSet ds = new AkisSemaSV().GidenAkisSemasi(new AkisSemaSorguKriteri { Istek = Istek(), EbysEvrakID = evrak.Id });
            // Exactly one sign-off row must list the new staff member; PERSONELID is converted
            // because its numeric type from the database may vary.
            DataRow satir = Assert.Single(ds.Tables["PARAF"].Rows.Cast<DataRow>());
            Assert.Equal(personel, Convert.ToInt64(satir["PERSONELID"]));
            Assert.Equal("BEKLEMEDE", satir["DURUMACIKLAMA"]);
            // With no cancellation recorded, the cancelled sign-off table must be empty.
            Assert.Empty(ds.Tables["PARAF_IPTAL"].Rows);
        }

        [Fact]
        public void EbysVekalet_baslama_saatini_okur()
        {
            EbysVekalet sv = new EbysVekalet();
            EbysVekaletType yaz = new EbysVekaletType { ServisKontrol = Istek() };
            EbysVekaletBean b = yaz.EbysVekaletBilgisi;
            // A proxy with start and end times as text; BalamaSaati is the bean's own name for the
            // start.
            b.SetDegisenler(b.VerenPersonelId = Personel().Id);
            b.SetDegisenler(b.AlanPersonelId = Personel().Id);
            b.SetDegisenler(b.VerenBirimId = Birim());
            b.SetDegisenler(b.BalamaSaati = "09:00");
            b.SetDegisenler(b.BitisSaati = "17:30");
            EbysVekaletType oku = new EbysVekaletType { ServisKontrol = Istek() };
            oku.EbysVekaletBilgisi.Id = sv.Islem("KAYIT", yaz).EbysVekaletBilgisi.Id;
            EbysVekaletBean okunan = sv.Islem("OKUID", oku).EbysVekaletBilgisi;
            // Both times must come back as the same strings, unchanged.
            Assert.Equal("09:00", okunan.BalamaSaati);
            Assert.Equal("17:30", okunan.BitisSaati);
        }

        [Fact]
        public void EbysBirimYetki_kaydinin_logu_yetki_metnini_yazar()
        {
            // Links a new staff member to a random user id and keeps the row Id that KAYIT
            // returns.
            EbysBirimYetkiType yaz = new EbysBirimYetkiType { ServisKontrol = Istek() };
            yaz.EbysBirimYetkiBilgisi.SetDegisenler(yaz.EbysBirimYetkiBilgisi.EbysPersonelId = Personel().Id);
            yaz.EbysBirimYetkiBilgisi.SetDegisenler(yaz.EbysBirimYetkiBilgisi.KullaniciId = Kod());
            long id = new EbysBirimYetki().Islem("KAYIT", yaz).EbysBirimYetkiBilgisi.Id;
            // Action 140 is the authorisation's own: the council template's text is not written over it.
            DataRow log = Assert.Single(BelmeRo.WS.Vt.VtIslem.ExecuteReader("SELECT LOGACIKLAMA FROM EBYSLOG WHERE AKSIYON=140 AND LOGTABLOID=" + id).Rows.Cast<DataRow>());
            // Only the fixed ending of the log text is checked.
            Assert.EndsWith("Personeline Ebys yetkisi verilmiştir.", (string)log["LOGACIKLAMA"]);
        }

        [Fact]
        public void RaporlarCI_encumen_defteri_bitis_islem_tarihinde_biter()
        {
            // One random session number groups the two documents written in the loop.
            long oturum = Kod();
            // Day offsets 0 and 10 give one document numbered today and one numbered ten days
            // later, both in the same session.
            foreach (int gun in new[] { 0, 10 })
            {
                EbysEvrakBean b = Evrak();
                b.SetDegisenler(b.Oturum = oturum);
                b.SetDegisenler(b.Sayi = Kod());
                b.SetDegisenler(b.SayiTarihi = DateTime.Today.AddDays(gun));
                // Each document is saved again with its session, number and number date, all
                // marked through SetDegisenler.
                new EbysEvrak().Islem("KAYIT", new EbysEvrakType { ServisKontrol = Istek(), EbysEvrakBilgisi = b });
            }
            // The process window runs from yesterday to tomorrow. With offsets 0 and 10, only the
            // document dated today falls inside it.
            EbysEncumenMeclisSorguKriteri kriter = new EbysEncumenMeclisSorguKriteri { Oturum = oturum, Donem = "", RaporTipi = 1, BslIslemTarihi = DateTime.Today.AddDays(-1), BtsIslemTarihi = DateTime.Today.AddDays(1) };
            // Exactly one ledger row is expected, which shows that the end date bounds the result.
            DataRow satir = Assert.Single(Ebys.WS.CRapor.RaporlarCI.EncumenDefterRapor(kriter).Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(DateTime.Today, satir["SAYITARIHI"]);
        }

        [Fact]
        public void EbysKurumBirimTipBean_birim_tipini_kendi_tablosuna_ekler_ve_gunceller()
        {
            // Works with the bean alone, without a service: its own insert and update SQL go
            // through VtIslem.
            EbysKurumBirimTipBean b = new EbysKurumBirimTipBean();
            // The Id is a random code, and the code is copied from the Id, so both match.
            b.SetDegisenler(b.Id = Kod());
            b.SetDegisenler(b.Kodu = b.Id);
            b.SetDegisenler(b.KurumTipBirimadi = "TIP " + b.Id);
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(b.GetInsert());
            b.SetDegisenler(b.KurumTipBirimadi = "YENI " + b.Id);
            // The update carries the changed type name, marked a second time after the insert.
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(b.GetUpdate());
            // Reads the name column KURUMTIPADI directly from EBYSKURUMTIPIDETSIS to show that
            // both statements used that table.
            Assert.Equal("YENI " + b.Id, BelmeRo.WS.Vt.VtIslem.ExecuteScalar("SELECT KURUMTIPADI FROM EBYSKURUMTIPIDETSIS WHERE ID=" + b.Id));
        }

        [Fact]
        public void EbysArsivKlasor_okuid_arsivi_ve_konumu_ayri_okur()
        {
            // A real archive location is written first; the folder's archive Id, by contrast, is
            // only a random number.
            EbysArsivKonumType konum = new EbysArsivKonumType { ServisKontrol = Istek() };
            konum.EbysArsivKonumBilgisi.SetDegisenler(konum.EbysArsivKonumBilgisi.Adi = "KONUM " + Kod());
            konum.EbysArsivKonumBilgisi.SetDegisenler(konum.EbysArsivKonumBilgisi.EbysBirimId = Birim());
            long konumId = new EbysArsivKonum().Islem("KAYIT", konum).EbysArsivKonumBilgisi.Id;
            EbysArsivKlasorType yaz = new EbysArsivKlasorType { ServisKontrol = Istek() };
            EbysArsivKlasorBean b = yaz.EbysArsivKlasorBilgisi;
            b.SetDegisenler(b.Adi = "KLASOR " + Kod());
            b.SetDegisenler(b.EbysBirimId = Birim());
            b.SetDegisenler(b.Tip = 1);
            b.SetDegisenler(b.EbysArsivId = Kod());
            b.SetDegisenler(b.EbysArsivKonumId = konumId);
            EbysArsivKlasorType oku = new EbysArsivKlasorType { ServisKontrol = Istek() };
            oku.EbysArsivKlasorBilgisi.Id = new EbysArsivKlasor().Islem("KAYIT", yaz).EbysArsivKlasorBilgisi.Id;
            EbysArsivKlasorBean okunan = new EbysArsivKlasor().Islem("OKUID", oku).EbysArsivKlasorBilgisi;
            // The archive Id and the location Id must come back as two separate values, each as it
            // was saved.
            Assert.Equal(b.EbysArsivId, okunan.EbysArsivId);
            Assert.Equal(konumId, okunan.EbysArsivKonumId);
        }

        // The role rows of a document type hang on its MENUID; a row whose ID only equals the
        // type's ID belongs to something else and stays.
        [Fact]
        public void EbysBelgeTur_iptal_yalniz_kendi_menusunun_rol_satirlarini_siler()
        {
            EbysBelgeTurType tur = new EbysBelgeTurType { ServisKontrol = Istek() };
            // The chained assignment sets both the read request's Id and the local turId to the
            // new type's Id.
            long turId = tur.EbysBelgeTurBilgisi.Id = BelgeTur();
            // The type's menu id is taken from the DtEbysBelgeTur table returned by OKUID.
            long menuId = Convert.ToInt64(new EbysBelgeTur().Islem("OKUID", tur).EbysBelgeTurBilgisi.DtEbysBelgeTur.Rows[0]["MENUID"]);
            EbysKullaniciRolType rol = new EbysKullaniciRolType { ServisKontrol = Istek() };
            rol.EbysKullaniciRolBilgisi.SetDegisenler(rol.EbysKullaniciRolBilgisi.Kodu = Kod());
            rol.EbysKullaniciRolBilgisi.SetDegisenler(rol.EbysKullaniciRolBilgisi.Adi = "ROL " + rol.EbysKullaniciRolBilgisi.Kodu);
            long rolId = new EbysKullaniciRol().Islem("KAYIT", rol).EbysKullaniciRolBilgisi.Id;
            // Runs once for the type's own Id and once for its menu id, so each gets one parameter
            // row and one role link.
            foreach (long id in new[] { turId, menuId })
            {
                // Inserts a parameter row with that ID unless one already exists, so a row left
                // from an earlier run is not duplicated.
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery("INSERT INTO EBYSKULLANICIROLPARAMETRE (ID, ADI, TUR) SELECT " + id + ", 'YETKI', 3 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM EBYSKULLANICIROLPARAMETRE WHERE ID = " + id + ")");
                EbysKullaniciRolYetkilendirmeType yetki = new EbysKullaniciRolYetkilendirmeType { ServisKontrol = Istek() };
                // The role link fields are assigned directly, without SetDegisenler.
                yetki.EbysKullaniciRolYetkilendirmeBilgisi.EbysKullaniciRowId = rolId;
                yetki.EbysKullaniciRolYetkilendirmeBilgisi.RolParametreRolId = id;
                new EbysKullaniciRolYetkilendirme().Islem("KAYIT", yetki);
            }
            // The read at the top already used this request's header, so cancelling needs a fresh
            // one.
            tur.ServisKontrol = Istek();
            new EbysBelgeTur().Islem("IPTAL", tur);
            // Returns "parameter rows/role links" for an id as one string, using || concatenation
            // and a select from DUAL. For example, one of each gives "1/1".
            Func<long, object> satirlar = id => BelmeRo.WS.Vt.VtIslem.ExecuteScalar("SELECT (SELECT COUNT(*) FROM EBYSKULLANICIROLPARAMETRE WHERE ID = " + id
                + ") || '/' || (SELECT COUNT(*) FROM EBYSKULLANICIROLYETKI WHERE EBYSKULLANICIPARAMETREROLID = " + id + ") FROM DUAL");
            // The rows keyed by the type's own Id survive the cancel.
            Assert.Equal("1/1", satirlar(turId));
            // Both the parameter row and the role link keyed by the menu id are gone after the
            // cancel.
            Assert.Equal("0/0", satirlar(menuId));
        }
    }
}
