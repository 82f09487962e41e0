/*
 * Checks the rules the licence services keep beyond plain storage: which cancels are refused or
 * cascade, how next codes and record navigation are counted per type and year, which transfer a
 * licence read carries, and how the application list, the address check and the report filter
 * choose their rows. Tests build their data with the SicilYaz, TurYaz and IsyeriYaz helpers of the
 * same partial class. IsyeriYaz also has an overload here that sets the year and code directly.
 * Each test makes its own taxpayer and type, so the counts scoped to that type see only the rows
 * the test wrote.
 */
using System;
using System.Data;
using System.Linq;
using BireyKurum.Lib.CLib;
using ZabitaRuhsat.Lib.CInterface;
using ZabitaRuhsat.Lib.CLib;
using ZabitaRuhsat.WS.ZabitaRuhsatServis;
using Xunit;

namespace Backend.Tests.ZabitaRuhsatWS
{
    /// <summary>
    /// The rules the licence jobs rest on: cancels, numbering and navigation, the latest transfer,
    /// the list of applications still waiting and the report's cancelled-licence filter.
    /// </summary>
    public partial class ZabitaRuhsatWSTests
    {
        /// <summary>
        /// Writes a licence with only its key fields and taxpayer, at the year and code the caller
        /// picks, and returns the result without checking it. The numbering test needs exact codes
        /// such as 5 and 9 in chosen years.
        /// </summary>
        static RhIsyeriCL IsyeriYaz(BvkSicilCL sicil, long turId, long yil, long kod)
        {
            RhIsyeriType yaz = new RhIsyeriType { ServisKontrol = Istek() };
            yaz.IsyeriRuhsatiBilgisi.Tur = turId;
            yaz.IsyeriRuhsatiBilgisi.Yili = yil;
            yaz.IsyeriRuhsatiBilgisi.Kodu = kod;
            yaz.IsyeriRuhsatiBilgisi.BvkSicilId = sicil.Id;
            return new RhIsyeriSV().Islem("KAYIT", yaz).IsyeriRuhsatiBilgisi;
        }

        // A licence type that a licence uses cannot be cancelled: the foreign key's error comes
        // back as the result message and the type stays; an unused type is deleted.
        [Fact]
        public void TntRhTurSV_kullanilan_tur_iptal_edilemez_kullanilmayan_silinir()
        {
            TntRhTurSV sv = new TntRhTurSV();
            TntRhTurCL kullanilan = TurYaz("KULLANILAN " + Kod());
            // A licence now refers to this type, and that link is what makes the cancel below
            // refused.
            IsyeriYaz(SicilYaz("TURLU"), kullanilan.Id, DateTime.Today.Year, Kod());
            TntRhTurType iptal = new TntRhTurType { ServisKontrol = Istek() };
            iptal.RuhsatTurBilgisi.Id = kullanilan.Id;
            TntRhTurType sonuc = sv.Islem("IPTAL", iptal);
            // Here IslemSonuc true marks the refused cancel, with the reason in
            // IslemSonucAciklama. On the successful cancel below it is false.
            Assert.True(sonuc.IslemSonuc);
            Assert.Equal("İptal Edilemez! (Hareket Görmüş)", sonuc.IslemSonucAciklama);
            TntRhTurType oku = new TntRhTurType { ServisKontrol = Istek() };
            oku.RuhsatTurBilgisi.Id = kullanilan.Id;
            // KayitVarmi is still true, so the refused cancel left the type in place.
            Assert.True(sv.Islem("OKUID", oku).RuhsatTurBilgisi.KayitVarmi);

            TntRhTurCL bos = TurYaz("BOS " + Kod());
            iptal = new TntRhTurType { ServisKontrol = Istek() };
            iptal.RuhsatTurBilgisi.Id = bos.Id;
            sonuc = sv.Islem("IPTAL", iptal);
            // The unused type cancels with IslemSonuc false and IptalEdildimi true, and a later
            // read by Id finds nothing.
            Assert.False(sonuc.IslemSonuc);
            Assert.True(sonuc.RuhsatTurBilgisi.IptalEdildimi);
            oku = new TntRhTurType { ServisKontrol = Istek() };
            oku.RuhsatTurBilgisi.Id = bos.Id;
            Assert.False(sv.Islem("OKUID", oku).RuhsatTurBilgisi.KayitVarmi);
        }

