/*
 * Tests of unfinalised occupation fees (Ecrimisil) and unfinalised fines (ParaCezalari). Both
 * follow the same steps: fill the record inside its request type through SetDegisenler, add one
 * accrual line, save with KayitDetay, check that IslemSonuc is false, then read back by "ID" with
 * the region and the new id. Occupation fees use form 1 and an independent unit from an address
 * written by NumaratajWSTests.AdresYaz. Fines use form 2 and a penalty article from
 * CezaMaddesiYaz. The last test saves both kinds without a sequence into one region and checks the
 * numbers each save assigns.
 */
using System;
using System.Data;
using System.Linq;
using Backend.Tests.NumaratajWS;
using Backend.Tests.SabitTanitimlarWS;
using BireyKurum.Lib.CLib;
using GenThk.Lib.CInterface;
using GenThk.Lib.CLib;
using GenThk.WS.GenThkServis;
using Xunit;

namespace Backend.Tests.GenThkWS
{
    public partial class GenThkWSTests
    {
        // An unfinalised occupation fee with one accrual line is saved for an address (the record
        // always carries its independent unit) and read back by its id with the line, its amount
        // and its taxpayer's last sequence.
        [Fact]
        public void GenThkKesinlesmemisEcrimisilSV_ecrimisili_satiriyla_kaydeder_ve_okur()
        {
            BvkSicilCL sicil = SicilYaz();
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 4, 10);
            GenThkKesinlesmemisEcrimisilType t = new GenThkKesinlesmemisEcrimisilType { ServisKontrol = Istek(), TahakkukTarihi = tarih, TahakkukDetayKayitEdilsinmi = true };
            GenThkKesinlesmemisEcrimisilCL e = t.GenThkKesinlesmemisEcrimisil;
            e.SetDegisenler(e.BolgeId = BolgeYaz());
            e.SetDegisenler(e.SicilId = sicil.Id);
            e.SetDegisenler(e.BeyanSekli = 1);
            // The independent unit comes from a newly written address's Bolum.
            e.SetDegisenler(e.BagimsizBolumId = NumaratajWSTests.AdresYaz().Bolum.Id);
            e.SetDegisenler(e.BeyanTarihi = tarih);
            e.SetDegisenler(e.KabulTarihi = tarih);
            // The fee amount of 600 matches the accrual line below, and the area of 12.5 is read
            // back after the save.
            e.SetDegisenler(e.EcrimisilTutari = 600m);
            e.SetDegisenler(e.IsgalEdilenAlan = 12.5m);
            e.SetDegisenler(e.Aciklama = "ECRIMISIL " + sicil.Kodu);
            GenThkKesinlesmemisEcrimisilDetayCL d = new GenThkKesinlesmemisEcrimisilDetayCL();
            d.SetDegisenler(d.SbtVergiKalemiId = SabitTanitimlarWSTests.VergiKalemi().Id);
            d.SetDegisenler(d.TahakkukTarihi = tarih);
            d.SetDegisenler(d.VadeTarihi = tarih.AddMonths(1));
            d.SetDegisenler(d.TaksitNo = 1);
            // Unlike the damage-fee line, no base (Matrah) is set here, only amount and total.
            d.SetDegisenler(d.Tutar = 600m);
            d.SetDegisenler(d.Toplam = 600m);
            t.GenThkKesinlesmemisEcrimisilDetayList.Add(d);

            GenThkKesinlesmemisEcrimisilSV sv = new GenThkKesinlesmemisEcrimisilSV();
            GenThkKesinlesmemisEcrimisilType kayit = sv.KayitDetay(t);
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            Assert.True(kayit.GenThkKesinlesmemisEcrimisil.Id > 0);

