/*
 * Exercises the V1 registry web services against a database prepared by the shared TakbisVt
 * fixture. It covers creating the module's tables and menu objects, the single general settings
 * row, neighbourhood and parcel saves, the registry queries and the map reads. Each call that
 * writes gets its own request from Istek, because the first test shows a request already processed
 * is refused. Tests take new codes from Kod so their rows do not meet other tests' rows, and they
 * check results by reading back through the CI classes or by counting rows with Sayi.
 */
using System;
using System.Data;
using System.Linq;
using BelmeRo.WS.Vt;
using TakbisV1.Lib.CInterface;
using TakbisV1.WS.CIslem;
using TakbisV1.WS.TakbisV1Servis;
using Xunit;
using V1 = TakbisV1.Lib.Takbis;
using static Backend.Tests.Takbis.Ortak;

namespace Backend.Tests.Takbis
{
    /// <summary>
    /// xUnit creates one TakbisVt for the whole class before its first test; the class keeps no
    /// state of its own, so the tests share only the database.
    /// </summary>
    public class TakbisV1WSTests : IClassFixture<TakbisVt>
    {
        [Fact]
        public void SrvVeriTabaniSV_tablolari_olusturur_kullanilmis_istegi_reddeder()
        {
            // Dropping the parcel table first means the VtTabloVarmi check below can only pass if
            // VtOlustur recreates it, not because an earlier run left it there.
            VtIslem.ExecuteNonQuery("DROP TABLE TAKBISADAPARSELBILGILER");
            VtOlusturType tip = new VtOlusturType { ServisKontrol = Istek() };
            new SrvVeriTabaniSV().VtOlustur(tip);
            Assert.True(new VtIslem().VtTabloVarmi("", "TAKBISADAPARSELBILGILER"));
            // Exactly one row for the update form under module 911 shows that rerunning the
            // creation, as every test run does, does not add the menu object twice.
            Assert.Equal(1, Sayi("SELECT COUNT(*) FROM V_SERVISKENTNESNE WHERE MODULID = 911 AND AD = 'FrmAdaParselGuncelleme'"));

            // The same tip still holds the ServisKontrol request the first call consumed, so the
            // second call is refused; this is why every other call in these tests builds a new
            // Istek().
            Exception ex = Assert.Throws<Exception>(() => new SrvVeriTabaniSV().VtOlustur(tip));
            Assert.Equal("Bu istek daha önce işlem görmüş!", ex.Message);
        }

        [Fact]
        public void TakbisGenelParametreSV_tek_ayar_satirini_yazar_ve_okur()
        {
            string il = "IL" + Kod();
            TakbisGenelParametreSV sv = new TakbisGenelParametreSV();
            // Kayit hands back the same type with genelParametre marked as saved and its id filled
            // in.
            TakbisParametreType yazilan = sv.Kayit(new TakbisParametreType { genelParametre = Parametre(il), ServisKontrol = Istek() });
            Assert.True(yazilan.genelParametre.KayitEdildimi);
            // The id comes back as 1 rather than a new one, so Kayit writes the one settings row.
            Assert.Equal(1, yazilan.genelParametre.Id);

            // Whatever id is asked for, the single settings row 1 is read.
            TakbisParametreType okunan = sv.OkuId(new TakbisParametreType { genelParametre = { Id = 77 } });
            Assert.Equal(il, okunan.genelParametre.IlAdi);
            Assert.Equal(34, okunan.genelParametre.IlceId);
            // One row after any number of runs confirms that saves update row 1 instead of
            // inserting.
            Assert.Equal(1, Sayi("SELECT COUNT(*) FROM TAKBISGENELPARAMETRE"));
        }