        // Cancelling an application deletes its documents first, then the application.
        [Fact]
        public void RhBasvuruSV_iptal_basvuruyu_belgeleriyle_siler()
        {
            RhBasvuruType yaz = new RhBasvuruType { ServisKontrol = Istek() };
            yaz.BasvuruRuhsatiBilgisi.Tur = 3;
            yaz.BasvuruRuhsatiBilgisi.Yili = DateTime.Today.Year;
            yaz.BasvuruRuhsatiBilgisi.Kodu = Kod();
            yaz.BasvuruRuhsatiBilgisi.BvkSicilId = SicilYaz("IPTALCI").Id;
            RhBasvuruCL basvuru = new RhBasvuruSV().Islem("KAYIT", yaz).BasvuruRuhsatiBilgisi;
            RhBasvuruBelgeType belge = new RhBasvuruBelgeType { ServisKontrol = Istek() };
            belge.BelgeBilgisi.RhBasvuruId = basvuru.Id;
            belge.BelgeBilgisi.SetDegisenler(belge.BelgeBilgisi.Adi = "NUFUS CUZDANI");
            new RhBasvuruBelgeSV().Islem("KAYIT", belge);

            RhBasvuruType iptal = new RhBasvuruType { ServisKontrol = Istek() };
            iptal.BasvuruRuhsatiBilgisi.Id = basvuru.Id;
            Assert.True(new RhBasvuruSV().Islem("IPTAL", iptal).BasvuruRuhsatiBilgisi.IptalEdildimi);
            RhBasvuruType oku = new RhBasvuruType { ServisKontrol = Istek() };
            oku.BasvuruRuhsatiBilgisi.Id = basvuru.Id;
            Assert.False(new RhBasvuruSV().Islem("OKUID", oku).BasvuruRuhsatiBilgisi.KayitVarmi);
            // An empty grid for the old application Id shows that its document was deleted with
            // it.
            Assert.Empty(new RhBasvuruBelgeSV().GridListe(new RhBasvuruBelgeType { ServisKontrol = Istek(), aramaRuhsatBasvuruID = basvuru.Id }).Tables[0].Rows);
        }

        // The application list holds only applications that no workplace licence was made from.
        [Fact]
        public void RhBasvuruSV_basvuru_listesi_ruhsata_donmus_basvuruyu_gostermez()
        {
            BvkSicilCL sicil = SicilYaz("BEKLEYEN");
            // Two Tur 1 applications are written for the same taxpayer; only the first gets a
            // licence made from it.
            long[] idler = new long[2];
            for (int i = 0; i < 2; i++)
            {
                RhBasvuruType yaz = new RhBasvuruType { ServisKontrol = Istek() };
                yaz.BasvuruRuhsatiBilgisi.Tur = 1;
                yaz.BasvuruRuhsatiBilgisi.Yili = DateTime.Today.Year;
                yaz.BasvuruRuhsatiBilgisi.Kodu = Kod();
                yaz.BasvuruRuhsatiBilgisi.BvkSicilId = sicil.Id;
                idler[i] = new RhBasvuruSV().Islem("KAYIT", yaz).BasvuruRuhsatiBilgisi.Id;
            }
            RhIsyeriType ruhsat = new RhIsyeriType { ServisKontrol = Istek() };
            ruhsat.IsyeriRuhsatiBilgisi.Tur = TurYaz("BASVURUDAN " + Kod()).Id;
            ruhsat.IsyeriRuhsatiBilgisi.Yili = DateTime.Today.Year;
            ruhsat.IsyeriRuhsatiBilgisi.Kodu = Kod();
            ruhsat.IsyeriRuhsatiBilgisi.BvkSicilId = sicil.Id;
            // RhBasvuruId links the licence to idler[0], and that link is what takes the
            // application off the waiting list.
            ruhsat.IsyeriRuhsatiBilgisi.SetDegisenler(ruhsat.IsyeriRuhsatiBilgisi.RhBasvuruId = idler[0]);
            new RhIsyeriSV().Islem("KAYIT", ruhsat);

            // aramaTuru 1 matches both applications' Tur, so the only difference between them is
            // the licence link: idler[1] is listed and idler[0] is not.
            long[] liste = new RhBasvuruSV().BasvuruDoldur(new RhBasvuruType { ServisKontrol = Istek(), aramaTuru = 1 }).Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ID"])).ToArray();
            Assert.DoesNotContain(idler[0], liste);
            Assert.Contains(idler[1], liste);
        }