            // The "ID" read is given the region as well as the id.
            GenThkKesinlesmemisEcrimisilType oku = sv.BeyanOku("ID", new GenThkKesinlesmemisEcrimisilType { ServisKontrol = Istek(), BolgeId = e.BolgeId, GenThkKesinlesmemisEcrimisilId = kayit.GenThkKesinlesmemisEcrimisil.Id });
            Assert.Equal(sicil.Id, oku.Sicil.Id);
            Assert.Equal(12.5m, oku.GenThkKesinlesmemisEcrimisil.IsgalEdilenAlan);
            DataRow satir = Assert.Single(oku.Data.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(600m, Convert.ToDecimal(satir["TOPLAM"]));
            Assert.Equal(600m, oku.GenThkKesinlesmemisEcrimisilDetay.Toplam);
            // No sequence was set before the save, so the save numbered this record. Its
            // taxpayer's last sequence reads back as 1.
            Assert.Equal(1L, oku.SonSicilBeyanSira);
            // Form 0 is refused on a key read, and the message names the occupation-fee service.
            Assert.Equal("Beyan şekli tanımlı değil(1-2)(GenThkKesinlesmemisEcrimisilSV.Svc_BeyanOku)", sv.BeyanOku("KEY", new GenThkKesinlesmemisEcrimisilType { ServisKontrol = Istek(), BeyanSekli = 0 }).IslemSonucAciklama);
        }

        // An unfinalised fine with one accrual line is saved from a taxpayer's record and read back
        // by its id with the line, its amount and its taxpayer's last sequence; a fine without a
        // known region is refused.
        [Fact]
        public void GenThkKesinlesmemisParaCezalariSV_cezayi_satiriyla_kaydeder_ve_okur()
        {
            BvkSicilCL sicil = SicilYaz();
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 4, 11);
            GenThkKesinlesmemisParaCezalariType t = new GenThkKesinlesmemisParaCezalariType { ServisKontrol = Istek(), TahakkukTarihi = tarih, TahakkukDetayKayitEdilsinmi = true };
            GenThkKesinlesmemisParaCezalariCL c = t.GenThkKesinlesmemisParaCezalari;
            c.SetDegisenler(c.BolgeId = BolgeYaz());
            c.SetDegisenler(c.SicilId = sicil.Id);
            c.SetDegisenler(c.BeyanSekli = 2);
            c.SetDegisenler(c.BeyanTarihi = tarih);
            c.SetDegisenler(c.KabulTarihi = tarih);
            // Amount 250 matches the line. A new penalty article and the report number "T" plus
            // the taxpayer code tie the fine to this test.
            c.SetDegisenler(c.CezaTutari = 250m);
            c.SetDegisenler(c.CezaMaddesiId = CezaMaddesiYaz());
            c.SetDegisenler(c.TutanakNo = "T" + sicil.Kodu);
            // The sequence is given here, unlike the occupation fee, and the read below reports it
            // as the taxpayer's last.
            c.SetDegisenler(c.SicilBeyanSira = 1);
            GenThkKesinlesmemisParaCezalariDetayCL d = new GenThkKesinlesmemisParaCezalariDetayCL();
            d.SetDegisenler(d.SbtVergiKalemiId = SabitTanitimlarWSTests.VergiKalemi().Id);
            d.SetDegisenler(d.TahakkukTarihi = tarih);
            d.SetDegisenler(d.VadeTarihi = tarih.AddMonths(1));
            d.SetDegisenler(d.TaksitNo = 1);
            d.SetDegisenler(d.Tutar = 250m);
            d.SetDegisenler(d.Toplam = 250m);
            t.GenThkKesinlesmemisParaCezalariDetayList.Add(d);

            GenThkKesinlesmemisParaCezalariSV sv = new GenThkKesinlesmemisParaCezalariSV();
            GenThkKesinlesmemisParaCezalariType kayit = sv.KayitDetay(t);
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            Assert.True(kayit.GenThkKesinlesmemisParaCezalari.Id > 0);

