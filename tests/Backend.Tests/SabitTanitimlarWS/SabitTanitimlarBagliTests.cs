/*
 * Checks the services of this part whose rows join the address register and the person registry.
 * Each test first writes a unit, a person or a village with its neighbourhood and street through
 * those parts' own services, then saves, lists or copies through this part and asserts on the
 * joined columns. The fixture only forces the address part's database setup. Requests and codes
 * come from the shared Istek and Kod helpers through the static using, so every service call gets
 * a fresh request.
 */
using System;
using System.Data;
using System.Linq;
using BireyKurum.Lib.CInterface;
using BireyKurum.WS.BireyKurumServis;
using Backend.Tests.NumaratajWS;
using Numarataj.Lib.CInterface;
using Numarataj.Lib.CLib;
using Numarataj.WS.NumaratajServis;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using Xunit;
using static Backend.Tests.SabitTanitimlarWS.SabitTanitimlarWSTests;

namespace Backend.Tests.SabitTanitimlarWS
{
    /// <summary>
    /// The jobs that read other parts' tables: the address register (027) and the registry of
    /// persons (006), made by those parts' own definitions through their fixture.
    /// </summary>
    public class SabitBagliVt
    {
        public SabitBagliVt()
        {
            // Only the constructor's side effect is wanted, and the instance is discarded at once.
            new NumaratajVt();
        }
    }