        // A licence's next code is the type's highest code plus one, counted within the year, or
        // across years when aramaHerYilArtisOlmasin is 1; navigation steps through the type's
        // codes the same way.
        [Fact]
        public void RhIsyeriSV_son_kod_ve_gezinme_tur_ve_yila_gore_sayilir()
        {
            BvkSicilCL sicil = SicilYaz("NUMARALI");
            long tur = TurYaz("NUMARA " + Kod()).Id;
            int yil = DateTime.Today.Year;
            // Example: code 5 in this year and code 9 in the previous year, both under a fresh
            // type, so no other rows enter the counts.
            IsyeriYaz(sicil, tur, yil, 5);
            IsyeriYaz(sicil, tur, yil - 1, 9);
            RhIsyeriSV sv = new RhIsyeriSV();
            // cagir sends one command with the type and the current year always set, and varies
            // only the code and the aramaHerYilArtisOlmasin flag.
            Func<string, int, long, RhIsyeriCL> cagir = (komut, herYil, kod) =>
            {
                RhIsyeriType istek = new RhIsyeriType { ServisKontrol = Istek(), aramaHerYilArtisOlmasin = herYil };
                istek.IsyeriRuhsatiBilgisi.Tur = tur;
                istek.IsyeriRuhsatiBilgisi.Yili = yil;
                istek.IsyeriRuhsatiBilgisi.Kodu = kod;
                return sv.Islem(komut, istek).IsyeriRuhsatiBilgisi;
            };
            // Within the year the highest code is 5, so SONKOD gives 6. With the flag at 1, the
            // previous year's 9 counts as well, so it gives 10.
            Assert.Equal(6, cagir("SONKOD", 0, 0).Kodu);
            Assert.Equal(10, cagir("SONKOD", 1, 0).Kodu);
            // From code 5 there is no later code inside the year, so KayitVarmi is false. Across
            // years the next code is 9, and stepping back from 9 gives 5.
            Assert.False(cagir("KAYITSONRAKI", 0, 5).KayitVarmi);
            Assert.Equal(9, cagir("KAYITSONRAKI", 1, 5).Kodu);
            Assert.Equal(5, cagir("KAYITONCEKI", 1, 9).Kodu);
            // KAYITSON within the year lands on code 5, the only code written this year.
            Assert.Equal(5, cagir("KAYITSON", 0, 0).Kodu);
            // With the flag at 1, OKUKEY finds code 9 although the request names the current year,
            // and it reports the record's own year. Without the flag the year still applies and
            // nothing is found.
            Assert.Equal(yil - 1, cagir("OKUKEY", 1, 9).Yili);
            Assert.False(cagir("OKUKEY", 0, 9).KayitVarmi);
        }

        // A licence read by id carries its latest transfer (the highest transfer date).
        [Fact]
        public void RhIsyeriSV_ruhsat_son_devriyle_okunur()
        {
            RhIsyeriCL isyeri = IsyeriYaz("DEVIRLI");
            // Transfers are written for March first and January second, so the latest by date is
            // the first one written. Reading back DV3 shows the choice is made by DevirTarihi, not
            // by write order.
            foreach (int ay in new[] { 3, 1 })
            {
                RhIsyeriDevirType yaz = new RhIsyeriDevirType { ServisKontrol = Istek() };
                yaz.IsyeriRuhsatiDevirBilgisi.RhIsyeriId = isyeri.Id;
                // The transferring taxpayer is the licence's own holder.
                yaz.IsyeriRuhsatiDevirBilgisi.BvkSicilIdDevirEden = isyeri.BvkSicilId;
                yaz.IsyeriRuhsatiDevirBilgisi.SetDegisenler(yaz.IsyeriRuhsatiDevirBilgisi.DevirTarihi = new DateTime(2025, ay, 10));
                yaz.IsyeriRuhsatiDevirBilgisi.SetDegisenler(yaz.IsyeriRuhsatiDevirBilgisi.MakbuzNo = "DV" + ay);
                new RhIsyeriDevirSV().Islem("KAYIT", yaz);
            }
            RhIsyeriType oku = new RhIsyeriType { ServisKontrol = Istek() };
            oku.IsyeriRuhsatiBilgisi.Id = isyeri.Id;
            RhIsyeriDevirCL devir = new RhIsyeriSV().Islem("OKUID", oku).IsyeriRuhsatiBilgisi.RuhsatDevirBilgisi;
            Assert.Equal("DV3", devir.MakbuzNo);
            Assert.Equal(new DateTime(2025, 3, 10), devir.DevirTarihi);
        }