            GenThkKesinlesmemisParaCezalariType oku = sv.BeyanOku("ID", new GenThkKesinlesmemisParaCezalariType { ServisKontrol = Istek(), BolgeId = c.BolgeId, GenThkKesinlesmemisParaCezalariId = kayit.GenThkKesinlesmemisParaCezalari.Id });
            Assert.Equal("T" + sicil.Kodu, oku.GenThkKesinlesmemisParaCezalari.TutanakNo);
            Assert.Equal(250m, oku.GenThkKesinlesmemisParaCezalari.CezaTutari);
            DataRow satir = Assert.Single(oku.Data.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(250m, Convert.ToDecimal(satir["TOPLAM"]));
            Assert.Equal(250m, oku.GenThkKesinlesmemisParaCezalariDetay.Toplam);
            Assert.Equal(1L, oku.SonSicilBeyanSira);

            // The request already saved above is sent again with its region zeroed directly and a
            // new Istek(), and the save must answer with the region message.
            t.GenThkKesinlesmemisParaCezalari.BolgeId = 0;
            t.ServisKontrol = Istek();
            Assert.Equal("Bölge tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)", sv.KayitDetay(t).IslemSonucAciklama);
        }

        // Unfinalised fines and occupation fees saved without a sequence take the next number of
        // their region and form, one after another.
        [Fact]
        public void GenThkKesinlesmemisSV_sirasiz_kayitlara_bolgenin_sonraki_sirasini_verir()
        {
            // One region and one independent unit are shared by every record the loop saves.
            long bolge = BolgeYaz();
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 4, 12);
            long bolum = NumaratajWSTests.AdresYaz().Bolum.Id;
            // Each pass saves one fine and one occupation fee, and both must get the pass number.
            // In the first pass both kinds get 1, so fines and fees are not numbered from one
            // shared count.
            for (long sira = 1; sira <= 2; sira++)
            {
                // These requests carry no accrual date or lines; only the assigned sequence is
                // checked.
                GenThkKesinlesmemisParaCezalariType c = new GenThkKesinlesmemisParaCezalariType { ServisKontrol = Istek() };
                GenThkKesinlesmemisParaCezalariCL cl = c.GenThkKesinlesmemisParaCezalari;
                cl.SetDegisenler(cl.BolgeId = bolge);
                // Every record has a new taxpayer, so the rising numbers come from the region, not
                // from one taxpayer's records.
                cl.SetDegisenler(cl.SicilId = SicilYaz().Id);
                cl.SetDegisenler(cl.BeyanSekli = 2);
                cl.SetDegisenler(cl.BeyanTarihi = tarih);
                cl.SetDegisenler(cl.KabulTarihi = tarih);
                cl.SetDegisenler(cl.CezaMaddesiId = CezaMaddesiYaz());
                Assert.Equal(sira, new GenThkKesinlesmemisParaCezalariSV().KayitDetay(c).GenThkKesinlesmemisParaCezalari.SicilBeyanSira);

                GenThkKesinlesmemisEcrimisilType e = new GenThkKesinlesmemisEcrimisilType { ServisKontrol = Istek() };
                GenThkKesinlesmemisEcrimisilCL el = e.GenThkKesinlesmemisEcrimisil;
                el.SetDegisenler(el.BolgeId = bolge);
                el.SetDegisenler(el.SicilId = SicilYaz().Id);
                // Form 1 and the shared unit keep the occupation fee separate from the form-2 fine
                // saved in the same pass.
                el.SetDegisenler(el.BeyanSekli = 1);
                el.SetDegisenler(el.BagimsizBolumId = bolum);
                el.SetDegisenler(el.BeyanTarihi = tarih);
                el.SetDegisenler(el.KabulTarihi = tarih);
                Assert.Equal(sira, new GenThkKesinlesmemisEcrimisilSV().KayitDetay(e).GenThkKesinlesmemisEcrimisil.SicilBeyanSira);
            }
        }
    }
}
