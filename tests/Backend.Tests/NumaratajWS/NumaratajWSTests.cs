/*
 * Runs the address-registry services against a live database whose objects the NumaratajVt fixture
 * creates once per process. Most tests first build a fresh chain from province down to unit with
 * AdresYaz. Each level is saved through its own service, with the Id that the previous level's
 * save returned as its parent. The test then lists, reads, cancels or merges through the service
 * under test and checks the rows by Id or registry code. Every call gets a new ServisIstek from
 * Istek, and every registry code comes from Kod, so new rows do not collide with rows left by
 * earlier runs.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using BelmeRo.Lib.CIstek;
using Backend.Tests.SabitTanitimlarWS;
using Numarataj.Lib.CInterface;
using Numarataj.Lib.CLib;
using Numarataj.WS.CVt;
using Numarataj.WS.NumaratajServis;
using Xunit;

namespace Backend.Tests.NumaratajWS
{
    /// <summary>
    /// Creates 002's and 031's objects (through 031's fixture), then this part's tables, functions
    /// and views through its own VtOlustur, then 006's, once for the test class.
    /// </summary>
    public class NumaratajVt
    {
        /// <summary>
        /// Lazy is thread-safe by default, so this body runs at most once per process. Building
        /// NumaratajVt again, as an xUnit fixture or from another fixture's setup, recreates
        /// nothing. If the body throws, Lazy caches the exception and rethrows it to every later
        /// reader.
        /// </summary>
        static readonly Lazy<bool> Olustur = new Lazy<bool>(() =>
        {
            new SabitVt();
            // Streets point at 035's land-registry neighbourhoods (NUMCSBM.TAKBISMAHALLEID).
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new TakbisV1.WS.CVt.VtTakbisMahalle().DorlezaVtObje());
            new VtOlustur().GetVtOlustur();
            // Buildings count their declarations through 006's V_BVKBEYAN.
            new BireyKurum.WS.CVt.VtOlustur().GetVtOlustur();
            // The property tax unit lists read 014's free land area of a unit.
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new Emlak.WS.CVt.VtBvkBeyanHesapEmlak().DorlezaVtObje());
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new Emlak.WS.CVt.VTFn_EmlakBeyanDoluAlan().DorlezaVtObje());
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new Emlak.WS.CVt.VTFn_EmlakBeyanBosAlan().DorlezaVtObje());
            // The value exists only so Lazy has something to hold; the constructor discards it.
            return true;
        });

        /// <summary>
        /// xUnit builds this fixture once for NumaratajWSTests, before the first of its tests runs.
        /// </summary>
        public NumaratajVt()
        {
            // Reading Value is what triggers the creation on first use.
            bool olustu = Olustur.Value;
        }
    }

    public class NumaratajWSTests : IClassFixture<NumaratajVt>
    {
        /// <summary>
        /// AppSettings gives null for a missing LisansNo key, and every request then carries a null
        /// licence.
        /// </summary>
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        /// <summary>
        /// One generator shared by every test of the class; it feeds Kod and the neighbourhood
        /// codes of the deletion test.
        /// </summary>
        static readonly Random Rnd = new Random();

        static ServisIstek Istek()
        {
            // Builds a new request as user 1 "ADMIN" on link 1, stamped with the current time. The
            // tests take a fresh one for each service call, and give a new one even to an object
            // they send a second time.
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        // A registry code that no earlier run has used: the tables keep their rows between runs.
        static long Kod()
        {
            // Next excludes its upper bound, so codes run from 900000001 to 999999998; a draw of
            // 42 gives 900000042.
            return 900000000L + Rnd.Next(1, 99999999);
        }

        // One address from province down to unit, written through each level's own KAYIT.
        internal class Adres
        {
            /// <summary>
            /// Each field holds the object that its level's KAYIT returned, so its Id is the one
            /// assigned on save.
            /// </summary>
            public NumIlCL Il;
            public NumIlceCL Ilce;
            public NumBucakCL Bucak;
            public NumKoyCL Koy;
            public NumMahalleCL Mahalle;
            public NumCsbmCL Csbm;
            public NumBinaCL Bina;
            public NumBagimsizBolumCL Bolum;
        }

        /// <summary>
        /// Saves the eight levels top-down. Each level's parent id is read from the object the
        /// previous KAYIT returned, so the order of the blocks cannot change. Each name is the
        /// level word plus the level's own code, such as "IL 900000042", so a test can tell a name
        /// from its code.
        /// </summary>
        internal static Adres AdresYaz()
        {
            Adres a = new Adres();
            NumIlType il = new NumIlType { ServisKontrol = Istek() };
            il.İlBilgi.KpsKodu = Kod();
            il.İlBilgi.SetDegisenler(il.İlBilgi.Adi = "IL " + il.İlBilgi.KpsKodu);
            // Only the returned object is kept, because the later levels need the Id that the save
            // assigned.
            a.Il = new NumIlSV().Islem("KAYIT", il).İlBilgi;

            NumIlceType ilce = new NumIlceType { ServisKontrol = Istek() };
            ilce.İlceBilgi.NumIlId = a.Il.Id;
            ilce.İlceBilgi.KpsKodu = Kod();
            ilce.İlceBilgi.SetDegisenler(ilce.İlceBilgi.Adi = "ILCE " + ilce.İlceBilgi.KpsKodu);
            a.Ilce = new NumIlceSV().Islem("KAYIT", ilce).İlceBilgi;

            NumBucakType bucak = new NumBucakType { ServisKontrol = Istek() };
            bucak.BucakBilgi.NumIlceid = a.Ilce.Id;
            bucak.BucakBilgi.KpsKodu = Kod();
            bucak.BucakBilgi.SetDegisenler(bucak.BucakBilgi.Adi = "BUCAK " + bucak.BucakBilgi.KpsKodu);
            a.Bucak = new NumBucakSV().Islem("KAYIT", bucak).BucakBilgi;

            NumKoyType koy = new NumKoyType { ServisKontrol = Istek() };
            koy.KoyBilgi.NumBucakid = a.Bucak.Id;
            koy.KoyBilgi.KpsKodu = Kod();
            koy.KoyBilgi.SetDegisenler(koy.KoyBilgi.Adi = "KOY " + koy.KoyBilgi.KpsKodu);
            a.Koy = new NumKoySV().Islem("KAYIT", koy).KoyBilgi;

            NumMahalleType mahalle = new NumMahalleType { ServisKontrol = Istek() };
            mahalle.MahalleBilgi.NumKoyid = a.Koy.Id;
            mahalle.MahalleBilgi.KpsKodu = Kod();
            mahalle.MahalleBilgi.SetDegisenler(mahalle.MahalleBilgi.Adi = "MAHALLE " + mahalle.MahalleBilgi.KpsKodu);
            a.Mahalle = new NumMahalleSV().Islem("KAYIT", mahalle).MahalleBilgi;

            NumCsbmType csbm = new NumCsbmType { ServisKontrol = Istek() };
            csbm.CsbmBilgi.NumMahalleid = a.Mahalle.Id;
            csbm.CsbmBilgi.KpsKodu = Kod();
            csbm.CsbmBilgi.SetDegisenler(csbm.CsbmBilgi.Adi = "SOKAK " + csbm.CsbmBilgi.KpsKodu);
            a.Csbm = new NumCsbmSV().Islem("KAYIT", csbm).CsbmBilgi;

            NumBinaType bina = new NumBinaType { ServisKontrol = Istek() };
            bina.BinaBilgi.NumCsbmid = a.Csbm.Id;
            // The building's price street is the same street it stands on; the merge test later
            // checks that both ids move together.
            bina.BinaBilgi.NumEmlakFiyatCSBMID = a.Csbm.Id;
            bina.BinaBilgi.KpsKodu = Kod();
            // The building number reuses the building's registry code.
            bina.BinaBilgi.BinaNo = bina.BinaBilgi.KpsKodu;
            // Door number "12" is fixed and is not asserted anywhere below.
            bina.BinaBilgi.SetDegisenler(bina.BinaBilgi.DiskapiNo = "12");
            a.Bina = new NumBinaSV().Islem("KAYIT", bina).BinaBilgi;

            NumBagimsizBolumType bolum = new NumBagimsizBolumType { ServisKontrol = Istek() };
            bolum.BagimsizBolumBilgi.NumBinaid = a.Bina.Id;
            bolum.BagimsizBolumBilgi.KpsKodu = Kod();
            // Inner door "3" is the value the unit-list test expects in ICKAPINO.
            bolum.BagimsizBolumBilgi.SetDegisenler(bolum.BagimsizBolumBilgi.IckapiNo = "3");
            a.Bolum = new NumBagimsizBolumSV().Islem("KAYIT", bolum).BagimsizBolumBilgi;
            return a;
        }

        [Fact]
        public void SrvVeriTabaniSV_nesneleri_hatasiz_olusturur()
        {
            // VtOlustur reports problems as a string: null or empty means every object was
            // created. The message becomes the failure text.
            string hata = new SrvVeriTabaniSV().VtOlustur(new VtOlusturType { ServisKontrol = Istek() });
            Assert.True(string.IsNullOrEmpty(hata), hata);
        }

        // The wastewater table's own description builds MAKSYAPIATIKSU.
        [Fact]
        public void VtMaksYapiatiksu_atiksu_tablosunu_olusturur()
        {
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new VtMaksYapiatiksu().DorlezaVtObje());
            // The creation call returns nothing to check, so the table's existence is asserted
            // separately.
            Assert.True(new BelmeRo.WS.Vt.VtIslem().VtTabloVarmi("", "MAKSYAPIATIKSU"));
        }

        [Fact]
        public void NumIlSV_kaydeder_okur_listeler_iptal_eder()
        {
            NumIlSV sv = new NumIlSV();
            long kod = Kod();
            NumIlType yaz = new NumIlType { ServisKontrol = Istek() };
            yaz.İlBilgi.KpsKodu = kod;
            yaz.İlBilgi.SetDegisenler(yaz.İlBilgi.Adi = "IL " + kod);
            // KayitEdildimi confirms the save, and the returned code must equal the one sent.
            NumIlCL kayit = sv.Islem("KAYIT", yaz).İlBilgi;
            Assert.True(kayit.KayitEdildimi);
            Assert.Equal(kod, kayit.KpsKodu);

            NumIlType oku = new NumIlType { ServisKontrol = Istek() };
            // Reading by key needs only the registry code, not the Id.
            oku.İlBilgi.KpsKodu = kod;
            Assert.Equal(kayit.Id, sv.Islem("OKUKEY", oku).İlBilgi.Id);
            // The list is filtered by this one code, so it must hold exactly one row, named "IL "
            // plus the code.
            DataTable dt = sv.IlListe(new NumIlType { ServisKontrol = Istek(), aramaKpsKodu = kod }).Data.Tables["NUMIL"];
            Assert.Equal("IL " + kod, Assert.Single(dt.Rows.Cast<DataRow>())["ADI"]);

            NumIlType sil = new NumIlType { ServisKontrol = Istek() };
            // Cancelling goes by Id alone.
            sil.İlBilgi.Id = kayit.Id;
            Assert.True(sv.Islem("IPTAL", sil).İlBilgi.IptalEdildimi);
            // The second read reuses oku but with a new request.
            oku.ServisKontrol = Istek();
            // After IPTAL, the same key read finds no record.
            Assert.False(sv.Islem("OKUKEY", oku).İlBilgi.KayitVarmi);
        }

        /// <summary>
        /// Returns the single row whose column converts to the given long. It fails when no row or
        /// more than one row matches, but rows that do not match are allowed. Convert.ToInt64
        /// accepts whatever numeric type the provider returns for the column.
        /// </summary>
        static DataRow Tek(DataTable dt, string kolon, long deger)
        {
            return Assert.Single(dt.Rows.Cast<DataRow>(), r => Convert.ToInt64(r[kolon]) == deger);
        }

        [Fact]
        public void NumIlceSV_ilcesini_il_icinde_listeler_ve_okur()
        {
            Adres a = AdresYaz();
            NumIlceSV sv = new NumIlceSV();
            // The district list is filtered by the new province, so the district is found among
            // that province's rows.
            DataTable dt = sv.IlceListe(new NumIlceType { ServisKontrol = Istek(), aramaIlId = a.Il.Id }).Data.Tables["NUMILCE"];
            Assert.Equal(a.Ilce.KpsKodu, Convert.ToInt64(Tek(dt, "ID", a.Ilce.Id)["KPSKODU"]));
            NumIlceType oku = new NumIlceType { ServisKontrol = Istek() };
            oku.İlceBilgi.Id = a.Ilce.Id;
            // Reading the district by Id gives back its parent province id.
            Assert.Equal(a.Il.Id, sv.Islem("OKUID", oku).İlceBilgi.NumIlId);
        }

        [Fact]
        public void NumBucakSV_bucagi_ilcesiyle_listeler()
        {
            Adres a = AdresYaz();
            DataTable dt = new NumBucakSV().BucakListe(new NumBucakType { ServisKontrol = Istek(), aramaIlceId = a.Ilce.Id }).Data.Tables["NUMBUCAK"];
            // The sub-district row carries its district's name, joined in by the list.
            Assert.Equal(a.Ilce.Adi, Tek(dt, "ID", a.Bucak.Id)["ILCEADI"]);
        }

        [Fact]
        public void NumKoySV_koyu_bucagi_ve_ilcesiyle_listeler()
        {
            Adres a = AdresYaz();
            DataTable dt = new NumKoySV().KoyListe(new NumKoyType { ServisKontrol = Istek(), aramaBucakId = a.Bucak.Id }).Data.Tables["NUMKOY"];
            DataRow r = Tek(dt, "ID", a.Koy.Id);
            Assert.Equal(a.Bucak.Adi, r["BUCAKADI"]);
            // ILCEKOYADI is the district name followed by the village name in parentheses, e.g.
            // "ILCE 900000005(KOY 900000007)".
            Assert.Equal(a.Ilce.Adi + "(" + a.Koy.Adi + ")", r["ILCEKOYADI"]);
        }

        [Fact]
        public void NumMahalleSV_mahalleyi_listeler_ve_son_koda_konumlanir()
        {
            Adres a = AdresYaz();
            NumMahalleSV sv = new NumMahalleSV();
            DataTable dt = sv.MahalleListe(new NumMahalleType { ServisKontrol = Istek(), aramaKoyId = a.Koy.Id }).Data.Tables["NUMMAHALLE"];
            Assert.Equal(a.Koy.Adi, Tek(dt, "ID", a.Mahalle.Id)["KOYADI"]);
            NumMahalleType son = new NumMahalleType { ServisKontrol = Istek() };
            // KAYITSON takes no key and lands on the latest code. Codes are random across runs, so
            // the check is only that the code found is not below this neighbourhood's.
            Assert.True(sv.Islem("KAYITSON", son).MahalleBilgi.KpsKodu >= a.Mahalle.KpsKodu);
        }

        [Fact]
        public void NumCsbmSV_sokagi_mahallesiyle_listeler()
        {
            Adres a = AdresYaz();
            DataTable dt = new NumCsbmSV().CsbmListe(new NumCsbmType { ServisKontrol = Istek(), aramaMahalleId = a.Mahalle.Id }).Data.Tables["NUMCSBM"];
            DataRow r = Tek(dt, "ID", a.Csbm.Id);
            Assert.Equal(a.Mahalle.Adi, r["MAHALLEADI"]);
            // Each street row carries both its neighbourhood's name and its district's name.
            Assert.Equal(a.Ilce.Adi, r["ILCEADI"]);
        }

        [Fact]
        public void NumBinaSV_binayi_sokagiyla_listeler_ve_iptal_eder()
        {
            Adres a = AdresYaz();
            NumBinaSV sv = new NumBinaSV();
            DataTable dt = sv.BinaDoldur(new NumBinaType { ServisKontrol = Istek(), aramaCsbmId = a.Csbm.Id }).Data.Tables["NUMBINA"];
            // The street is new, so its building list holds exactly the one building AdresYaz put
            // on it; BINAKPSKODU is that building's code.
            Assert.Equal(a.Bina.KpsKodu, Convert.ToInt64(Assert.Single(dt.Rows.Cast<DataRow>())["BINAKPSKODU"]));
            NumBinaType sil = new NumBinaType { ServisKontrol = Istek() };
            sil.BinaBilgi.Id = a.Bina.Id;
            NumBinaType sonuc = sv.Islem("IPTAL", sil);
            // IslemSonuc true is the refusal here, as with the merge below, whose successful run
            // asserts false.
            Assert.True(sonuc.IslemSonuc, "bağımsız bölümü olan bina silinmemeli");
        }

        // A building's usage type must be one of the usage types: an unknown one is refused.
        [Fact]
        public void NumBinaSV_bilinmeyen_kullanim_turunu_kaydetmez()
        {
            Adres a = AdresYaz();
            NumBinaType bina = new NumBinaType { ServisKontrol = Istek() };
            bina.BinaBilgi.NumCsbmid = a.Csbm.Id;
            bina.BinaBilgi.NumEmlakFiyatCSBMID = a.Csbm.Id;
            bina.BinaBilgi.KpsKodu = Kod();
            bina.BinaBilgi.BinaNo = bina.BinaBilgi.KpsKodu;
            // A random code is sent as the usage-type id, and the refusal comes as an exception,
            // not through IslemSonuc.
            bina.BinaBilgi.SetDegisenler(bina.BinaBilgi.SbtKullanimTuruId = Kod());
            Assert.ThrowsAny<Exception>(() => new NumBinaSV().Islem("KAYIT", bina));
        }

        [Fact]
        public void NumBinaSV_BagimsizKayitYaz_bolumu_kalici_kaydeder()
        {
            Adres a = AdresYaz();
            NumBinaType yaz = new NumBinaType { ServisKontrol = Istek() };
            yaz.BagimsizBolumBilgi.NumBinaid = a.Bina.Id;
            // The address number and the registry code share one random value.
            yaz.BagimsizBolumBilgi.AdresNo = yaz.BagimsizBolumBilgi.KpsKodu = Kod();
            // The unit is saved through the building service, then read back through the unit
            // service by code to show that the row persisted.
            new NumBinaSV().BagimsizKayitYaz(yaz);
            NumBagimsizBolumType oku = new NumBagimsizBolumType { ServisKontrol = Istek() };
            oku.BagimsizBolumBilgi.KpsKodu = yaz.BagimsizBolumBilgi.KpsKodu;
            Assert.True(new NumBagimsizBolumSV().Islem("OKUKEY", oku).BagimsizBolumBilgi.KayitVarmi);
        }

        [Fact]
        public void NumBagimsizBolumSV_bolumu_binasinda_listeler_ve_adres_noyla_okur()
        {
            Adres a = AdresYaz();
            NumBagimsizBolumSV sv = new NumBagimsizBolumSV();
            DataTable dt = sv.BagimsizBolumDoldur(new NumBagimsizBolumType { ServisKontrol = Istek(), aramaBinaId = a.Bina.Id }).Data.Tables["NUMBAGIMSIZBOLUM"];
            // ICKAPINO is the "3" that AdresYaz gave the unit.
            Assert.Equal("3", Tek(dt, "ID", a.Bolum.Id)["ICKAPINO"]);
            NumBagimsizBolumType oku = new NumBagimsizBolumType { ServisKontrol = Istek() };
            // A new unit's address number is its registry code.
            oku.BagimsizBolumBilgi.AdresNo = a.Bolum.KpsKodu;
            // OKUADRESNO finds the unit by its address number alone.
            Assert.Equal(a.Bolum.Id, sv.Islem("OKUADRESNO", oku).BagimsizBolumBilgi.Id);
        }

        // With Emlakvarmi both unit lists give each unit its building's free land area (500, no
        // declaration holding any of it).
        [Fact]
        public void NumBagimsizBolumSV_emlak_listeleri_bolumun_bos_arsa_alanini_verir()
        {
            Adres a = AdresYaz();
            // BinaBilgi is the very object AdresYaz returned, so this save carries its Id and
            // earlier fields along with the new land area.
            NumBinaType alan = new NumBinaType { ServisKontrol = Istek(), BinaBilgi = a.Bina };
            alan.BinaBilgi.SetDegisenler(alan.BinaBilgi.ArsaAlani = 500);
            new NumBinaSV().Islem("KAYIT", alan);
            NumBagimsizBolumSV sv = new NumBagimsizBolumSV();
            DataTable dt = sv.BagimsizBolumDoldur(new NumBagimsizBolumType { ServisKontrol = Istek(), aramaBinaId = a.Bina.Id, Emlakvarmi = true }).Data.Tables["NUMBAGIMSIZBOLUM"];
            // 500 is the whole land area, since no declaration holds any of it.
            Assert.Equal(500m, Convert.ToDecimal(Tek(dt, "ID", a.Bolum.Id)["BOSARSAALANI"]));
            RaporNumType rapor = new RaporNumType { ServisKontrol = Istek() };
            rapor.raporDegisken.Emlakvarmi = true;
            // The report list is not filtered by building, so the unit is picked out by BBID among
            // all units.
            dt = sv.BagimsizBolumListe(rapor).Data.Tables["NUMBAGIMSIZBOLUM"];
            Assert.Equal(500m, Convert.ToDecimal(Tek(dt, "BBID", a.Bolum.Id)["BOSARSAALANI"]));
        }

        // A new housing unit in a central village is declared as type 1, from the village's flag.
        [Fact]
        public void NumBagimsizBolumSV_yeni_bolum_beyan_tipini_koyun_merkez_durumundan_alir()
        {
            Adres a = AdresYaz();
            // The village object is the one AdresYaz returned, resaved with the central flag.
            NumKoyType koy = new NumKoyType { ServisKontrol = Istek(), KoyBilgi = a.Koy };
            koy.KoyBilgi.SetDegisenler(koy.KoyBilgi.MerkezKoy = 1);
            new NumKoySV().Islem("KAYIT", koy);
            NumBinaType bina = new NumBinaType { ServisKontrol = Istek(), BinaBilgi = a.Bina };
            bina.BinaBilgi.SetDegisenler(bina.BinaBilgi.EmlakTuru = 1);
            new NumBinaSV().Islem("KAYIT", bina);
            NumBagimsizBolumType bolum = new NumBagimsizBolumType { ServisKontrol = Istek() };
            bolum.BagimsizBolumBilgi.NumBinaid = a.Bina.Id;
            bolum.BagimsizBolumBilgi.KpsKodu = Kod();
            // The village flag and the building's EmlakTuru are both saved before the new unit.
            // EmlakBeyanTipi is then read from the unit's KAYIT result.
            Assert.Equal(1, new NumBagimsizBolumSV().Islem("KAYIT", bolum).BagimsizBolumBilgi.EmlakBeyanTipi);
        }

        [Fact]
        public void NumCaddeSV_caddeyi_kaydeder_ve_sokaga_baglar()
        {
            Adres a = AdresYaz();
            NumCaddeSV sv = new NumCaddeSV();
            NumCaddeType cadde = new NumCaddeType { ServisKontrol = Istek() };
            // An avenue has its own code field Kodu instead of KpsKodu.
            cadde.CaddeBilgi.Kodu = Kod();
            cadde.CaddeBilgi.SetDegisenler(cadde.CaddeBilgi.Adi = "CADDE " + cadde.CaddeBilgi.Kodu);
            NumCaddeCL kayit = sv.Islem("KAYIT", cadde).CaddeBilgi;
            // A positive Id shows that the save assigned one.
            Assert.True(kayit.Id > 0);

            NumCaddeType detay = new NumCaddeType { ServisKontrol = Istek() };
            detay.CaddeDetayBilgi.NumCaddeId = kayit.Id;
            detay.CaddeDetayBilgi.NumCsbmId = a.Csbm.Id;
            // IslemDetay saves the link between the avenue and the street, which gets its own Id.
            Assert.True(sv.IslemDetay("KAYIT", detay).CaddeDetayBilgi.Id > 0);
            DataTable dt = sv.CaddeDetayListe(new NumCaddeType { ServisKontrol = Istek(), aramaCaddeId = kayit.Id }).Data.Tables["NUMCADDEDETAY"];
            // The avenue is new, so its detail list holds only this link; the street's and
            // neighbourhood's names are joined in.
            DataRow r = Assert.Single(dt.Rows.Cast<DataRow>());
            Assert.Equal(a.Csbm.Adi, r["SOKAKADI"]);
            Assert.Equal(a.Mahalle.Adi, r["MAHALLEADI"]);
        }

        // Links an avenue to the street through NumCaddeSV and gives the link's id.
        static long CaddeyeBagla(long csbmId)
        {
            // The avenue gets only a code and no name; its Id from KAYIT becomes the link's avenue
            // id.
            NumCaddeSV sv = new NumCaddeSV();
            NumCaddeType detay = new NumCaddeType { ServisKontrol = Istek() };
            NumCaddeType cadde = new NumCaddeType { ServisKontrol = Istek() };
            cadde.CaddeBilgi.Kodu = Kod();
            detay.CaddeDetayBilgi.NumCaddeId = sv.Islem("KAYIT", cadde).CaddeBilgi.Id;
            detay.CaddeDetayBilgi.NumCsbmId = csbmId;
            return sv.IslemDetay("KAYIT", detay).CaddeDetayBilgi.Id;
        }

        [Fact]
        public void NumCaddeSV_baglantilari_sokagin_mahallesine_gore_listeler()
        {
            Adres a = AdresYaz();
            long id = CaddeyeBagla(a.Csbm.Id);
            // Listing by neighbourhood finds the links whose street lies in it; the neighbourhood
            // is new, so there is exactly one.
            DataTable dt = new NumCaddeSV().CaddeDetayListe(new NumCaddeType { ServisKontrol = Istek(), aramaMahalleId = a.Mahalle.Id }).Data.Tables["NUMCADDEDETAY"];
            Assert.Equal(id, Convert.ToInt64(Assert.Single(dt.Rows.Cast<DataRow>())["ID"]));
        }

        [Fact]
        public void NumGenelParametreSV_kurum_adresini_saklar_ve_ilcelerini_listeler()
        {
            Adres a = AdresYaz();
            NumGenelParametreSV sv = new NumGenelParametreSV();
            NumGenelParametreType yaz = new NumGenelParametreType { ServisKontrol = Istek() };
            // The parameters are one row with Id 1, shared by every run. It is read whole first
            // and sent back with only the province and village changed.
            yaz.genelParametre = sv.Islem("OKUID", new NumGenelParametreType { ServisKontrol = Istek(), genelParametre = new NumGenelParametreCL { Id = 1 } }).genelParametre;
            yaz.genelParametre.SetDegisenler(yaz.genelParametre.NumIlId = a.Il.Id);
            yaz.genelParametre.SetDegisenler(yaz.genelParametre.NumKoyId = a.Koy.Id);
            sv.Islem("KAYIT", yaz);
            NumGenelParametreCL okunan = sv.Islem("OKUID", new NumGenelParametreType { ServisKontrol = Istek(), genelParametre = new NumGenelParametreCL { Id = 1 } }).genelParametre;
            Assert.Equal(a.Koy.Id, okunan.NumKoyId);
            // The district list is filtered by the province read back, which is now the new
            // province.
            DataTable dt = sv.IlceListe(new NumGenelParametreType { ServisKontrol = Istek(), aramaIlId = okunan.NumIlId }).Data.Tables["NUMILCE"];
            // Tek's return value is ignored; only its single-match assert matters.
            Tek(dt, "ID", a.Ilce.Id);
        }

        [Fact]
        public void NumIlceTumuSV_kps_kaydini_kodundaki_satira_yazar()
        {
            Adres a = AdresYaz();
            NumIlceTumuType yaz = new NumIlceTumuType { ServisKontrol = Istek() };
            // The KPS record carries the existing neighbourhood's code, not a new one.
            yaz.MahalleBilgi.KpsKodu = a.Mahalle.KpsKodu;
            yaz.MahalleBilgi.NumKoyid = a.Koy.Id;
            yaz.MahalleBilgi.SetDegisenler(yaz.MahalleBilgi.Adi = "KPS MAHALLE");
            NumMahalleCL kayit = new NumIlceTumuSV().MahalleKayitYaz(yaz).MahalleBilgi;
            // The returned Id is the existing neighbourhood's, so the write landed on that row
            // instead of adding one.
            Assert.Equal(a.Mahalle.Id, kayit.Id);
            NumMahalleType oku = new NumMahalleType { ServisKontrol = Istek() };
            oku.MahalleBilgi.Id = a.Mahalle.Id;
            Assert.Equal("KPS MAHALLE", new NumMahalleSV().Islem("OKUID", oku).MahalleBilgi.Adi);
        }

        [Fact]
        public void NumAdresSilmeSV_sokaksiz_uavt_mahallesini_listeler_ve_siler()
        {
            Adres a = AdresYaz();
            NumMahalleType yaz = new NumMahalleType { ServisKontrol = Istek() };
            yaz.MahalleBilgi.NumKoyid = a.Koy.Id;
            // Codes run from 571000000001 to 571999999998; this neighbourhood gets no street.
            yaz.MahalleBilgi.KpsKodu = 571000000000L + Rnd.Next(1, 999999999);
            NumMahalleCL bos = new NumMahalleSV().Islem("KAYIT", yaz).MahalleBilgi;

            NumAdresSilmeSV sv = new NumAdresSilmeSV();
            // Type 4 lists neighbourhoods in the LISTE table.
            DataTable dt = sv.Liste(new NumAdresSilmeType { ServisKontrol = Istek(), Tur = 4 }).Data.Tables["LISTE"];
            Tek(dt, "ID", bos.Id);
            // The AdresYaz neighbourhood has a street, so it must be absent from the list.
            Assert.DoesNotContain(dt.Rows.Cast<DataRow>(), r => Convert.ToInt64(r["ID"]) == a.Mahalle.Id);
            // IslemSonuc false means the deletion went through.
            Assert.False(sv.KayitIptal(new NumAdresSilmeType { ServisKontrol = Istek(), Tur = 4, Id = bos.Id }).IslemSonuc);
            NumMahalleType oku = new NumMahalleType { ServisKontrol = Istek() };
            oku.MahalleBilgi.Id = bos.Id;
            Assert.False(new NumMahalleSV().Islem("OKUID", oku).MahalleBilgi.KayitVarmi);
        }

        [Fact]
        public void MaksHaritaSV_mahalle_geometrisini_ve_sokaklarini_verir()
        {
            Adres a = AdresYaz();
            // Writes the map row directly by SQL. Its ID is one above the current maximum,
            // computed in the same statement, with a new GUID, the neighbourhood's registry code
            // as KIMLIKNO and the text 'GEOM' as geometry.
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery("INSERT INTO MAKSMAHALLE (ID, GUID, KIMLIKNO, GEOM) VALUES ((SELECT NVL(MAX(ID),0)+1 FROM MAKSMAHALLE), '"
                + Guid.NewGuid() + "', " + a.Mahalle.KpsKodu + ", 'GEOM')");
            // Given only the neighbourhood's Id, the service returns the map row, matched through
            // the registry code, and the neighbourhood's streets.
            DataSet ds = new MaksHaritaSV().NumCsbmOkuId(new MaksHaritaType { ServisKontrol = Istek(), NumMahalleId = a.Mahalle.Id }).Data;
            Assert.Equal(a.Mahalle.KpsKodu, Convert.ToInt64(Assert.Single(ds.Tables["MAKSMAHALLE"].Rows.Cast<DataRow>())["KIMLIKNO"]));
            Assert.Equal(a.Csbm.Adi, Tek(ds.Tables["NUMCSBM"], "ID", a.Csbm.Id)["CSBMADI"]);
        }

        [Fact]
        public void NumSokakBirlestirmeSV_binalari_yeni_sokaga_tasir_ve_eski_sokagi_siler()
        {
            Adres a = AdresYaz();
            NumCsbmType yaz = new NumCsbmType { ServisKontrol = Istek() };
            yaz.CsbmBilgi.NumMahalleid = a.Mahalle.Id;
            yaz.CsbmBilgi.KpsKodu = Kod();
            NumCsbmCL yeni = new NumCsbmSV().Islem("KAYIT", yaz).CsbmBilgi;

            // The new street has no name. IslemSonuc false means the merge went through, and the
            // message is shown otherwise.
            SokakBirlestirmeType sonuc = new NumSokakBirlestirmeSV().Kayit(new SokakBirlestirmeType { ServisKontrol = Istek(), eskiId = a.Csbm.Id, yeniId = yeni.Id });
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            NumBinaType bina = new NumBinaType { ServisKontrol = Istek() };
            bina.BinaBilgi.Id = a.Bina.Id;
            NumBinaCL okunan = new NumBinaSV().Islem("OKUID", bina).BinaBilgi;
            // Both the street and the price-street ids of the building point at the new street.
            Assert.Equal(yeni.Id, okunan.NumCsbmid);
            Assert.Equal(yeni.Id, okunan.NumEmlakFiyatCSBMID);
            NumCsbmType eski = new NumCsbmType { ServisKontrol = Istek() };
            eski.CsbmBilgi.Id = a.Csbm.Id;
            // After the merge the old street no longer exists.
            Assert.False(new NumCsbmSV().Islem("OKUID", eski).CsbmBilgi.KayitVarmi);
        }

        // An avenue still links the old street, so it can't be deleted: the whole merge is undone.
        [Fact]
        public void NumSokakBirlestirmeSV_eski_sokak_silinemezse_binalari_yerinde_birakir()
        {
            Adres a = AdresYaz();
            // The link's id is not needed; only its existence blocks the deletion.
            CaddeyeBagla(a.Csbm.Id);
            NumCsbmType yaz = new NumCsbmType { ServisKontrol = Istek() };
            yaz.CsbmBilgi.NumMahalleid = a.Mahalle.Id;
            yaz.CsbmBilgi.KpsKodu = Kod();
            long yeniId = new NumCsbmSV().Islem("KAYIT", yaz).CsbmBilgi.Id;

            // IslemSonuc true is the refused merge.
            Assert.True(new NumSokakBirlestirmeSV().Kayit(new SokakBirlestirmeType { ServisKontrol = Istek(), eskiId = a.Csbm.Id, yeniId = yeniId }).IslemSonuc);
            NumBinaType bina = new NumBinaType { ServisKontrol = Istek() };
            bina.BinaBilgi.Id = a.Bina.Id;
            // The building still stands on the old street.
            Assert.Equal(a.Csbm.Id, new NumBinaSV().Islem("OKUID", bina).BinaBilgi.NumCsbmid);
        }
    }
}