        // The address check lists the other licences at the same independent unit that are not
        // cancelled; the licence being edited is left out, a new one (id 0) leaves out nothing.
        [Fact]
        public void RhIsyeriSV_adres_kontrolu_ayni_bolumdeki_iptal_edilmemis_diger_ruhsatlari_verir()
        {
            // bolum is an independent unit Id from the numbering tests' address helper; all three
            // licences point at it through NumBagimsizBolumId.
            long bolum = Backend.Tests.NumaratajWS.NumaratajWSTests.AdresYaz().Bolum.Id;
            BvkSicilCL sicil = SicilYaz("ADRESLI");
            long tur = TurYaz("ADRES " + Kod()).Id;
            long[] idler = new long[3];
            for (int i = 0; i < 3; i++)
            {
                RhIsyeriType yaz = new RhIsyeriType { ServisKontrol = Istek() };
                yaz.IsyeriRuhsatiBilgisi.Tur = tur;
                yaz.IsyeriRuhsatiBilgisi.Yili = DateTime.Today.Year;
                yaz.IsyeriRuhsatiBilgisi.Kodu = Kod();
                yaz.IsyeriRuhsatiBilgisi.BvkSicilId = sicil.Id;
                yaz.IsyeriRuhsatiBilgisi.SetDegisenler(yaz.IsyeriRuhsatiBilgisi.NumBagimsizBolumId = bolum);
                // Only the third licence (i == 2) is written as cancelled, so it is the one the
                // check must leave out.
                yaz.IsyeriRuhsatiBilgisi.SetDegisenler(yaz.IsyeriRuhsatiBilgisi.RuhsatIptal = i == 2 ? 1 : 0);
                idler[i] = new RhIsyeriSV().Islem("KAYIT", yaz).IsyeriRuhsatiBilgisi.Id;
            }
            // paramId is the licence being edited and aramaKodu is the unit. The Ids are sorted so
            // the comparison does not depend on row order.
            Func<long, long[]> kontrol = id => new RhIsyeriSV().AdresRuhsatKontrol(new RhIsyeriType { ServisKontrol = Istek(), paramId = id, aramaKodu = bolum })
                .Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ID"])).OrderBy(x => x).ToArray();
            // Checking idler[0] leaves out idler[0] itself and the cancelled idler[2], which
            // leaves only idler[1]. With id 0, both uncancelled licences come back.
            Assert.Equal(new[] { idler[1] }, kontrol(idler[0]));
            Assert.Equal(new[] { idler[0], idler[1] }, kontrol(0));
        }

        // A fine's code is unique within its type and year: the same code under another type is
        // kept, under the same type it becomes the highest code plus one.
        [Fact]
        public void ZabitaCezaSV_kod_tur_ve_yil_icinde_tekildir()
        {
            BvkSicilCL sicil = SicilYaz("KODLU");
            int yil = 2000 + Rnd.Next(0, 20);
            // All three writes share yil and kod, so only the type differs between them.
            long kod = Kod();
            Func<long, ZabitaCeza.WS.CLib.ZabitaCezaCL> yaz = tur =>
            {
                ZabitaCezaType istek = new ZabitaCezaType { ServisKontrol = Istek() };
                istek.ZabitaCezaBilgisi.Tur = tur;
                istek.ZabitaCezaBilgisi.Yili = yil;
                istek.ZabitaCezaBilgisi.Kodu = kod;
                istek.ZabitaCezaBilgisi.BvkSicilId = sicil.Id;
                return new ZabitaCezaSV().Islem("KAYIT", istek).ZabitaCezaBilgisi;
            };
            // The first write under type 1 keeps kod. Type 2 counts as another scope, so the same
            // kod is kept there too.
            Assert.Equal(kod, yaz(1).Kodu);
            Assert.Equal(kod, yaz(2).Kodu);
            // The third write repeats type 1, the year and kod, so the service gives it the
            // highest type-1 code plus one instead; hence ucuncu is greater than kod.
            long ucuncu = yaz(1).Kodu;
            ZabitaCezaType son = new ZabitaCezaType { ServisKontrol = Istek() };
            son.ZabitaCezaBilgisi.Tur = 1;
            son.ZabitaCezaBilgisi.Yili = yil;
            // SONKOD for type 1 in that year then gives ucuncu + 1, which shows the renumbered
            // code is now that year's highest.
            Assert.Equal(ucuncu + 1, new ZabitaCezaSV().Islem("SONKOD", son).ZabitaCezaBilgisi.Kodu);
            Assert.True(ucuncu > kod);
        }