        [Fact]
        public void AdaParselGuncellemeSV_mahalle_ve_parsel_kaydeder_sabitleri_yukler()
        {
            AdaParselGuncellemeSV sv = new AdaParselGuncellemeSV();
            long kod = Kod();
            // A new neighbourhood object with KayitVarmi left unset takes the insert path and
            // returns with its new Id.
            var mahalle = sv.MahalleKayit(new AdaParselGuncellemeType { mahalle = YeniMahalle(kod, "MERKEZ"), ServisKontrol = Istek() }).mahalle;
            Assert.True(mahalle.KayitEdildimi);

            // A stored neighbourhood is read back as the before image, then updated in place.
            var degisen = YeniMahalle(kod, "YENI MERKEZ");
            // Copying the stored Id and setting KayitVarmi to true presents the object as the
            // existing row, which is the path for changing a saved record.
            degisen.Id = mahalle.Id;
            degisen.KayitVarmi = true;
            sv.MahalleKayit(new AdaParselGuncellemeType { mahalle = degisen, ServisKontrol = Istek() });
            // OkuId reads by the row id, so the new name must have landed on the same row.
            Assert.Equal("YENI MERKEZ", new TakbisMahalleCI().OkuId(mahalle.Id).Adi);

            long tasinmaz = Kod();
            var parsel = sv.AdaParselKayit(new AdaParselGuncellemeType { adaParselBilgi = YeniParsel(tasinmaz, mahalle.Id, "ARSA"), ServisKontrol = Istek() }).adaParselBilgi;
            // OkuKey looks the parcel up by the tasinmaz value given to YeniParsel, so this checks
            // the key column as well as the returned id.
            var okunan = new TakbisAdaParselBilgiCI().OkuKey(tasinmaz);
            Assert.Equal(parsel.Id, okunan.Id);
            Assert.Equal(mahalle.Id, okunan.TakbsisMahalleId);
            Assert.Equal("ARSA", okunan.Nitelik);

            string il = "IL" + Kod();
            new TakbisGenelParametreSV().Kayit(new TakbisParametreType { genelParametre = Parametre(il), ServisKontrol = Istek() });
            // SabitYukleme needs no request and returns the settings row written just before, so
            // the form's constants come from that single row.
            Assert.Equal(il, sv.SabitYukleme(new AdaParselGuncellemeType()).genelParametre.IlAdi);
        }

        [Fact]
        public void MahalleKayit_var_olan_koda_yeni_satir_acmaz()
        {
            AdaParselGuncellemeSV sv = new AdaParselGuncellemeSV();
            long kod = Kod();
            long ilk = sv.MahalleKayit(new AdaParselGuncellemeType { mahalle = YeniMahalle(kod, "ESKI AD"), ServisKontrol = Istek() }).mahalle.Id;
            long ikinci = sv.MahalleKayit(new AdaParselGuncellemeType { mahalle = YeniMahalle(kod, "YENI AD"), ServisKontrol = Istek() }).mahalle.Id;
            // The second save carries the same code but no Id and no KayitVarmi, yet it lands on
            // the first row, so MahalleKayit finds an existing row by code.
            Assert.Equal(ilk, ikinci);
            // The count by KODU proves no second row was opened; the final read shows the later
            // name replaced the earlier one.
            Assert.Equal(1, Sayi("SELECT COUNT(*) FROM TAKBISMAHALLE WHERE KODU = " + kod));
            Assert.Equal("YENI AD", new TakbisMahalleCI().OkuKey(kod).Adi);
        }

        [Fact]
        public void AdaParselKayit_ayni_tasinmazi_ayni_satira_yazar()
        {
            AdaParselGuncellemeSV sv = new AdaParselGuncellemeSV();
            long mahalle = sv.MahalleKayit(new AdaParselGuncellemeType { mahalle = YeniMahalle(Kod(), "MAH"), ServisKontrol = Istek() }).mahalle.Id;
            long tasinmaz = Kod();
            long ilk = sv.AdaParselKayit(new AdaParselGuncellemeType { adaParselBilgi = YeniParsel(tasinmaz, mahalle, "TARLA"), ServisKontrol = Istek() }).adaParselBilgi.Id;
            long ikinci = sv.AdaParselKayit(new AdaParselGuncellemeType { adaParselBilgi = YeniParsel(tasinmaz, mahalle, "BAHCE"), ServisKontrol = Istek() }).adaParselBilgi.Id;
            // As with neighbourhoods, a repeated tasinmaz reuses the row, and the later Nitelik
            // overwrites the earlier one.
            Assert.Equal(ilk, ikinci);
            Assert.Equal("BAHCE", new TakbisAdaParselBilgiCI().OkuId(ilk).Nitelik);
        }

