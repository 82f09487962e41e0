/*
 * Tests for the property-tax (Emlak) web services, held in one part of the partial EmlakWSTests
 * class. Each test builds its own data through the services themselves, using a random registry
 * code, block or year so that runs do not collide. It then calls one service method and checks the
 * DataTable or result fields it returns. The static helpers BeyanYaz, TcSicilYaz, BolumunCsbmi,
 * TapuSatiri and ParametreYaz build the shared fixtures: a saved declaration, a taxpayer with an
 * identity number, the street of a unit, an unsaved deed share and the settings row. Throughout,
 * IslemSonuc false means the service accepted the call, and true means it refused it with the
 * reason in IslemSonucAciklama.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BelmeRo.Lib.EMobil.Lib;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.BireyKurumServis;
using Emlak.Lib;
using Emlak.Lib.CInterface;
using Emlak.Lib.CLib;
using Emlak.Lib.EMobil.Lib;
using Emlak.Lib.EMobil.Type;
using Emlak.WS.EmlakServis;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using TakbisV1.Lib.CInterface;
using TakbisV1.Lib.CLib;
using TakbisV1.WS.TakbisV1Servis;
using Xunit;

namespace Backend.Tests.EmlakWS
{
    public partial class EmlakWSTests
    {
        // A saved dwelling declaration: the request it was saved with and its id.
        static EmlakBeyanTahakkukType BeyanYaz(int yil, decimal vergi, out long beyanId)
        {
            // The year is set up before the request is built, as every declaration save in these
            // tests does.
            YilTanimla(yil);
            EmlakBeyanTahakkukType istek = BeyanIstegi(SicilYaz(), BolumYaz(), yil, vergi);
            // The request is kept and returned, because callers read its SicilKodu,
            // BagimsizBolumId and Beyan fields, which the save fills in.
            EmlakBeyanTahakkukType sonuc = new EmlakBeyanTahakkukSV().EmlakBeyanHesapKayit(istek);
            // IslemSonuc false is success; passing the description as the assertion message makes
            // a failed save report the service's own reason.
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // Only the id is taken from the response; the rest of the caller's checks go through
            // the request returned below.
            beyanId = sonuc.Beyan.Id;
            return istek;
        }

        // A taxpayer with an 11-digit identity number, as the registry form saves it.
        static BvkSicilCL TcSicilYaz(long tc)
        {
            // Each field is assigned inside a SetDegisenler call, the same pattern the other
            // registry and settings saves in these tests use.
            BvkSicilType yaz = new BvkSicilType { ServisKontrol = Istek() };
            yaz.Sicil.SetDegisenler(yaz.Sicil.Kodu = Kod());
            yaz.Sicil.SetDegisenler(yaz.Sicil.MukelefTipi = 1);
            // Callers pass 10000000000 plus a nine-digit random number, so the value always has 11
            // digits: 10000000000 + 123456789 gives 10123456789.
            yaz.Sicil.SetDegisenler(yaz.Sicil.TcKimlikNo = tc);
            yaz.Sicil.SetDegisenler(yaz.Sicil.Adi = "TAPU");
            yaz.Sicil.SetDegisenler(yaz.Sicil.Soyadi = "MALIK");
            // The record returned by the "KAYIT" operation is handed back, so callers get the
            // saved Id and Kodu.
            return new BvkSicilSV().Islem("KAYIT", yaz).Sicil;
        }

        static NumCsbmCL BolumunCsbmi(NumBagimsizBolumCL bolum)
        {
            // The street is reached in two reads: the unit's building id gives the building, the
            // building's NumCsbmid gives the street record.
            return new NumCsbmCI().OkuId(new NumBinaCI().OkuId(bolum.NumBinaid).NumCsbmid);
        }

        // The permission rows replace the whole table; a user's flags are read back as saved.
        [Fact]
        public void EmlakYetkiSV_kullanici_yetkilerini_yazar_ve_okur()
        {
            // Two permission rows are sent in one save; the second one, with user id zero, is
            // there for the row count checked below.
            EmlakYetiType yaz = new EmlakYetiType { ServisKontrol = Istek() };
            yaz.Liste.Add(new EmlakYetkiCL { KullaniciId = 1, Beyanduzeltme = 1, FarkTahakkukVarmı = 0, TakbisyetkisVarmı = 1, Rayicyetki = 1 });
            yaz.Liste.Add(new EmlakYetkiCL { KullaniciId = 0, Beyanduzeltme = 1 });
            // The save is read back through the lower-level EmlakYetkiCI by user id 1, not through
            // the service.
            new EmlakYetkiSV().Kayit(yaz);
            EmlakYetkiCL oku = new Emlak.WS.CIslem.EmlakYetkiCI().OkuKey(1);
            Assert.True(oku.KayitVarmi);
            Assert.Equal(1, oku.Beyanduzeltme);
            Assert.Equal(1, oku.TakbisyetkisVarmı);
            Assert.Equal(1, oku.Rayicyetki);
            // A user id of zero gets no row.
            Assert.Equal(1L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM EMLAKYETKI")));
            // The type list read returns a table named EMLAKYETKI; only its presence is checked,
            // not its rows.
            DataTable liste = new EmlakYetkiSV().BeyanTipiOku(new EmlakYetiType { ServisKontrol = Istek() }).Data.Tables["EMLAKYETKI"];
            Assert.NotNull(liste);
        }

        // A retiree's registry record is saved and read back by its code; code zero is refused.
        [Fact]
        public void EmlakEmekliGirisSV_sicili_kaydeder_ve_koduyla_okur()
        {
            // The same service instance is used both for the save and for the read by code.
            EmlakEmekliGirisSV sv = new EmlakEmekliGirisSV();
            EmlakEmekliGirisType yaz = new EmlakEmekliGirisType { ServisKontrol = Istek() };
            // The code comes from Kod(), so the read by code below can only find this record.
            yaz.Sicil.SetDegisenler(yaz.Sicil.Kodu = Kod());
            yaz.Sicil.SetDegisenler(yaz.Sicil.MukelefTipi = 1);
            yaz.Sicil.SetDegisenler(yaz.Sicil.Adi = "EMEKLI");
            yaz.Sicil.SetDegisenler(yaz.Sicil.Soyadi = "MUKELLEF");
            EmlakEmekliGirisType sonuc = sv.Kayit(yaz);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // The record is read back by its code alone; matching Ids show that the read finds the
            // saved row, not a new one.
            EmlakEmekliGirisType oku = sv.SicilOkuKey(new EmlakEmekliGirisType { ServisKontrol = Istek(), SicilKodu = yaz.Sicil.Kodu });
            Assert.Equal(sonuc.Sicil.Id, oku.Sicil.Id);
            Assert.Equal("EMEKLI", oku.Sicil.Adi);

            // A request whose Sicil has no code set is sent to the same Kayit method.
            EmlakEmekliGirisType bos = new EmlakEmekliGirisType { ServisKontrol = Istek() };
            EmlakEmekliGirisType red = sv.Kayit(bos);
            // Here IslemSonuc true marks the refusal, and the exact text below is what a caller
            // sees.
            Assert.True(red.IslemSonuc);
            Assert.Equal("Sicil Kodu tanımlı değil", red.IslemSonucAciklama);
        }

        // The mobile client gets the declaration's yearly account after the institution is checked.
        [Fact]
        public void EMobilEmlakSV_kurumu_dogrular_ve_beyanin_yillik_hesabini_verir()
        {
            int yil = Rnd.Next(2005, 2030);
            long beyanId;
            BeyanYaz(yil, 300m, out beyanId);
            EMobil.Lib.CInterface.EMobKurumType kurum = new EMobil.Lib.CInterface.EMobKurumType { ServisKontrol = Istek() };
            // The institution code is 100000 times a four-digit random number, e.g. 100000 × 1234
            // = 123400000, so each run saves a fresh institution.
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Kodu = 100000L * Rnd.Next(1000, 9999));
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Adi = "EMLAK KURUM");
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Sifre = "gizli");
            // The saved institution's code is taken from the response and used in every query
            // below.
            long kod = new EMobil.WS.EMobilServis.EMobKurumSV().Kayit(kurum).KurumCL.Kodu;
            // The lambda builds a request from the shared licence number, the institution code and
            // the given password, so the same declaration can be asked for with right and wrong
            // passwords.
            Func<string, long, EMobilEmlakHesapDetayListCType> sor = (sifre, id) => new EMobilEmlakSV().EmlakHesapDetayList(new EMobilEmlakHesapDetayListGType
            {
                BeyanId = id,
                KurumSorguCLib = new EMobilKurumSorguCL { LisansNo = Lisans, Kodu = kod, Sifre = sifre }
            });
            EMobilEmlakHesapDetayListCType sonuc = sor("gizli", beyanId);
            // HataKodu 0 means the institution check passed and the account list was filled.
            Assert.Equal(0, sonuc.HataCLib.HataKodu);
            // BeyanYaz writes one year's account, so exactly one detail line is expected, with the
            // tax of 300 given to it.
            EMobilEmlakHesapDetayCL hesap = Assert.Single(sonuc.EmlakHesapDetayListCLib);
            Assert.Equal(yil, hesap.Yili);
            Assert.Equal(300m, hesap.VergiTutari);
            // A wrong password for the same institution and declaration gives error code 3 instead
            // of the account list.
            Assert.Equal(3, sor("yanlis", beyanId).HataCLib.HataKodu);
        }

        // A non-positive declaration id is refused before the institution is read; an unknown one
        // finds no account; both with code 10711.
        [Fact]
        public void EMobilEmlakSV_beyani_olmayani_10711_ile_doner()
        {
            // No institution query is set at all, so the refusal can only come from the
            // declaration id of zero.
            EMobilEmlakHesapDetayListCType sifir = new EMobilEmlakSV().EmlakHesapDetayList(new EMobilEmlakHesapDetayListGType { BeyanId = 0 });
            Assert.Equal(10711, sifir.HataCLib.HataKodu);
            Assert.Equal("Sicil tanımlı değil", sifir.HataCLib.HataAciklama);
        }

        // A street's block and parcel link is saved, listed for that street, found by block and
        // parcel, and cancelled.
        [Fact]
        public void EmlakCsbmAdaParselSV_ada_parseli_sokaga_baglar_listeler_ve_iptal_eder()
        {
            // A fresh unit is written only to get a street that exists for the link to point at.
            NumCsbmCL csbm = BolumunCsbmi(BolumYaz());
            // A five-digit random block keeps the search by block and parcel below to this run's
            // row.
            long ada = Rnd.Next(10000, 99999);
            EmlakCsbmAdaParselSV sv = new EmlakCsbmAdaParselSV();
            EmlakCsbmAdaParselType yaz = new EmlakCsbmAdaParselType { ServisKontrol = Istek() };
            // The field name CsmbId is used as the class declares it.
            yaz.EmlakCsbmAdaParsel.SetDegisenler(yaz.EmlakCsbmAdaParsel.CsmbId = csbm.Id);
            yaz.EmlakCsbmAdaParsel.SetDegisenler(yaz.EmlakCsbmAdaParsel.Ada = ada);
            yaz.EmlakCsbmAdaParsel.SetDegisenler(yaz.EmlakCsbmAdaParsel.Parsel = "12");
            yaz.EmlakCsbmAdaParsel.SetDegisenler(yaz.EmlakCsbmAdaParsel.Pasifmi = 0);
            // The saved link is read from the response; a positive Id shows a row was written.
            EmlakCsbmAdaParselCL kayit = sv.Kayit(yaz).EmlakCsbmAdaParsel;
            Assert.True(kayit.Id > 0);

            // aramaTur 1 searches by street id, and the TAPUMUDADA column carries the linked
            // block.
            DataTable sokak = sv.ListeTable(new EmlakCsbmAdaParselType { ServisKontrol = Istek(), aramaTur = 1, aramaCsbmId = csbm.Id }).Data.Tables[0];
            Assert.Equal(ada, Convert.ToInt64(Assert.Single(sokak.Rows.Cast<DataRow>())["TAPUMUDADA"]));
            // aramaTur 2 searches by block and parcel, and returns the street's name in the CSBM
            // column.
            DataTable bul = sv.ListeTable(new EmlakCsbmAdaParselType { ServisKontrol = Istek(), aramaTur = 2, aramaAda = ada, aramaParsel = "12" }).Data.Tables[0];
            Assert.Equal("SOKAK", Assert.Single(bul.Rows.Cast<DataRow>())["CSBM"]);

            // Cancelling uses the same Kayit method, with IptalOnayi set and only the link's Id
            // filled in.
            EmlakCsbmAdaParselType sil = new EmlakCsbmAdaParselType { ServisKontrol = Istek(), IptalOnayi = true };
            sil.EmlakCsbmAdaParsel.Id = kayit.Id;
            EmlakCsbmAdaParselType silindi = sv.Kayit(sil);
            Assert.False(silindi.IslemSonuc, silindi.IslemSonucAciklama);
            // After cancellation the search by street returns no rows, so a cancelled link drops
            // out of the list.
            Assert.Empty(sv.ListeTable(new EmlakCsbmAdaParselType { ServisKontrol = Istek(), aramaTur = 1, aramaCsbmId = csbm.Id }).Data.Tables[0].Rows);
        }

        // A declaration's audit page: its owner and recorder, and one account line a year named
        // after the declaration type.
        [Fact]
        public void EmlakLogSV_beyanin_kayit_bilgilerini_ve_hesap_satirlarini_verir()
        {
            int yil = Rnd.Next(2005, 2030);
            long beyanId;
            EmlakBeyanTahakkukType istek = BeyanYaz(yil, 200m, out beyanId);
            // The audit page is filled from the declaration id alone and gives two tables,
            // USTBILGILER and GRIDBILGILERI.
            EmlakLogType sonuc = new EmlakLogSV().EmlakBilgileriDoldur(new EmlakLogType { ServisKontrol = Istek(), BeyanId = beyanId });
            DataRow ust = Assert.Single(sonuc.Data.Tables["USTBILGILER"].Rows.Cast<DataRow>());
            // The owner's name and surname come back joined in one ADSOYAD field.
            Assert.Equal("EMLAK MUKELLEF", ust["ADSOYAD"]);
            Assert.Equal(istek.SicilKodu, Convert.ToInt64(ust["KODU"]));
            // The declaration date comes back as text in day/month/year form, expected as 10
            // January of the year, e.g. 10/01/2015.
            Assert.Equal(new DateTime(yil, 1, 10).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), ust["BEYANTARIHI"]);
            DataRow satir = Assert.Single(sonuc.Data.Tables["GRIDBILGILERI"].Rows.Cast<DataRow>());
            // The type name is written with the Turkish dotted capital İ, so the comparison is
            // exact on that letter.
            Assert.Equal("BİNA", satir["BEYANTURADI"]);
            // BeyanYaz's account has an acquisition date of 1 June of the year before, formatted
            // the same way.
            Assert.Equal(new DateTime(yil - 1, 6, 1).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), satir["IKTISAPTARIHI"]);
        }

        // The settings row is saved once its fixed tax items exist; reading it brings the
        // inheritance registry record with it.
        [Fact]
        public void EmlakGenelParametreSV_ayarlari_kaydeder_ve_intikal_sicilini_okur()
        {
            // A fresh taxpayer is saved first, so the settings can point their inheritance
            // registry id at it.
            BvkSicilCL sicil = SicilYaz();
            EmlakGenelParametreSV sv = new EmlakGenelParametreSV();
            EmlakGenelParametreType yaz = new EmlakGenelParametreType { ServisKontrol = Istek() };
            EmlakGenelParametreCL p = yaz.GenelParametre;
            p.SetDegisenler(p.IntikalSicilId = sicil.Id);
            // The report title carries the taxpayer's code, so the read-back below can tell this
            // run's save from an earlier one.
            p.SetDegisenler(p.RaporBaslik1 = "EMLAK " + sicil.Kodu);
            EmlakGenelParametreType sonuc = sv.Islem("KAYIT", yaz);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // "OKU" is called with an empty request, and it returns the settings together with the
            // registry record of IntikalSicilId.
            EmlakGenelParametreType oku = sv.Islem("OKU", new EmlakGenelParametreType { ServisKontrol = Istek() });
            Assert.Equal("EMLAK " + sicil.Kodu, oku.GenelParametre.RaporBaslik1);
            Assert.Equal(sicil.Kodu, oku.Sicil.Kodu);
            // The same service also reads a registry record by code on its own.
            Assert.Equal(sicil.Kodu, sv.SicilOkuKey(new EmlakGenelParametreType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu }).Sicil.Kodu);
        }

        // Parcels of a land-registry neighbourhood are tied to a street by its code and read
        // back with the neighbourhood and street name.
        [Fact]
        public void TakbisAdaParselCsbmBaglamaSV_parseli_sokaga_baglar_ve_adayi_okur()
        {
            NumCsbmCL csbm = BolumunCsbmi(BolumYaz());
            // The neighbourhood and parcel are written through the land-registry update service
            // before the linking service is used.
            AdaParselGuncellemeSV tsv = new AdaParselGuncellemeSV();
            TakbisMahalleCL m = new TakbisMahalleCL();
            m.SetDegisenler(m.Kodu = Kod());
            m.SetDegisenler(m.Adi = "TAPU MAH");
            // The saved neighbourhood's Id is what the parcel and every later query refer to.
            long mahalleId = tsv.MahalleKayit(new AdaParselGuncellemeType { mahalle = m, ServisKontrol = Istek() }).mahalle.Id;
            long ada = Rnd.Next(100, 999);
            TakbisAdaParselBilgiCL p = new TakbisAdaParselBilgiCL();
            // The property id is random, so this parcel row is separate from those of other runs.
            p.SetDegisenler(p.Tasinmazid = Kod());
            p.SetDegisenler(p.TakbsisMahalleId = mahalleId);
            p.SetDegisenler(p.Ada = ada);
            p.SetDegisenler(p.Parsel = "5");
            // The parcel's row Id is what the link request below names.
            long parselId = tsv.AdaParselKayit(new AdaParselGuncellemeType { adaParselBilgi = p, ServisKontrol = Istek() }).adaParselBilgi.Id;

            TakbisAdaParselCsbmBaglamaSV sv = new TakbisAdaParselCsbmBaglamaSV();
            // The neighbourhood list is only checked to contain this run's neighbourhood, since
            // other rows may exist.
            Assert.Contains(sv.TakbisMahalleOku(new TakbisAdaParselCsbmType { ServisKontrol = Istek() }).Data.Tables[0].Rows.Cast<DataRow>(), r => Convert.ToInt64(r["ID"]) == mahalleId);
            // Blocks are listed per neighbourhood, so the one parcel gives exactly one block row.
            DataRow adaSatir = Assert.Single(sv.TakbisAdaOku(new TakbisAdaParselCsbmType { ServisKontrol = Istek(), TakbisMahalleId = mahalleId }).Data.Tables["TAKBISADA"].Rows.Cast<DataRow>());
            Assert.Equal(ada, Convert.ToInt64(adaSatir["ADA"]));
            // The street is found by its KpsKodu, the code the link request below uses in place of
            // the street's Id.
            Assert.Equal(csbm.Id, sv.NumCsbmOku(new TakbisAdaParselCsbmType { ServisKontrol = Istek(), NumCsbmKodu = csbm.KpsKodu }).Csbmbilgi.Id);

            // One table row ties the parcel id to the street's code.
            TakbisAdaParselCsbmType bagla = new TakbisAdaParselCsbmType { ServisKontrol = Istek(), Tablo = new List<TakbisAdaParselCsbmTablo> { new TakbisAdaParselCsbmTablo { Id = parselId, CsbmKodu = csbm.KpsKodu } } };
            sv.Kayit(bagla);
            // The linked parcels are read back by neighbourhood and block.
            DataRow satir = Assert.Single(sv.KayitOku(new TakbisAdaParselCsbmType { ServisKontrol = Istek(), TakbisMahalleId = mahalleId, AdaNo = ada }).Data.Tables["ADAPARSELBILGILER"].Rows.Cast<DataRow>());
            // NUMADI joins the neighbourhood and street names with a hyphen.
            Assert.Equal("MAHALLE-SOKAK", satir["NUMADI"]);
            Assert.Equal(csbm.KpsKodu, Convert.ToInt64(satir["KPSKODU"]));
        }

        // A land-registry share row for a taxpayer: saved by parcel and share, listed by status.
        static BvkTakbisBilgileriCL TapuSatiri(long sicilId, string durum)
        {
            // Both ids are random on each call, so two rows from this helper are separate shares
            // unless a test copies the ids over.
            BvkTakbisBilgileriCL t = new BvkTakbisBilgileriCL();
            t.SetDegisenler(t.TasinmazId = Kod());
            t.SetDegisenler(t.HisseId = Kod());
            t.SetDegisenler(t.SicilId = sicilId);
            t.SetDegisenler(t.Adi = "TAPU");
            t.SetDegisenler(t.Soyadi = "MALIK");
            t.SetDegisenler(t.Ada = Rnd.Next(100, 999));
            t.SetDegisenler(t.Parsel = 3);
            // The share is 1 of 2; the row is returned unsaved, for the caller to put in a request
            // list.
            t.SetDegisenler(t.Pay = 1);
            t.SetDegisenler(t.Payda = 2);
            t.SetDegisenler(t.BolumDurum = durum);
            return t;
        }

        // The taxpayer's land-registry shares are saved and listed by deed status.
        [Fact]
        public void EmlakTakbisSV_tapu_hisselerini_kaydeder_ve_durumuna_gore_listeler()
        {
            BvkSicilCL sicil = SicilYaz();
            BvkTakbisBilgileriCL aktif = TapuSatiri(sicil.Id, "Aktif");
            // The request's TapuDurum decides which saved rows come back in the response.
            EmlakTakbisType yaz = new EmlakTakbisType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu, TapuDurum = "Aktif" };
            yaz.Liste.Add(aktif);
            // The passive row is saved too, so both the active and the passive listing have a row
            // to find.
            yaz.Liste.Add(TapuSatiri(sicil.Id, "Pasif"));
            DataTable liste = new EmlakTakbisSV().Guncelleme(yaz).Data.Tables["TAKBISBILGILER"];
            // Only the active share is listed, because the request asked for Aktif.
            DataRow satir = Assert.Single(liste.Rows.Cast<DataRow>());
            Assert.Equal(aktif.HisseId, Convert.ToInt64(satir["HISSEID"]));
            Assert.Equal("TAPU", satir["ADI"]);

            // Listing through SicilOkuKey with the Pasif status returns the other row and the
            // taxpayer record.
            EmlakTakbisType oku = new EmlakTakbisSV().SicilOkuKey(new EmlakTakbisType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu, MahalleID = "", TapuDurum = "Pasif" });
            Assert.Equal(sicil.Id, oku.Sicil.Id);
            Assert.Equal("Pasif", Assert.Single(oku.Data.Tables["TAKBISBILGILER"].Rows.Cast<DataRow>())["BOLUMDURUMU"]);
        }

        // A share fetched again from the land registry, without its id, updates its saved row.
        [Fact]
        public void EmlakTakbisSV_yeniden_gelen_hisseyi_kaydinin_uzerine_yazar()
        {
            BvkSicilCL sicil = SicilYaz();
            BvkTakbisBilgileriCL ilk = TapuSatiri(sicil.Id, "Aktif");
            EmlakTakbisType yaz = new EmlakTakbisType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu, TapuDurum = "Aktif" };
            yaz.Liste.Add(ilk);
            new EmlakTakbisSV().Guncelleme(yaz);
            // A new row is built and then given the first row's property and share ids, with only
            // the name changed.
            BvkTakbisBilgileriCL yeniden = TapuSatiri(sicil.Id, "Aktif");
            yeniden.SetDegisenler(yeniden.TasinmazId = ilk.TasinmazId);
            yeniden.SetDegisenler(yeniden.HisseId = ilk.HisseId);
            yeniden.SetDegisenler(yeniden.Adi = "YENI");
            EmlakTakbisType ikinci = new EmlakTakbisType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu, TapuDurum = "Aktif" };
            ikinci.Liste.Add(yeniden);
            // One row comes back with the new name, so the row with the same property and share
            // ids was updated rather than a second one added.
            DataRow satir = Assert.Single(new EmlakTakbisSV().Guncelleme(ikinci).Data.Tables["TAKBISBILGILER"].Rows.Cast<DataRow>());
            Assert.Equal("YENI", satir["ADI"]);
        }

        // Version 2 ties every saved share to the taxpayer of the code sent; a listed row sent
        // back is updated in place.
        [Fact]
        public void EmlakTakbisV2SV_hisseleri_sicile_baglar_ve_ayni_hisseyi_gunceller()
        {
            BvkSicilCL sicil = SicilYaz();
            // The row is built with registry id zero; the service ties it to the taxpayer of the
            // request's SicilKodu.
            BvkTakbisBilgileriCL satir = TapuSatiri(0, "Aktif");
            EmlakTakbisV2SV sv = new EmlakTakbisV2SV();
            EmlakTakbisType yaz = new EmlakTakbisType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu };
            yaz.Liste.Add(satir);
            DataRow ilk = Assert.Single(sv.Guncelleme(yaz).Data.Tables["TAKBISBILGILER"].Rows.Cast<DataRow>());

            // The client sends the listed row back with its id.
            BvkTakbisBilgileriCL degisen = TapuSatiri(0, "Aktif");
            // The Id of the listed row is set directly, along with the same property and share
            // ids.
            degisen.Id = Convert.ToInt64(ilk["ID"]);
            degisen.SetDegisenler(degisen.TasinmazId = satir.TasinmazId);
            degisen.SetDegisenler(degisen.HisseId = satir.HisseId);
            degisen.SetDegisenler(degisen.Adi = "YENI");
            EmlakTakbisType ikinci = new EmlakTakbisType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu };
            ikinci.Liste.Add(degisen);
            sv.Guncelleme(ikinci);
            // The read lists shares of status Hepsi; a single row with the new name shows that the
            // second save overwrote the first.
            DataRow oku = Assert.Single(sv.SicilOkuKey(new EmlakTakbisType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu, MahalleID = "", TapuDurum = "Hepsi" }).Data.Tables["TAKBISBILGILER"].Rows.Cast<DataRow>());
            Assert.Equal("YENI", oku["ADI"]);
        }

        // A declaration is tied to a land-registry share: its account rows, unit and building take
        // the deed's block and parcel, and the share lists it as linked.
        [Fact]
        public void TakbisBaglantiSV_beyani_tapu_hissesine_baglar_ve_listeler()
        {
            long beyanId;
            EmlakBeyanTahakkukType istek = BeyanYaz(Rnd.Next(2005, 2030), 100m, out beyanId);
            // The share id is random, so the listing by share below finds only this link.
            long hisse = Kod();
            TakbisBaglantiSV sv = new TakbisBaglantiSV();
            // The declaration id is given both on the request and on the detail row.
            TakbisBaglantiType bagla = new TakbisBaglantiType { ServisKontrol = Istek(), BeyanId = beyanId };
            bagla.EmlakDetay.BeyanId = beyanId;
            bagla.EmlakDetay.HisseId = hisse;
            bagla.EmlakDetay.TasinmazId = Kod();
            // Block 321 and parcel "9" are given to the account, and the same values to the
            // building.
            bagla.EmlakHesap.TapuMudPafta = "P9";
            bagla.EmlakHesap.TapuMudAda = 321;
            bagla.EmlakHesap.TapuMudParsel = "9";
            bagla.BagimsizBolum.TapuBagimsizBolumNo = "4";
            bagla.BinaBilgi.Ada = 321;
            bagla.BinaBilgi.Parsel = "9";
            // One BeyanDetayKayit call writes the detail, account, unit and building values
            // together.
            TakbisBaglantiType sonuc = sv.BeyanDetayKayit(bagla);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // The building is reached from the declaration's unit; its parcel now holds the deed's
            // "9".
            Assert.Equal("9", new NumBinaCI().OkuId(new NumBagimsizBolumCI().OkuId(istek.BagimsizBolumId).NumBinaid).Parsel);

            // Declarations are listed for the share id and the taxpayer's code.
            DataRow satir = Assert.Single(sv.BeyanOku(new TakbisBaglantiType { ServisKontrol = Istek(), HisseId = hisse, SicilKodu = istek.SicilKodu }).Data.Tables["EMLAKBEYANLAR"].Rows.Cast<DataRow>());
            // SEC is 1 for the declaration linked to this share.
            Assert.Equal(1, Convert.ToInt32(satir["SEC"]));
            Assert.Equal(321L, Convert.ToInt64(satir["TAPUMUDADA"]));
            Assert.Equal("Aktif", satir["AKTIF"]);
        }

        // A declaration received from the e-government portal finds its taxpayer by identity
        // number and its unit by street code and door numbers when it is listed.
        [Fact]
        public void TurksatBeyanlariSV_gelen_beyanin_sicilini_ve_adresini_bulur()
        {
            // The identity number has 11 digits, as for TcSicilYaz: 10000000000 + 100000000 =
            // 10100000000.
            long tc = 10000000000L + Rnd.Next(100000000, 999999999);
            BvkSicilCL sicil = TcSicilYaz(tc);
            NumBagimsizBolumCL bolum = BolumYaz();
            // A random day in the roughly eight years after 1 January 1990, so the one-day listing
            // below finds only this declaration.
            DateTime tarih = new DateTime(1990, 1, 1).AddDays(Rnd.Next(0, 3000));
            TasinmazBeyanCL tb = new TasinmazBeyanCL();
            tb.SetDegisenler(tb.Beyanturu = "EMLAK");
            tb.SetDegisenler(tb.Beyantarihi = tarih);
            // The identity number is sent as text; the listing matches it to the taxpayer saved
            // above.
            tb.SetDegisenler(tb.Adinaislemyapilantckimlikno = tc.ToString());
            // The street is given by its KpsKodu as text, not by its Id.
            tb.SetDegisenler(tb.Sokakkodu = BolumunCsbmi(bolum).KpsKodu.ToString());
            tb.SetDegisenler(tb.Diskapino = "7");
            // Inner door "1" is the unit's, as the numbering report test reads it back in
            // ICKAPINO.
            tb.SetDegisenler(tb.Ickapino = "1");
            tb.SetDegisenler(tb.Kisituru = "YOK");
            tb.SetDegisenler(tb.Iletisimadres = "ADRES");
            tb.SetDegisenler(tb.Ada = "1");
            tb.SetDegisenler(tb.Parsel = "2");
            TurksatBeyanlariSV sv = new TurksatBeyanlariSV();
            // Only the header row is saved through the service; its Id ties the property row
            // written next.
            long id = sv.TasinmazBeyanKayit(new TurksatBeyanlariType { ServisKontrol = Istek(), TasinmazBeyan = tb }).TasinmazBeyan.Id;
            // The property part of the declaration arrives from the portal, which no job writes.
            VtIslem.ExecuteNonQuery("INSERT INTO TASINMAZBEYANEMLAK (TASINMAZBEYANID, ARSAALANI) VALUES (:ID, 150)",
                new List<Oracle.DataAccess.Client.OracleParameter> { new Oracle.DataAccess.Client.OracleParameter("ID", id) });

            // The start and end dates are the same day, so the listing covers only that date.
            DataRow satir = Assert.Single(sv.BeyanListe(new TurksatBeyanlariType { ServisKontrol = Istek(), BslTarih = tarih, BtsTarih = tarih }).Data.Tables["TASINMAZBEYAN"].Rows.Cast<DataRow>());
            Assert.Equal(sicil.Kodu, Convert.ToInt64(satir["SICILKODU"]));
            // The land area of 150 comes from the row inserted directly above.
            Assert.Equal(150m, Convert.ToDecimal(satir["ARSAALANI"]));
            // After listing, the saved declaration carries the Id of the unit found from the
            // street and door numbers.
            Assert.Equal(bolum.Id, new Emlak.WS.CIslem.TasinmazBeyanCI().OkuId(id).NumNagimsizbolumid);
        }

        // The numbering report of type 1 lists a street's addresses that carry no declaration.
        [Fact]
        public void RapBeyanNumaratajListesiSV_beyansiz_adresleri_listeler()
        {
            NumBagimsizBolumCL bolum = BolumYaz();
            NumCsbmCL csbm = BolumunCsbmi(bolum);
            RapBeyanNumaratajListesiSV sv = new RapBeyanNumaratajListesiSV();
            // Report type 1 is asked for the unit's street id; the lambda reads the BEYANLISTESI
            // table.
            Func<DataTable> liste = () => sv.BeyanListesi(new BeyanNumaratajListeleriType { ServisKontrol = Istek(), RaparTipi = 1, aramaCsbmId = csbm.Id }).Data.Tables["BEYANLISTESI"];
            // The fresh unit has no declaration, so it is the one address listed for its street.
            DataRow satir = Assert.Single(liste().Rows.Cast<DataRow>());
            Assert.Equal("SOKAK", satir["CSBMADI"]);
            Assert.Equal("1", satir["ICKAPINO"]);
            // Streets are also listed by KpsKodu; the list must contain this street's Id.
            Assert.Contains(sv.CsbmListe(new BeyanNumaratajListeleriType { ServisKontrol = Istek(), aramaKpsKodu = csbm.KpsKodu }).Data.Tables[0].Rows.Cast<DataRow>(), r => Convert.ToInt64(r["ID"]) == csbm.Id);
        }

        // A deed transfer is saved with the taxpayer found by identity number, and listed for
        // its party type and journal dates.
        [Fact]
        public void EmlakTapuAlisSatisSV_tapu_islemini_kaydeder_ve_taraf_turune_gore_listeler()
        {
            long tc = 10000000000L + Rnd.Next(100000000, 999999999);
            BvkSicilCL sicil = TcSicilYaz(tc);
            // A five-digit random code names the tariff type, so the party type below matches only
            // this run's type.
            long kod = Rnd.Next(10000, 99999);
            EmlakTapuTarifTipiType tarif = new EmlakTapuTarifTipiType { ServisKontrol = Istek() };
            tarif.TapuTarifTipi.Kodu = kod;
            tarif.TapuTarifTipi.Adi = "ALICI " + kod;
            // Turu 1 is the party kind the listing below filters on.
            tarif.TapuTarifTipi.Turu = 1;
            new EmlakTapuTarifTipiSV().Islem("KAYIT", tarif);

            // A random day in the years after 1980 keeps the journal-date range of the listing to
            // this run.
            DateTime tarih = new DateTime(1980, 1, 1).AddDays(Rnd.Next(0, 3000));
            EmlakTapuAlisSatisCL t = new EmlakTapuAlisSatisCL();
            t.SetDegisenler(t.YevmiyeNo = "Y" + Kod());
            t.SetDegisenler(t.YevmiyeTarih = tarih);
            t.SetDegisenler(t.MalikTip = 1);
            t.SetDegisenler(t.MalikID = Kod());
            t.SetDegisenler(t.TcKimlikNo = tc);
            // The party type text is the tariff type's name, which ties the row to the Turu 1
            // type.
            t.SetDegisenler(t.TarafTipi = "ALICI " + kod);
            t.SetDegisenler(t.TasinmazId = Kod());
            t.SetDegisenler(t.HisseId = Kod());
            t.SetDegisenler(t.MahalleId = Kod());
            t.SetDegisenler(t.MahalleAdi = "TAPU MAH");
            t.SetDegisenler(t.TasinmazBilgisi = "ARSA");
            t.SetDegisenler(t.TasinmazYuzOlcumu = 250m);
            EmlakTapuAlisSatisSV sv = new EmlakTapuAlisSatisSV();
            // The transfer is saved as a one-item list through Guncelleme.
            sv.Guncelleme(new EmlakTapuAlisSatisType { ServisKontrol = Istek(), EmlakTapuSatisListe = new List<EmlakTapuAlisSatisCL> { t } });

            // turu 1 with a one-day journal range gives the single row saved above.
            DataTable liste = sv.DataListe(new EmlakTapuAlisSatisType { ServisKontrol = Istek(), turu = 1, BslYevmiyeTarih = tarih, BtsYevmiyeTarih = tarih }).Data.Tables["BVKEMLAKTAPUALISSATIS"];
            DataRow satir = Assert.Single(liste.Rows.Cast<DataRow>());
            // The registry code is found from the identity number, which is the only link to the
            // taxpayer in the saved row.
            Assert.Equal(sicil.Kodu, Convert.ToInt64(satir["SICILKODU"]));
            Assert.Equal(t.TasinmazId, Convert.ToInt64(satir["TASINMAZID"]));
        }

        // The block and sheet list shows the taxpayer's declaration with its latest year's deed
        // values; with the debt flag set no debt is read.
        [Fact]
        public void EmlakBeyanAramaSV_ada_pafta_listesinde_sicilin_beyanini_verir()
        {
            long beyanId;
            EmlakBeyanTahakkukType istek = BeyanYaz(Rnd.Next(2005, 2030), 100m, out beyanId);
            RaporAdaPaftaType kriter = new RaporAdaPaftaType { ServisKontrol = Istek() };
            // The list is narrowed to the taxpayer's registry id.
            kriter.raporDegisken.sicilid = istek.Beyan.SicilId;
            kriter.raporDegisken.AdaparselborcVarmi = 1;
            DataRow satir = Assert.Single(new EmlakBeyanAramaSV().AdaPaftaListesi(kriter).Data.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(beyanId, Convert.ToInt64(satir["ID"]));
            // The declaration type name comes back as "Mesken".
            Assert.Equal("Mesken", satir["BEYANTURUADI"]);
            Assert.Equal("EMLAK MUKELLEF", satir["ADISOYADI"]);
            Assert.Equal(0m, Convert.ToDecimal(satir["BORC"]));
        }

        // Closing a declaration marks it closed; cancelling the closing opens it again.
        [Fact]
        public void EmlakBeyanKapanisSV_beyani_kapatir_ve_kapanisi_iptal_eder()
        {
            long beyanId;
            EmlakBeyanTahakkukType istek = BeyanYaz(Rnd.Next(2005, 2030), 100m, out beyanId);
            // The settings row is written before the closing is saved.
            ParametreYaz();
            EmlakBeyanKapanisSV sv = new EmlakBeyanKapanisSV();
            int beyanTipi = istek.Beyan.BeyanTipi;
            // The unit type is derived from the declaration type by GelirBeyanTipiToBolumTipi, so
            // the two always agree.
            EmlakBeyanKapanisType kapat = new EmlakBeyanKapanisType { ServisKontrol = Istek(), BolumTipi = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri().GelirBeyanTipiToBolumTipi(beyanTipi), BeyanTipi = beyanTipi, BeyanSekli = 1, BagimsizBolumId = istek.BagimsizBolumId, BeyanId = beyanId, SicilId = istek.Beyan.SicilId };
            kapat.BeyanKapanisBaslik.SetDegisenler(kapat.BeyanKapanisBaslik.BeyanId = beyanId);
            kapat.BeyanKapanisBaslik.SetDegisenler(kapat.BeyanKapanisBaslik.SicilId = istek.Beyan.SicilId);
            // The closing date is today, and the closing header names the same declaration and
            // taxpayer as the request.
            kapat.BeyanKapanisBaslik.SetDegisenler(kapat.BeyanKapanisBaslik.KapanisTarihi = DateTime.Today);
            kapat.BeyanKapanisBaslik.SetDegisenler(kapat.BeyanKapanisBaslik.KapanisNedeni = "SATIS");
            EmlakBeyanKapanisType sonuc = sv.Kayit(kapat);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // The view V_BVKBEYAN shows BEYANKAPANMISMI as 1 once the closing is saved.
            Assert.Equal(1, Convert.ToInt32(VtIslem.ExecuteScalar("SELECT BEYANKAPANMISMI FROM V_BVKBEYAN WHERE BVKBEYANID = " + beyanId)));

            // The cancellation is given the header that Kayit returned, not a new one.
            EmlakBeyanKapanisType iptal = sv.Iptal(new EmlakBeyanKapanisType { ServisKontrol = Istek(), BeyanId = beyanId, BeyanKapanisBaslik = sonuc.BeyanKapanisBaslik });
            Assert.False(iptal.IslemSonuc, iptal.IslemSonucAciklama);
            // After cancellation the same view shows 0 again.
            Assert.Equal(0, Convert.ToInt32(VtIslem.ExecuteScalar("SELECT BEYANKAPANMISMI FROM V_BVKBEYAN WHERE BVKBEYANID = " + beyanId)));
        }

        // A closing needs a unit type, a declaration type and a known declaration, checked in
        // that order.
        [Fact]
        public void EmlakBeyanKapanisSV_eksik_tipi_ve_bilinmeyen_beyani_reddeder()
        {
            EmlakBeyanKapanisSV sv = new EmlakBeyanKapanisSV();
            // The request has no unit type; the message names the service method that refused it.
            Assert.Equal("Bölüm tipi tanımlı değil(BvkBeyanKapanis.Svc_Kayit)", sv.Kayit(new EmlakBeyanKapanisType { ServisKontrol = Istek(), BeyanTipi = 1 }).IslemSonucAciklama);
            Assert.Equal("Beyan tipi tanımlı değil(BvkBeyanKapanis.Svc_Kayit)", sv.Kayit(new EmlakBeyanKapanisType { ServisKontrol = Istek(), BolumTipi = 1 }).IslemSonucAciklama);
            // Both types are given here, but the declaration id matches no declaration, so the
            // third check refuses.
            EmlakBeyanKapanisType yok = sv.Kayit(new EmlakBeyanKapanisType { ServisKontrol = Istek(), BolumTipi = 1, BeyanTipi = 1, BeyanId = 987654321 });
            Assert.True(yok.IslemSonuc);
            Assert.Equal("Beyan tanımlı değil(BvkBeyanKapanis.Svc_Kayit)", yok.IslemSonucAciklama);
            // The bulk closing and copying lists check their request as the other methods do.
            Func<BelmeRo.Lib.CIstek.ServisIstek> baskaLisans = () => new BelmeRo.Lib.CIstek.ServisIstek { KullaniciId = 1, KurumLisans = "BASKA-LISANS" }.YeniServisIstek();
            // A request built for user 1 with the licence "BASKA-LISANS" makes all three bulk-copy
            // methods throw an Exception rather than return a result.
            Assert.Equal("HashCode hatası!", Assert.Throws<Exception>(() => sv.TopluBeyanKopyalama(new RaporAdaPaftaType { ServisKontrol = baskaLisans() })).Message);
            Assert.Equal("HashCode hatası!", Assert.Throws<Exception>(() => new EmlakBeyanTahakkukSV().TopluBeyanKopyalama(new RaporAdaPaftaType { ServisKontrol = baskaLisans() })).Message);
            Assert.Equal("HashCode hatası!", Assert.Throws<Exception>(() => new EmlakBeyanAramaSV().TopluBeyanKopyalama(new RaporAdaPaftaType { ServisKontrol = baskaLisans() })).Message);
        }

        // The settings row that closings and the reports read.
        static void ParametreYaz()
        {
            EmlakGenelParametreType yaz = new EmlakGenelParametreType { ServisKontrol = Istek() };
            yaz.GenelParametre.SetDegisenler(yaz.GenelParametre.RaporBaslik1 = "EMLAK");
            // The save must be accepted, or the later closing would run without settings.
            Assert.False(new EmlakGenelParametreSV().Islem("KAYIT", yaz).IslemSonuc);
        }

        // An exemption is recorded for a declaration and bound to its yearly account; it is read
        // back by its year and number with the declaration's taxpayer.
        [Fact]
        public void EmlakMuafiyetSV_muafiyeti_kaydeder_hesaba_baglar_ve_okur()
        {
            int yil = Rnd.Next(2005, 2030);
            long beyanId;
            EmlakBeyanTahakkukType istek = BeyanYaz(yil, 100m, out beyanId);
            long muafKod = Rnd.Next(100000, 999999);
            SabitTanitimlar.Lib.CInterface.SbtMuafiyetType muaf = new SabitTanitimlar.Lib.CInterface.SbtMuafiyetType { ServisKontrol = Istek() };
            // The exemption code is random, with declaration type 1 and a discount rate of 100.
            muaf.Liste.Add(new SabitTanitimlar.Lib.CLib.SbtMuafiyetCL { Kodu = muafKod, Beyantipi = 1, Adi = "MUAF " + muafKod, IndirimOrani = 100 });
            new SabitTanitimlar.WS.SabitTanitimlarServis.TntMuafiyetSV().Kayit(muaf);
            // The definition is read back by code and type 1 to get the Id that the declaration's
            // exemption refers to.
            long muafId = new SabitTanitimlar.WS.CIslem.SbtMuafiyetCI().OkuKey(muafKod, 1).Id;
            Assert.True(muafId > 0);

            EmlakMuafiyetSV sv = new EmlakMuafiyetSV();
            EmlakMuafiyeType yaz = new EmlakMuafiyeType { ServisKontrol = Istek(), SicilKodu = istek.SicilKodu };
            // Year, declaration, exemption, issue date, issuing user and validity year are all set
            // before the save.
            yaz.EmlakMuafiye.SetDegisenler(yaz.EmlakMuafiye.Yili = yil);
            yaz.EmlakMuafiye.SetDegisenler(yaz.EmlakMuafiye.BeyanId = beyanId);
            yaz.EmlakMuafiye.SetDegisenler(yaz.EmlakMuafiye.MuafiyetId = muafId);
            yaz.EmlakMuafiye.SetDegisenler(yaz.EmlakMuafiye.DuzenlemeTarihi = new DateTime(yil, 2, 1));
            yaz.EmlakMuafiye.SetDegisenler(yaz.EmlakMuafiye.DuzenleyenKullaniciId = 1);
            yaz.EmlakMuafiye.SetDegisenler(yaz.EmlakMuafiye.GecerlilikYili = yil);
            EmlakMuafiyeType sonuc = sv.Kayit(yaz);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // The declaration's yearly account, read by declaration id and year, now carries the
            // exemption's Id.
            Assert.Equal(muafId, new Emlak.WS.CIslem.BvkBeyanHesapEmlakCI().OkuKey(beyanId, yil).MuafiyetId);

            // The exemption is read back with "KEY" by year and the transaction number that the
            // save returned.
            EmlakMuafiyeType oku = sv.IptalIslemOku("KEY", new EmlakMuafiyeType { ServisKontrol = Istek(), Yili = yil, IslemNosu = sonuc.EmlakMuafiye.IslemNo });
            Assert.Equal(beyanId, oku.Beyan.Id);
            Assert.Equal(istek.SicilKodu, oku.Sicil.Kodu);
        }

        // An exemption needs a known taxpayer and an issue date.
        [Fact]
        public void EmlakMuafiyetSV_sicilsiz_ve_tarihsiz_muafiyeti_reddeder()
        {
            EmlakMuafiyetSV sv = new EmlakMuafiyetSV();
            // An unknown registry code is refused first, with the message naming
            // BvkTahakkukIptal.Svc_Kayit.
            Assert.Equal("Sicil tanımlı değil(BvkTahakkukIptal.Svc_Kayit)", sv.Kayit(new EmlakMuafiyeType { ServisKontrol = Istek(), SicilKodu = 987654321987 }).IslemSonucAciklama);
            // A known taxpayer with no issue date gets past the registry check and is refused on
            // the date.
            EmlakMuafiyeType tarihsiz = sv.Kayit(new EmlakMuafiyeType { ServisKontrol = Istek(), SicilKodu = SicilYaz().Kodu });
            Assert.True(tarihsiz.IslemSonuc);
            Assert.Equal("Düzzenlem tarihi boş geçilemez(BvkTahakkukIptal.Svc_Kayit)", tarihsiz.IslemSonucAciklama);
        }

        // Copying a declaration offers the other units of its building that still have land
        // area: the building's area less what the declarations on it hold.
        [Fact]
        public void EmlakBeyanCogaltmaSV_binanin_bos_arsasi_olan_bolumlerini_verir()
        {
            int yil = Rnd.Next(2005, 2030);
            YilTanimla(yil);
            // The unit's building is given 500 of land area, from which the declared share is
            // taken.
            NumBagimsizBolumCL bolum = BolumYaz(500m);
            Numarataj.Lib.CInterface.NumBagimsizBolumType ikinci = new Numarataj.Lib.CInterface.NumBagimsizBolumType { ServisKontrol = Istek() };
            // A second unit is written into the same building, with a random code and inner door
            // "2".
            ikinci.BagimsizBolumBilgi.NumBinaid = bolum.NumBinaid;
            ikinci.BagimsizBolumBilgi.KpsKodu = Kod();
            ikinci.BagimsizBolumBilgi.SetDegisenler(ikinci.BagimsizBolumBilgi.IckapiNo = "2");
            long ikinciId = new Numarataj.WS.NumaratajServis.NumBagimsizBolumSV().Islem("KAYIT", ikinci).BagimsizBolumBilgi.Id;
            EmlakBeyanTahakkukType istek = BeyanIstegi(SicilYaz(), bolum, yil, 100m);
            // The declaration holds 120 of the land, so 500 − 120 = 380 is left free.
            istek.EmlakHesapList[0].BagimsizArsaAlani = 120m;
            long beyanId = new EmlakBeyanTahakkukSV().EmlakBeyanHesapKayit(istek).Beyan.Id;

            // Only the second unit is offered; the declared unit itself does not appear.
            DataRow satir = Assert.Single(new EmlakBeyanCogaltmaSV().EmlakBeyanOku(new EmlakBeyanCogaltmaType { ServisKontrol = Istek(), BeyanId = beyanId }).Data.Tables["NUMBAGIMSIZBOLUM"].Rows.Cast<DataRow>());
            Assert.Equal(ikinciId, Convert.ToInt64(satir["BBID"]));
            Assert.Equal(380m, Convert.ToDecimal(satir["BOSARSAALANI"]));
        }

        // The copy needs a known taxpayer.
        [Fact]
        public void EmlakBeyanCogaltmaSV_sicilsiz_kopyayi_reddeder()
        {
            // A request with no taxpayer is refused, with a message naming the declaration-save
            // method.
            EmlakBeyanCogaltmaType sonuc = new EmlakBeyanCogaltmaSV().EmlakBeyanHesapKopya(new EmlakBeyanCogaltmaType { ServisKontrol = Istek() });
            Assert.True(sonuc.IslemSonuc);
            Assert.Equal("sicil tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanKayit)", sonuc.IslemSonucAciklama);
        }

        // The summary print lists the taxpayer's open declarations with their latest year.
        [Fact]
        public void EmlakBeyanRaporlariSV_ozet_dokumde_sicilin_acik_beyanlarini_verir()
        {
            int yil = Rnd.Next(2005, 2030);
            long beyanId;
            EmlakBeyanTahakkukType istek = BeyanYaz(yil, 100m, out beyanId);
            // The summary is asked for by registry code alone and gives one row for the single
            // declaration.
            DataRow satir = Assert.Single(new EmlakBeyanRaporlariSV().BeyanOzetDokumu(new EmlakBeyanRaporlariType { ServisKontrol = Istek(), SicilKodu = istek.SicilKodu }).Data.Tables["EMLAKBEYANLARI"].Rows.Cast<DataRow>());
            Assert.Equal(yil, Convert.ToInt32(satir["YILI"]));
            // DURUM is "AKTIF" for a declaration that has not been closed.
            Assert.Equal("AKTIF", satir["DURUM"]);
        }

        // The declaration print gives the year's tax rate per mille: 100 on 50000 is 2.
        [Fact]
        public void EmlakBeyanRaporlariSV_beyan_dokumunde_vergi_oranini_binde_verir()
        {
            int yil = Rnd.Next(2005, 2030);
            long beyanId;
            EmlakBeyanTahakkukType istek = BeyanYaz(yil, 100m, out beyanId);
            // Type 11 and the year passed as text select the dwelling print rows.
            DataTable dokum = new EmlakBeyanRaporlariSV().BeyanDokumu(new EmlakBeyanRaporlariType { ServisKontrol = Istek(), SicilKodu = istek.SicilKodu, BeyanTuru = 11, IslemYiliString = yil.ToString() }).Data.Tables["BEYANDOKUMUMESKEN"];
            // BeyanYaz saves a base of 50000 and a tax of 100: 100 / 50000 × 1000 = 2, given on
            // both rows for the year.
            Assert.Equal(new[] { 2m, 2m }, dokum.Rows.Cast<DataRow>().Where(r => Convert.ToInt32(r["YILI"]) == yil).Select(r => Convert.ToDecimal(r["ORAN"])));
        }

        // The deed value print with no declaration chosen lists the taxpayer's declarations.
        [Fact]
        public void EmlakBeyanRaporlariSV_tapu_rayic_dokumu_beyan_secilmeden_sicilin_beyanini_verir()
        {
            int yil = Rnd.Next(2005, 2030);
            long beyanId;
            EmlakBeyanTahakkukType istek = BeyanYaz(yil, 100m, out beyanId);
            // The year is passed as a number here, and the TAPUDOKUMU table holds the taxpayer's
            // one declaration.
            DataTable dokum = new EmlakBeyanRaporlariSV().TapuIcinRayicBedelDokumu(new EmlakBeyanRaporlariType { ServisKontrol = Istek(), SicilKodu = istek.SicilKodu, IslemYili = yil, BeyanIdString = "" }).Data.Tables["TAPUDOKUMU"];
            Assert.Equal(beyanId, Convert.ToInt64(Assert.Single(dokum.Rows.Cast<DataRow>())["BVKBEYANID"]));
        }

        // The analysis counts a declaration once in its neighbourhood, however many years it holds.
        [Fact]
        public void EmlakRaporlarSV_beyan_analizi_beyani_bir_kez_sayar()
        {
            // The upper bound 2029 keeps the second year, yil + 1, at most 2029 like the other
            // tests' years.
            int yil = Rnd.Next(2005, 2029);
            YilTanimla(yil);
            // Both years must be set up, since the declaration is saved with an account for each.
            YilTanimla(yil + 1);
            NumBagimsizBolumCL bolum = BolumYaz();
            EmlakBeyanTahakkukType istek = BeyanIstegi(SicilYaz(), bolum, yil, 400m);
            istek.EmlakHesapList.Add(new BvkBeyanHesapEmlakCL { Yili = yil + 1, BeyanTuru = 11, IktisapTarihi = new DateTime(yil - 1, 6, 1), VergiMatrahi = 200000m, VergiTutari = 400m });
            // The accrual range ends at the second year so both accounts are accrued.
            istek.BtsTahakkukYili = yil + 1;
            EmlakBeyanTahakkukType sonuc = new EmlakBeyanTahakkukSV().EmlakBeyanHesapKayit(istek);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // The analysis is asked for by the neighbourhood id of the unit's street, given as
            // text.
            DataRow satir = Assert.Single(new EmlakRaporlarSV().BeyanAnaliz(new AnalizType { ServisKontrol = Istek(), Mahalleler = BolumunCsbmi(bolum).NumMahalleid.ToString() }).Data.Tables["LISTE"].Rows.Cast<DataRow>());
            Assert.Equal(1, Convert.ToInt32(satir["MESKEN"]));
            // The dwelling count and the total are both 1, although the declaration holds two
            // years.
            Assert.Equal(1, Convert.ToInt32(satir["TOPLAM"]));
        }

        // The general declaration list gives a line per declaration, or a count per type.
        [Fact]
        public void EmlakRaporlarSV_genel_beyan_listesi_satir_ve_sayi_verir()
        {
            int yil = Rnd.Next(2005, 2030);
            long beyanId;
            EmlakBeyanTahakkukType istek = BeyanYaz(yil, 100m, out beyanId);
            EmlakRaporlarSV sv = new EmlakRaporlarSV();
            // The lambda asks for the given kind, with every range pinned to the one code, year
            // and date of 10 January.
            Func<int, DataTable> liste = tip => sv.GenelBeyanListesi(new GenelBeyanListesiType { ServisKontrol = Istek(), BslSicilKodu = istek.SicilKodu, BtsSicilKodu = istek.SicilKodu, IslemYili = yil, IslemTipi = tip,
                BslKabulTarihi = new DateTime(yil, 1, 10), BtsKabulTarihi = new DateTime(yil, 1, 10), BslBeyanTarihi = new DateTime(yil, 1, 10), BtsBeyanTarihi = new DateTime(yil, 1, 10) }).Data.Tables["BEYANLISTESI"];
            // Kind 0 gives one line per declaration with the owner, type name and base.
            DataRow satir = Assert.Single(liste(0).Rows.Cast<DataRow>());
            Assert.Equal("EMLAK MUKELLEF", satir["ADSOYAD"]);
            Assert.Equal("BİNA", satir["BEYANTIPI"]);
            // The base is the 50000 that BeyanYaz saves.
            Assert.Equal(50000m, Convert.ToDecimal(satir["VERGIMATRAHI"]));
            // Kind 1 gives a count per type instead, and the one declaration counts once.
            Assert.Equal(1, Convert.ToInt32(Assert.Single(liste(1).Rows.Cast<DataRow>())["BEYANADET"]));
        }
    }
}
