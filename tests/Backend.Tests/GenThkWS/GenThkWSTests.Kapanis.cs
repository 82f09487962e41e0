/*
 * Tests closing a declaration. KapanisIstegi turns a declaration written by BeyanYaz into a
 * closing request with a header date and reason, and the save must cancel the accrual lines added
 * to its detail list. The first test follows the cancelled amount into V_BVKTAHAKKUKDETAY and the
 * closing date into the declaration list. The second breaks one required field per request and
 * checks each message.
 */
using System;
using System.Data;
using System.Linq;
using BireyKurum.Lib.CLib;
using GenThk.Lib.CInterface;
using GenThk.WS.GenThkServis;
using SabitTanitimlar.Lib.CLib;
using Xunit;

namespace Backend.Tests.GenThkWS
{
    public partial class GenThkWSTests
    {
        static GenThskBeyanKapanisType KapanisIstegi(GenThkBeyanTahakkukType beyan, DateTime tarih)
        {
            // The declaration id and taxpayer id are carried both on the request and on the
            // closing header. The tests clear the request-level ones to reach the section,
            // declaration and taxpayer checks.
            GenThskBeyanKapanisType t = new GenThskBeyanKapanisType { ServisKontrol = Istek(), BolumTipi = new GelirBolumleri().BolumTipi_GenThk, BeyanTipi = beyan.Beyan.BeyanTipi, BeyanSekli = 2, BeyanId = beyan.Beyan.Id, SicilId = beyan.Beyan.SicilId };
            t.BeyanKapanisBaslik.BeyanId = beyan.Beyan.Id;
            t.BeyanKapanisBaslik.SetDegisenler(t.BeyanKapanisBaslik.SicilId = beyan.Beyan.SicilId);
            t.BeyanKapanisBaslik.SetDegisenler(t.BeyanKapanisBaslik.KapanisTarihi = tarih);
            t.BeyanKapanisBaslik.SetDegisenler(t.BeyanKapanisBaslik.KapanisNedeni = "FAALIYET BITTI");
            return t;
        }

        // Closing a declaration writes its closing header and cancels the accrual lines it lists:
        // the line then shows its cancelled total and the declaration its closing date.
        [Fact]
        public void GenThkBeyanKapanisSV_beyani_kapatir_ve_tahakkukunu_iptal_eder()
        {
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 2, 1);
            BvkSicilCL sicil = SicilYaz();
            GenThkBeyanTahakkukType beyan = BeyanYaz(sicil, 45m, tarih);
            // The declaration's accrual line is looked up in the view by declaration id;
            // ExecuteScalar gives the first column of the first row.
            long detayId = Convert.ToInt64(BelmeRo.WS.Vt.VtIslem.ExecuteScalar("SELECT BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY WHERE BVKBEYANID = " + beyan.Beyan.Id));

            // The declaration is closed two months after its date.
            GenThskBeyanKapanisType t = KapanisIstegi(beyan, tarih.AddMonths(2));
            // The line is closed for its full 45, the amount the declaration was written with.
            t.BeyanKapanisDetayList.Add(new BvkBeyanKapanisDetayCL { TahakkukDetayId = detayId, BorcTutar = 45m, BorcToplam = 45m, Aciklama = "KAPANIS" });
            GenThskBeyanKapanisType kayit = new GenThkBeyanKapanisSV().Kayit(t);
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            Assert.True(kayit.BeyanKapanisBaslik.Id > 0);

            // After the closing, the view's IPTALTOPLAM for that line must be 45, the whole debt
            // cancelled.
            Assert.Equal(45m, Convert.ToDecimal(BelmeRo.WS.Vt.VtIslem.ExecuteScalar("SELECT IPTALTOPLAM FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID = " + detayId)));
            // The list is filtered by taxpayer code only, with the name and description left
            // empty. This new taxpayer has one declaration, so exactly one row comes back.
            DataRow satir = Assert.Single(new GenThkListeBeyanTahakkukSV().CesitliGelirListe(new ListeBeyanTahakkukType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu, SicilAd = "", SicilSoyad = "", Aciklama = "" }).Data.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(tarih.AddMonths(2), Convert.ToDateTime(satir["BEYANKAPANISTARIHI"]));
        }

        // A closing needs a section, a known declaration and taxpayer, and a closing date.
        [Fact]
        public void GenThkBeyanKapanisSV_eksik_kapanisi_kaydetmez()
        {
            GenThkBeyanTahakkukType beyan = BeyanYaz(SicilYaz(), 5m, new DateTime(2018, 2, 1));
            GenThkBeyanKapanisSV sv = new GenThkBeyanKapanisSV();
            GenThskBeyanKapanisType t = KapanisIstegi(beyan, new DateTime(2018, 3, 1));
            t.BolumTipi = 0;
            Assert.Equal("Bölüm tipi tanımlı değil(BvkBeyanKapanis.Svc_Kayit)", sv.Kayit(t).IslemSonucAciklama);
            t = KapanisIstegi(beyan, new DateTime(2018, 3, 1));
            t.BeyanId = 0;
            Assert.Equal("Beyan tanımlı değil(BvkBeyanKapanis.Svc_Kayit)", sv.Kayit(t).IslemSonucAciklama);
            t = KapanisIstegi(beyan, new DateTime(2018, 3, 1));
            t.SicilId = 0;
            Assert.Equal("Sicil tanımlı değil(BvkBeyanKapanis.Svc_Kayit)", sv.Kayit(t).IslemSonucAciklama);
            t = KapanisIstegi(beyan, new DateTime(2018, 3, 1));
            t.BeyanKapanisBaslik.KapanisTarihi = null;
            Assert.Equal("Kapanış tarihi boş geçilemez(BvkBeyanKapanis.Svc_Kayit)", sv.Kayit(t).IslemSonucAciklama);
            t = KapanisIstegi(beyan, new DateTime(2018, 3, 1));
            t.BeyanKapanisBaslik.KapanisNedeni = "";
            // The empty reason is refused by the header save
            // BvkBeyanKapanisCI_BeyanKapanisBaslikKayit rather than by Svc_Kayit, as the message
            // suffix shows.
            Assert.Equal("kapanış nedeni metni tanımlı değil(BvkBeyanKapanisCI_BeyanKapanisBaslikKayit)", sv.Kayit(t).IslemSonucAciklama);
        }
    }
}