    public class SabitTanitimlarBagliTests : IClassFixture<SabitBagliVt>
    {
        [Fact]
        public void SbtYonSemaPersonelSV_sicili_birime_yazar_listeler_ikinci_kez_almaz()
        {
            // A unit and a person are made first to be linked below. Each save takes its own
            // Istek(), because a request already processed is refused (see
            // Servis_ayni_istegi_ikinci_kez_islemez).
            SbtYonSemaType birim = new SbtYonSemaType { ServisKontrol = Istek() };
            birim.YonSemaCL.Kodu = (int)Kod(1000, 9999);
            birim.YonSemaCL.SetDegisenler(birim.YonSemaCL.Adi = "MUHASEBE");
            long birimId = new SbtYonSemaSV().Kayit(birim).YonSemaCL.Id;
            BvkSicilType sicil = new BvkSicilType { ServisKontrol = Istek() };
            sicil.Sicil.Kodu = 800000000000L + Kod(1, 99999999);
            sicil.Sicil.SetDegisenler(sicil.Sicil.MukelefTipi = 1);
            sicil.Sicil.SetDegisenler(sicil.Sicil.Adi = "AYSE");
            sicil.Sicil.SetDegisenler(sicil.Sicil.Soyadi = "KAYA");
            long sicilId = new BvkSicilSV().Islem("KAYIT", sicil).Sicil.Id;

            SbtYonSemaPersonelSV sv = new SbtYonSemaPersonelSV();
            // Builds a new request for the same unit, person and title on each call, so the two
            // saves below differ only in whether the pair already exists.
            Func<SbtYonSemaPersonelType> yaz = () =>
            {
                SbtYonSemaPersonelType t = new SbtYonSemaPersonelType { ServisKontrol = Istek() };
                t.YonSemaPersonelCL.SbtYonSemaId = birimId;
                t.YonSemaPersonelCL.BvkSicilId = sicilId;
                t.YonSemaPersonelCL.SetDegisenler(t.YonSemaPersonelCL.Unvani = "SEF");
                return t;
            };
            SbtYonSemaPersonelCL kayit = sv.Kayit(yaz()).YonSemaPersonelCL;
            // The first person placed in a new unit gets order number 1.
            Assert.Equal(1, kayit.Sira);
            SbtYonSemaPersonelType liste = new SbtYonSemaPersonelType { ServisKontrol = Istek() };
            liste.YonSemaPersonelCL.SbtYonSemaId = birimId;
            // Listing by unit must return exactly this one row, with first and last name joined by
            // one space in ADSOYAD.
            DataRow satir = Assert.Single(sv.ListeTable(liste).Data.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("AYSE KAYA", satir["ADSOYAD"]);

            // A second save of the same active person in the same unit is refused. IslemSonuc true
            // here marks the refusal and carries the message; it does not mean success.
            SbtYonSemaPersonelType ikinci = sv.Kayit(yaz());
            Assert.True(ikinci.IslemSonuc);
            Assert.Equal("SİCİL Bu Birimde kayıtlı ve aktif olarak görevde", ikinci.IslemSonucAciklama);

            SbtYonSemaPersonelType iptal = new SbtYonSemaPersonelType { ServisKontrol = Istek() };
            iptal.YonSemaPersonelCL.Id = kayit.Id;
            // Cancelling by id alone succeeds, shown by IslemSonuc false, and after that the unit
            // lists no one.
            Assert.False(sv.Iptal(iptal).IslemSonuc);
            // The list request was used above, so it needs a new one before being sent again.
            liste.ServisKontrol = Istek();
            Assert.Empty(sv.ListeTable(liste).Data.Tables[0].Rows);
        }

        [Fact]
        public void SbtSokakFiyatKopyalamaSV_ve_SbtArsaAraziFiyatArtisSV_kurum_koyunun_sokaklarini_verir()
        {
            // The helper writes a village with one neighbourhood and one street. Parameter row 1
            // is then pointed at that village, and the services below read their neighbourhoods
            // and streets from it.
            NumaratajWSTests.Adres a = NumaratajWSTests.AdresYaz();
            NumGenelParametreSV parametre = new NumGenelParametreSV();
            NumGenelParametreType yaz = new NumGenelParametreType { ServisKontrol = Istek() };
            // Row 1 is read whole first, so the save writes the existing row back with only
            // NumKoyId marked as changed.
            yaz.genelParametre = parametre.Islem("OKUID", new NumGenelParametreType { ServisKontrol = Istek(), genelParametre = new NumGenelParametreCL { Id = 1 } }).genelParametre;
            yaz.genelParametre.SetDegisenler(yaz.genelParametre.NumKoyId = a.Koy.Id);
            parametre.Islem("KAYIT", yaz);

            SbtSokakFiyatKopyalamaSV sv = new SbtSokakFiyatKopyalamaSV();
            DataTable mahalleler = sv.SabitYukleme(new SokakFiyatKopyaType { ServisKontrol = Istek() }).Data.Tables["MAHALLEBILGILERI"];
            // The village is new, so its single neighbourhood must be the only row, and the same
            // holds for the single street below.
            Assert.Equal(a.Mahalle.Id, Convert.ToInt64(Assert.Single(mahalleler.Rows.Cast<DataRow>())["ID"]));
            DataTable sokaklar = sv.CsbmDoldur(new SokakFiyatKopyaType { ServisKontrol = Istek(), Id = a.Mahalle.Id }).Data.Tables["CSBMBILGILERI"];
            Assert.Equal(a.Csbm.Id, Convert.ToInt64(Assert.Single(sokaklar.Rows.Cast<DataRow>())["ID"]));

            // A year from 3000 to 8999 keeps this price apart from real years and from other runs.
            int yil = (int)Kod(3000, 9000);
            SbtMahalleCsbmFiyatlariType fiyat = new SbtMahalleCsbmFiyatlariType { ServisKontrol = Istek() };
            fiyat.Tablo.Add(new SbtMahalleCsbmFiyatlariTablo { Yili = yil, CsbmId = a.Csbm.Id, Fiyati = 320m });
            SbtArsaAraziFiyatArtisSV artis = new SbtArsaAraziFiyatArtisSV();
            artis.MahalleKayit(fiyat);
            // Reading by year returns the one street price with the neighbourhood name joined in
            // as NUMMAHALLE.
            DataRow satir = Assert.Single(artis.MahalleOku(new SbtArsaAraziFiyatArtisType { ServisKontrol = Istek(), AramaYili = yil }).Data.Tables["CSBMFIYATLARI"].Rows.Cast<DataRow>());
            Assert.Equal(320m, Convert.ToDecimal(satir["FIYATI"]));
            Assert.Equal(a.Mahalle.Adi, satir["NUMMAHALLE"]);
        }
    }
}