        [Fact]
        public void TakbisServisV1SV_tapu_kaydini_sorgular_ve_kisi_sorgusunu_loglar()
        {
            // TapuOrnek supplies the ids of one registry chain used below, from province to
            // independent unit, together with a person's Tckn and the map offset X.
            TapuOrnek t = new TapuOrnek();
            TakbisServisV1SV sv = new TakbisServisV1SV();
            Assert.Contains(sv.IlTumGetir(Istek()), x => x.ID == t.IlId);
            // Each step down the chain uses Single(), so the sample's district must hold exactly
            // one neighbourhood, and that neighbourhood must be the sample's.
            Assert.Equal(t.MahalleId, sv.GetirMahalleIlce(sv.IlceTumGetir(t.IlId, Istek()).Single().ID, Istek()).Single().ID);
            // The neighbourhood holds one ada, and that ada holds only parcel "7".
            Assert.Equal(new[] { "7" }, sv.GetirParselNumaralari(t.MahalleId, sv.GetirAdaNumaralari(t.MahalleId, Istek()).Single(), Istek()));
            Assert.Equal(t.AnaId, sv.GetirAnaTasinmaz(new[] { t.MahalleId }, t.Ada, "7", V1.TapuBolumDurum.Aktif, Istek()).Single().ID);
            Assert.Equal(t.BolumId, sv.GetirBagimsizBolum(new[] { t.MahalleId }, t.Ada, "7", V1.TapuBolumDurum.Hepsi, "3", null, null, null, Istek()).Single().ID);

            // The person is found by Tckn alone, with the other search fields null; their ID then
            // drives the owner query on the next line.
            V1.GercekKisi kisi = sv.GercekkisiList(null, null, t.Tckn, null, null, Istek()).Single();
            Assert.Equal(t.AnaId, sv.GetirTasinmazMalikBilgisindenList(kisi.ID, V1.MalikTip.GercekKisi, V1.TapuBolumDurum.Aktif, Istek()).Single().ID);
            // The share list for the main property holds one share, whose Payda is "2".
            Assert.Equal("2", sv.GetirHisseTasinmazIDDenListe(t.AnaId, V1.TapuBolumDurum.Hepsi, Istek()).Single().Payda);
            // The LIKE pattern needs a space after the number, so a log row for a longer TCKN that
            // starts with the same digits cannot match; for 123 it matches 'tc:123 …' but not
            // 'tc:1234 …'.
            Assert.Equal(1, Sayi("SELECT COUNT(*) FROM DORLEZALOG.SERVISTAKBISLOG WHERE SORGULANANSERVISADI = 'GetirGercekKisi' AND SORGUGTYPE LIKE 'tc:" + t.Tckn + " %'"));
        }

        // A person search that finds no one answers empty and logs a count of 0.
        [Fact]
        public void TakbisServisV1SV_kimseyi_bulmayan_kisi_sorgusu_bos_doner()
        {
            string tckn = Kod().ToString();
            // The ?? lets the check pass whether the service answers no match with null or with an
            // empty array.
            Assert.Empty(new TakbisServisV1SV().GercekkisiList(null, null, tckn, null, null, Istek()) ?? new V1.GercekKisi[0]);
            // SORGUCTYPE '0' is the result count written to the log row for this query.
            Assert.Equal(1, Sayi("SELECT COUNT(*) FROM DORLEZALOG.SERVISTAKBISLOG WHERE SORGULANANSERVISADI = 'GetirGercekKisi' AND SORGUCTYPE = '0' AND SORGUGTYPE LIKE 'tc:" + tckn + " %'"));
        }

        [Fact]
        public void TakbisServisV1SV_harita_parsellerini_okur()
        {
            TapuOrnek t = new TapuOrnek();
            TakbisServisV1SV sv = new TakbisServisV1SV();
            // MahalleId returns a DataSet whose MAHALLE table holds the neighbourhood's parcels;
            // Single() requires the sample neighbourhood to have exactly one.
            DataRow parsel = sv.MahalleId(new MegsisType { MahalleId = (long)t.MahalleId }).Data.Tables["MAHALLE"].Rows.Cast<DataRow>().Single();
            Assert.Equal((long)t.AnaId, parsel["TASINMAZID"]);
            Assert.Equal(t.Ada, parsel["ADA"]);
            Assert.Equal("7", parsel["PARSEL"]);
            // GEOM lists points as "x,y" pairs separated by spaces; with X = 500 the text must
            // begin "500,100 510,100 ".
            Assert.StartsWith(t.X + ",100 " + (t.X + 10) + ",100 ", (string)parsel["GEOM"]);
            // Reading by property id returns the same geometry text as reading by neighbourhood.
            Assert.Equal(parsel["GEOM"], sv.TasinmazId(new MegsisType { Tasinmazid = (long)t.AnaId }).geom);

            // A shape over one corner of the parcel finds it.
            string alan = (t.X + 5) + " 105," + (t.X + 20) + " 105," + (t.X + 20) + " 120," + (t.X + 5) + " 120," + (t.X + 5) + " 105";
            // The search shape uses "x y" pairs separated by commas, the other way round from
            // GEOM, and closes by repeating its first point; with X = 500 it reads "505 105,520
            // 105,520 120,505 120,505 105".
            Assert.Contains(sv.Koordinat(new MegsisType { geom = alan }).Data.Tables["MAHALLE"].Rows.Cast<DataRow>(), r => (long)r["TASINMAZID"] == (long)t.AnaId);
        }
    }
}