        // The opening-licence report leaves cancelled licences out unless RuhsatDurumu is 1, which
        // lists only those.
        [Fact]
        public void RhRaporlarSV_acma_ruhsati_listesi_iptal_durumuna_gore_suzer()
        {
            BvkSicilCL sicil = SicilYaz("IPTALLI");
            // acik is an open licence. The second licence shares its type and year, is cancelled
            // with a reason, and both names start with "DURUM " and the taxpayer code.
            RhIsyeriCL acik = IsyeriYaz(sicil, TurYaz("DURUM " + Kod()).Id, "DURUM " + sicil.Kodu + " A");
            RhIsyeriType yaz = new RhIsyeriType { ServisKontrol = Istek() };
            yaz.IsyeriRuhsatiBilgisi.Tur = acik.Tur;
            yaz.IsyeriRuhsatiBilgisi.Yili = acik.Yili;
            yaz.IsyeriRuhsatiBilgisi.Kodu = Kod();
            yaz.IsyeriRuhsatiBilgisi.BvkSicilId = sicil.Id;
            yaz.IsyeriRuhsatiBilgisi.SetDegisenler(yaz.IsyeriRuhsatiBilgisi.Adi = "DURUM " + sicil.Kodu + " B");
            yaz.IsyeriRuhsatiBilgisi.SetDegisenler(yaz.IsyeriRuhsatiBilgisi.RuhsatIptal = 1);
            yaz.IsyeriRuhsatiBilgisi.SetDegisenler(yaz.IsyeriRuhsatiBilgisi.IptalNedeni = "KAPANDI");
            RhIsyeriCL iptal = new RhIsyeriSV().Islem("KAYIT", yaz).IsyeriRuhsatiBilgisi;

            // The name filter matches both licences and the other criteria are empty strings.
            // Assert.Single therefore fails if the status filter lets both rows through or
            // neither.
            Func<int, DataRow> liste = durum => Assert.Single(new RhRaporlarSV().AcmaRuhsatiListesi(new IsyeriAcmaRuhsatiSorguKriteri { Istek = Istek(), RuhsatDurumu = durum, IsyeriUnvani = "DURUM " + sicil.Kodu, YetkiliAdi = "", VergiNo = "" }).Rows.Cast<DataRow>());
            // RuhsatDurumu 0 gives the open licence. RuhsatDurumu 1 gives the cancelled one, with
            // its IptalNedeni in the IPTALNEDENI column.
            Assert.Equal(acik.Id, Convert.ToInt64(liste(0)["ID"]));
            DataRow iptalSatir = liste(1);
            Assert.Equal(iptal.Id, Convert.ToInt64(iptalSatir["ID"]));
            Assert.Equal("KAPANDI", iptalSatir["IPTALNEDENI"].ToString());
        }

        // The application list holds only applications of the licence type asked for.
        [Fact]
        public void RhBasvuruSV_basvuru_listesi_yalniz_istenen_turu_gosterir()
        {
            RhBasvuruType yaz = new RhBasvuruType { ServisKontrol = Istek() };
            yaz.BasvuruRuhsatiBilgisi.Tur = 2;
            yaz.BasvuruRuhsatiBilgisi.Yili = DateTime.Today.Year;
            yaz.BasvuruRuhsatiBilgisi.Kodu = Kod();
            yaz.BasvuruRuhsatiBilgisi.BvkSicilId = SicilYaz("TATILCI").Id;
            // The application is Tur 2, so it must appear in the list for aramaTuru 2 and not in
            // the list for 1.
            long id = new RhBasvuruSV().Islem("KAYIT", yaz).BasvuruRuhsatiBilgisi.Id;

            Func<int, long[]> liste = tur => new RhBasvuruSV().BasvuruDoldur(new RhBasvuruType { ServisKontrol = Istek(), aramaTuru = tur }).Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ID"])).ToArray();
            Assert.Contains(id, liste(2));
            Assert.DoesNotContain(id, liste(1));
        }
    }
}
