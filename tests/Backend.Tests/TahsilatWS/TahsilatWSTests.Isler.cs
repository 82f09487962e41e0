/*
 * Integration tests that drive the collection web services end to end: desks, settings, guarantee
 * works and guarantees, desk permissions, receipts and their cancels, prints, transfers to a cash
 * box, refunds and the desk and cash-box reports. Static helpers build the records each test needs
 * by calling the same services in a fixed order. A desk comes first, then a register person, then
 * any accrual line, then receipts that point to all three. Every request carries a fresh Istek()
 * control, and random codes from Kod() and Rnd keep each test's records apart from the others in
 * the shared store. The asserts then check the totals by tracing the written amounts through each
 * service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.EMobil.Type;
using Tahsilat.Lib.CLib;
using Tahsilat.WS.CIslem;
using Tahsilat.WS.TahsilatServis;
using Xunit;

namespace Backend.Tests.TahsilatWS
{
    public partial class TahsilatWSTests
    {
        // A desk saved through TahsilatVezneSV's KAYIT, with its password when one is given.
        static TahsilatVezneCL VezneYaz(string sifre = null)
        {
            // Each assignment yields its value, so the field is set and the same value is passed
            // to SetDegisenler in one expression; the name is built from the code just drawn, so
            // each desk's name is unique as well.
            TahsilatVezneType t = new TahsilatVezneType { ServisKontrol = Istek() };
            t.Vezne.SetDegisenler(t.Vezne.Kodu = Kod());
            t.Vezne.SetDegisenler(t.Vezne.Adi = "VEZNE " + t.Vezne.Kodu);
            // The series is A; every receipt helper and request below reads and writes series A,
            // so a desk made here is the one they can find.
            t.Vezne.SetDegisenler(t.Vezne.MakbuzSeri = "A");
            t.Vezne.SetDegisenler(t.Vezne.Odemeonceliksekli = 1);
            // The change flag is raised only when a password is passed; with the default null the
            // desk is saved without one.
            t.Vezne.SifreDegistir = sifre != null;
            t.Vezne.Sifre = sifre;
            // The saved desk is returned with its Id and Kodu filled in, which later requests use
            // to find it.
            return new TahsilatVezneSV().Islem("KAYIT", t).Vezne;
        }

        // The general settings (kind 1, order 0) and a declaration type's receipt style (kind 2),
        // saved through TahsilatGenelParametreSV's KAYIT.
        static void ParametreYaz(int basimSekli = 2)
        {
            TahsilatGenelParametreType yaz = new TahsilatGenelParametreType { ServisKontrol = Istek() };
            // The order 0 record is the one LISTE reads back as GenelParametre; series T and 12
            // lines are the values the list test checks.
            yaz.GenelParametreListe.Add(new TahsilatGenelParametreCL { KayitTipi = 1, Sira = 0, MakbuzSeri = "T", MakbuzSatirSayisi = 12, MakbuzKesilirmi = 1 });
            // Order 51 is the same number TahakkukYaz sets as BeyanTipi; basimSekli lands in
            // MakbuzSatiriTutarYazmaSekli, and its default of 2 is what the list test expects.
            yaz.GenelParametreListe.Add(new TahsilatGenelParametreCL { KayitTipi = 2, Sira = 51, MakbuzSatiriTutarYazmaSekli = basimSekli });
            // The save's answer is not read; the tests only see its effect through a later LISTE
            // or print.
            new TahsilatGenelParametreSV().Islem("KAYIT", yaz);
        }

        // The saved settings replace the old ones; LISTE reads the general record (kind 1, order 0)
        // beside the whole list and the budget codes; a command it does not know gets nothing.
        [Fact]
        public void TahsilatGenelParametreSV_kayit_ayarlari_yeniler_liste_genel_kaydi_okur()
        {
            TahsilatGenelParametreSV sv = new TahsilatGenelParametreSV();
            // The settings are written before the read, so LISTE sees exactly these two records
            // whatever earlier tests saved.
            ParametreYaz();

            TahsilatGenelParametreType oku = sv.Islem("LISTE", new TahsilatGenelParametreType { ServisKontrol = Istek() });
            Assert.Equal("T", oku.GenelParametre.MakbuzSeri);
            Assert.Equal(12, oku.GenelParametre.MakbuzSatirSayisi);
            // Only the orders 0 and 51 come back, in that order, which shows that the save
            // replaced the records that were there before it.
            Assert.Equal(new long[] { 0, 51 }, oku.GenelParametreListe.Select(p => p.Sira).ToArray());
            Assert.Equal(2, oku.GenelParametreListe[1].MakbuzSatiriTutarYazmaSekli);
            // The DataSet holds exactly one table; any extra table would fail this check.
            Assert.Single(oku.Data.Tables.Cast<DataTable>());
            // SIL is not one of the commands this service handles, and the call returns null
            // rather than an answer object.
            Assert.Null(sv.Islem("SIL", new TahsilatGenelParametreType { ServisKontrol = Istek() }));
        }

        // A guarantee work sent with a code in use gets the next one; it is read by its code, found
        // by a part of its name, the previous-record command steps back to the first, and a
        // cancelled one is gone.
        [Fact]
        public void TahsilatKasaTeminatIsTanitimiSV_kaydeder_arar_konumlanir_iptal_eder()
        {
            TahsilatKasaTeminatIsTanitimiSV sv = new TahsilatKasaTeminatIsTanitimiSV();
            string ad = "TEMINAT IS " + Kod();
            TahsilatKasaTeminatIsTanitimiCL[] isler = new TahsilatKasaTeminatIsTanitimiCL[2];
            for (int i = 0; i < 2; i++)
            {
                TahsilatKasaTeminatIsTanitimiType t = new TahsilatKasaTeminatIsTanitimiType { ServisKontrol = Istek() };
                // Both works are sent with code 1; the second save still gets the next code, which
                // the check on the codes below proves.
                t.TeminatIs.Kodu = 1;
                t.TeminatIs.SetDegisenler(t.TeminatIs.Adi = ad + " " + i);
                // The saved work is kept, so its Id and Kodu can be used by the reads, the step
                // back and the cancel.
                isler[i] = sv.Kayit(t).TeminatIs;
            }
            Assert.True(isler[0].KayitEdildimi);
            // For example, if the first work got code 7, the second gets 8.
            Assert.Equal(isler[0].Kodu + 1, isler[1].Kodu);

            TahsilatKasaTeminatIsTanitimiType oku = new TahsilatKasaTeminatIsTanitimiType { ServisKontrol = Istek() };
            // The read goes by the second work's code, so the name it returns must end in " 1".
            oku.TeminatIs.Kodu = isler[1].Kodu;
            Assert.Equal(ad + " 1", sv.OkuKey(oku).TeminatIs.Adi);
            // The request object is reused for the step back, so only its control is renewed
            // before it is sent again.
            oku.ServisKontrol = Istek();
            // Stepping back from the second work lands on the first, because the two codes are
            // next to each other.
            Assert.Equal(isler[0].Id, sv.KayitKonumlan("KAYITONCEKI", oku).TeminatIs.Id);

            // The search is by part of the name, with the shared prefix ad; the other fields of
            // the request are left empty.
            DataTable liste = sv.IsTable(new TahsilatKasaTeminatIsTanitimiType { ServisKontrol = Istek(), aramaTuru = 3, aramaAdi = ad }).Data.Tables[0];
            // The two rows come back in the order they were saved, and no other work matches,
            // because Kod() makes the prefix unique to this run.
            Assert.Equal(new[] { ad + " 0", ad + " 1" }, liste.Rows.Cast<DataRow>().Select(r => (string)r["ADI"]).ToArray());

            TahsilatKasaTeminatIsTanitimiType iptal = new TahsilatKasaTeminatIsTanitimiType { ServisKontrol = Istek() };
            // The cancel finds the work by Id alone, and the answer reports IptalEdildimi.
            iptal.TeminatIs.Id = isler[0].Id;
            Assert.True(sv.Iptal(iptal).TeminatIs.IptalEdildimi);
            oku = new TahsilatKasaTeminatIsTanitimiType { ServisKontrol = Istek() };
            oku.TeminatIs.Id = isler[0].Id;
            // After the cancel, a read by the same Id reports that no record exists.
            Assert.False(sv.OkuId(oku).TeminatIs.KayitVarmi);
        }

        // Every desk is listed for a cash box, marked only where the box holds a permission for it;
        // saving the marked list replaces the box's permissions.
        [Fact]
        public void TahsilatKasaVezneYetkiSV_isaretli_vezneleri_kasaya_yazar_okur()
        {
            TahsilatKasaVezneYetkiSV sv = new TahsilatKasaVezneYetkiSV();
            // A new box is used so that it starts with no permissions at all.
            long kasa = KasaYaz(0, "YETKI KASA").Id;
            TahsilatVezneCL vezne = VezneYaz();
            KasaVezneYetkiType oku = sv.KayitOku(new KasaVezneYetkiType { ServisKontrol = Istek(), KasaId = kasa });
            DataTable tablo = oku.Data.Tables["KASAVEZNEKULLANICI"];
            // Single fails if the new desk is missing from the list or appears twice; ID is
            // converted because the column type is not fixed here.
            DataRow satir = tablo.Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["ID"]) == vezne.Id);
            // A fresh box holds no permission, so the new desk comes back unmarked with ONAY 0.
            Assert.Equal(0, Convert.ToInt32(satir["ONAY"]));

            // The row is changed in place, so the table now has this desk marked and every other
            // row as it was read.
            satir["ONAY"] = 1;
            KasaVezneYetkiType yaz = new KasaVezneYetkiType { ServisKontrol = Istek(), KasaId = kasa };
            // tablo already belongs to oku.Data, and a DataTable can sit in only one DataSet, so a
            // copy is added instead; adding the table itself would throw.
            yaz.Data.Tables.Add(tablo.Copy());
            sv.KayitYaz(yaz);

            DataTable okunan = sv.KayitOku(new KasaVezneYetkiType { ServisKontrol = Istek(), KasaId = kasa }).Data.Tables["KASAVEZNEKULLANICI"];
            // Exactly this desk comes back marked, so the save wrote the marks as sent and nothing
            // more.
            Assert.Equal(new[] { vezne.Id }, okunan.Rows.Cast<DataRow>().Where(r => Convert.ToInt32(r["ONAY"]) == 1).Select(r => Convert.ToInt64(r["ID"])).ToArray());
        }

        // A desk's password, stored through FNSIFRELE, passes the check only when it is typed right.
        [Fact]
        public void TahsilatVezneKontrolSV_dogru_sifreyi_kabul_yanlisi_reddeder()
        {
            // The password is given while the desk is saved, so the stored form exists before any
            // check is made.
            TahsilatVezneCL vezne = VezneYaz("S3cret");
            TahsilatVezneKontrolSV sv = new TahsilatVezneKontrolSV();
            Assert.True(sv.Kontrol(new TahsilatVezneKontrolType { ServisKontrol = Istek(), VezneId = vezne.Id, VezneKontrol = "S3cret" }).IslemSonuc);
            // Only the case of the first letter differs, and the check fails, so the comparison is
            // case-sensitive.
            Assert.False(sv.Kontrol(new TahsilatVezneKontrolType { ServisKontrol = Istek(), VezneId = vezne.Id, VezneKontrol = "s3cret" }).IslemSonuc);
        }
    
        // A person of the register, saved through 006's BvkSicilSV.
        static BireyKurum.Lib.CLib.BvkSicilCL SicilYaz()
        {
            // The code comes from Kod(), and the surname is built from it, so every person is
            // unique and the name is predictable for the report check.
            BireyKurum.Lib.CInterface.BvkSicilType yaz = new BireyKurum.Lib.CInterface.BvkSicilType { ServisKontrol = Istek() };
            yaz.Sicil.Kodu = Kod();
            yaz.Sicil.SetDegisenler(yaz.Sicil.MukelefTipi = 1);
            yaz.Sicil.SetDegisenler(yaz.Sicil.Adi = "MUKELLEF");
            yaz.Sicil.SetDegisenler(yaz.Sicil.Soyadi = "S" + yaz.Sicil.Kodu);
            // The saved person is returned with its Id and Kodu, which the receipts and accrual
            // lines link to.
            return new BireyKurum.WS.BireyKurumServis.BvkSicilSV().Islem("KAYIT", yaz).Sicil;
        }

        // A receipt of the desk with one line, written through the collection's own header and line
        // saves, numbered next in the desk's series; returns the header id.
        static long MakbuzYaz(TahsilatVezneCL vezne, BireyKurum.Lib.CLib.BvkSicilCL sicil, DateTime tarih, int odemeSekli, decimal toplam, decimal gecikme, long tahakkukDetayId = 0)
        {
            // The header is saved first, because the line needs the header's id in MakbuzBaslikId.
            TahsilatIslemiCI ci = new TahsilatIslemiCI();
            // The receipt number is taken by the VEZNEMAKBUZBASLIKSON rule in series A, so a new
            // desk's receipts come out as 1, 2, 3 in the order they are written, which is what
            // MakbuzIstek numbers rely on.
            TahsilatKayitMakbuzBaslik b = new TahsilatKayitMakbuzBaslik
            {
                TahsilatYili = tarih.Year, VezneId = vezne.Id, VezneAdi = vezne.Adi, MakbuzKesilirmi = "H", MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON",
                KesilecekSeri = "A", MakbuzTarihi = tarih, OdemeTarihi = tarih, OdemeSekli = odemeSekli, OdemeTipi = 1, SicilId = sicil.Id, Sicil = sicil
            };
            long id = ci.TahsilatMakbuzBaslikKayit(b, Istek()).MakbuzBaslikId;
            // The line's SonucToplam is the amount plus the late charge; for example, 120 and 4.5
            // give the 124.5 the receipt test reads back.
            ci.TahsilatMakbuzDetayKayit(new TahsilatKayitMakbuzDetay
            {
                MakbuzBaslikId = id, SatirNo = 1, TahakkukDetayId = tahakkukDetayId, Tutar = toplam, Toplam = toplam, Gecikme = gecikme, HesaplananGecikme = gecikme, SonucToplam = toplam + gecikme,
                VadeTarihi = tarih, Aciklama = "SATIR", TutarSekli = 1, BolumTipi = 3, EmlakBorcSekli = 1, SicilId = sicil.Id, SicilKodu = sicil.Kodu
            }, Istek());
            // Only the header id is returned; tests find receipts again by desk code, year, series
            // and number.
            return id;
        }

        // An accrual line of the person, through 031's saves of a region and a tax item and 006's
        // BvkSicilTahakkukSV; returns the accrual line's id.
        static long TahakkukYaz(BireyKurum.Lib.CLib.BvkSicilCL sicil, decimal tutar, int vergiTuru = 0)
        {
            SabitTanitimlar.Lib.CInterface.SbtBolgeType bolge = new SabitTanitimlar.Lib.CInterface.SbtBolgeType { ServisKontrol = Istek() };
            // Rnd.Next's upper bound is exclusive, so codes run from 10000 to 99998.
            bolge.Bolge.Kodu = Rnd.Next(10000, 99999);
            bolge.Bolge.SetDegisenler(bolge.Bolge.Adi = "BOLGE " + bolge.Bolge.Kodu);
            SabitTanitimlar.Lib.CInterface.SbtVergiGrubuType grup = new SabitTanitimlar.Lib.CInterface.SbtVergiGrubuType { ServisKontrol = Istek() };
            grup.vergiGrubu.Kodu = Rnd.Next(10000, 99999);
            SabitTanitimlar.Lib.CInterface.SbtButceKoduType butce = new SabitTanitimlar.Lib.CInterface.SbtButceKoduType { ServisKontrol = Istek() };
            // The budget code is a string: the digit 7 followed by five random digits.
            butce.ButceKodu.SetDegisenler(butce.ButceKodu.Kodu = "7" + Rnd.Next(10000, 99999));
            SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType vergi = new SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType { ServisKontrol = Istek() };
            vergi.VergiKalemi.Kodu = Rnd.Next(100000, 999999);
            // The group and the budget code are saved first, because the tax item takes their ids.
            vergi.VergiKalemi.VergiGrubuId = new SabitTanitimlar.WS.SabitTanitimlarServis.TntVergiGrubuSV().Islem("KAYIT", grup).vergiGrubu.Id;
            vergi.VergiKalemi.ButceKoduId = new SabitTanitimlar.WS.SabitTanitimlarServis.TntButceKoduSV().Islem("KAYIT", butce).ButceKodu.Id;
            vergi.VergiKalemi.SetDegisenler(vergi.VergiKalemi.Adi = "VERGI " + vergi.VergiKalemi.Kodu);
            // The kind is set only when one is asked for, so the default of 0 leaves the tax
            // item's kind as the service saves it.
            if (vergiTuru > 0)
                vergi.VergiKalemi.SetDegisenler(vergi.VergiKalemi.VergiTuru = vergiTuru);
            // The tax item's id is kept for the accrual line and for the lookup that ends this
            // helper.
            long vergiId = new SabitTanitimlar.WS.SabitTanitimlarServis.TntVergiKalemiSV().Islem("KAYIT", vergi).VergiKalemi.Id;

            // TahakkukDetayKayitEdilsinmi is true, so the lines in TahakkukDetayList are saved
            // with the declaration.
            BireyKurum.Lib.CInterface.BvkSicilTahakkukType yaz = new BireyKurum.Lib.CInterface.BvkSicilTahakkukType { ServisKontrol = Istek(), ModulKodu = 6, TahakkukDetayKayitEdilsinmi = true, TahakkukTarihi = DateTime.Today };
            // The region is saved inside this expression, so its id is ready for the declaration.
            yaz.Beyan.SetDegisenler(yaz.Beyan.BolgeId = new SabitTanitimlar.WS.SabitTanitimlarServis.TntBolgeSV().Islem("KAYIT", bolge).Bolge.Id);
            yaz.Beyan.SetDegisenler(yaz.Beyan.SicilId = sicil.Id);
            // The declaration type 51 matches the order 51 record that ParametreYaz writes.
            yaz.Beyan.SetDegisenler(yaz.Beyan.BeyanTipi = 51);
            yaz.Beyan.SetDegisenler(yaz.Beyan.BeyanSekli = 2);
            yaz.Beyan.SetDegisenler(yaz.Beyan.BeyanTarihi = DateTime.Today);
            yaz.Beyan.SetDegisenler(yaz.Beyan.KabulTarihi = DateTime.Today);
            BireyKurum.Lib.CLib.BvkTahakkukDetayCL d = new BireyKurum.Lib.CLib.BvkTahakkukDetayCL();
            d.SetDegisenler(d.VergiKalemiId = vergiId);
            // The due date is 40 days before today, so the line is already past due on any day the
            // tests run.
            d.SetDegisenler(d.VadeTarihi = DateTime.Today.AddDays(-40));
            d.SetDegisenler(d.Yili = DateTime.Today.Year);
            d.SetDegisenler(d.TaksitNo = 1);
            // The amount and the total are the same value, so the line is worth tutar exactly.
            d.SetDegisenler(d.Tutar = tutar);
            d.SetDegisenler(d.Toplam = tutar);
            yaz.TahakkukDetayList = new List<BireyKurum.Lib.CLib.BvkTahakkukDetayCL> { d };
            BireyKurum.WS.BireyKurumServis.BvkSicilTahakkukSV sv = new BireyKurum.WS.BireyKurumServis.BvkSicilTahakkukSV();
            // The save returns the declaration's id, not the line's id.
            long beyanId = sv.Kayit(yaz).Beyan.Id;
            // The line's id is looked up by the declaration just saved and its tax item; that id
            // is what MakbuzYaz stores as TahakkukDetayId.
            return sv.TahakkukDetayIdGetir(new BireyKurum.Lib.CInterface.BvkSicilTahakkukType { ServisKontrol = Istek(), SonBeyanId = beyanId, VergiKalemiId = vergiId }).BvkTahakkukDetayId;
        }

        /// <summary>
        /// A receipt request for the desk's code, series A and this year, by number; tests for a
        /// day in the past replace the year, because a day counted back from early January falls in
        /// the year before.
        /// </summary>
        static TahsilatMakbuzIslemiType MakbuzIstek(TahsilatVezneCL vezne, long no, string iptalAciklama = "")
        {
            TahsilatMakbuzIslemiType t = new TahsilatMakbuzIslemiType { ServisKontrol = Istek(), VezneMakbuzYili = DateTime.Today.Year, VezneMakbuzSeri = "A", VezneMakbuzNosu = no };
            t.Vezne.Kodu = vezne.Kodu;
            // An empty reason is the default, which is enough for the read and the take-back.
            t.MakbuzBaslik.IptalAciklama = iptalAciklama;
            return t;
        }

        // A receipt is read by desk code, year, series and number with its lines; it is cancelled
        // only with a reason, and the cancel is taken back.
        [Fact]
        public void TahsilatMakbuzIslemiSV_makbuzu_okur_gerekceyle_iptal_eder_geri_alir()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            long id = MakbuzYaz(vezne, sicil, DateTime.Today, 1, 120m, 4.5m);
            TahsilatMakbuzIslemiSV sv = new TahsilatMakbuzIslemiSV();

            // The desk is new, so its first receipt is number 1.
            TahsilatMakbuzIslemiType oku = sv.MakbuzOku(MakbuzIstek(vezne, 1));
            // Success is reported by a false IslemSonuc; the service's description is given as the
            // assertion's message, so a failing run shows the service's own text.
            Assert.False(oku.IslemSonuc, oku.IslemSonucAciklama);
            Assert.Equal(id, oku.MakbuzBaslik.Id);
            Assert.Equal(sicil.Kodu, oku.Sicil.Kodu);
            // The receipt has exactly one line, the one MakbuzYaz wrote.
            DataRow satir = Assert.Single(oku.Data.Tables["MAKBUZDETAY"].Rows.Cast<DataRow>());
            // 120 plus the 4.5 late charge gives 124.5.
            Assert.Equal(124.5m, (decimal)satir["SONUCTOPLAM"]);

            // Number 2 was never written for this desk, so the read is refused with this text.
            Assert.Equal("Vezne'de bu makbuz bilgileri tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)", sv.MakbuzOku(MakbuzIstek(vezne, 2)).IslemSonucAciklama);
            // A reason made only of a space counts as no reason, and the cancel is refused.
            Assert.Equal("Makbuz iptal açıklaması tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzIptal)", sv.MakbuzIptal(MakbuzIstek(vezne, 1, " ")).IslemSonucAciklama);

            TahsilatMakbuzIslemiType iptal = sv.MakbuzIptal(MakbuzIstek(vezne, 1, "YANLIS KESILDI"));
            Assert.False(iptal.IslemSonuc, iptal.IslemSonucAciklama);
            // After the cancel IptalDurumu is 1, and the reason is stored as it was sent.
            Assert.Equal(1, iptal.MakbuzBaslik.IptalDurumu);
            Assert.Equal("YANLIS KESILDI", iptal.MakbuzBaslik.IptalAciklama);

            sv.MakbuzIptalGeriAl(MakbuzIstek(vezne, 1));
            // After the take-back a new read shows IptalDurumu 0 again.
            Assert.Equal(0, sv.MakbuzOku(MakbuzIstek(vezne, 1)).MakbuzBaslik.IptalDurumu);
        }

        // The receipts of a number range are read for printing, a cancelled one left out; a range
        // whose start is past its end is refused.
        [Fact]
        public void TahsilatMakbuzBasimiSV_aralikta_iptal_olmayan_makbuzlari_okur()
        {
            // The settings are saved before the receipts, so the print reads the records written
            // here.
            ParametreYaz();
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            for (int i = 1; i <= 3; i++)
                MakbuzYaz(vezne, sicil, DateTime.Today, 1, 10m * i, 0m);
            // The middle receipt is cancelled, so the print of 1 to 3 should give only 1 and 3.
            new TahsilatMakbuzIslemiSV().MakbuzIptal(MakbuzIstek(vezne, 2, "IPTAL"));
            TahsilatMakbuzBasimiSV sv = new TahsilatMakbuzBasimiSV();

            TahsilatMakbuzBasimiType t = new TahsilatMakbuzBasimiType { ServisKontrol = Istek(), MakbuzYili = DateTime.Today.Year, VezneKodu = vezne.Kodu, MakbuzSeri = "A", BslMakbuzNosu = 1, BtsMakbuzNosu = 3 };
            TahsilatMakbuzBasimiType sonuc = sv.MakbuzOku(t);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // The receipts come back in number order, and number 2 is left out.
            Assert.Equal(new long[] { 1, 3 }, sonuc.MakbuzBilgileri.Select(m => m.MakbuzNosu).ToArray());
            // Index 1 is receipt 3, whose single line holds 10 × 3 = 30.
            Assert.Equal(30m, Assert.Single(sonuc.MakbuzBilgileri[1].MakbuzDetayList).SonucToplam);
            Assert.Equal(sicil.Id, sonuc.MakbuzBilgileri[0].Sicil.Id);

            t = new TahsilatMakbuzBasimiType { ServisKontrol = Istek(), MakbuzYili = DateTime.Today.Year, VezneKodu = vezne.Kodu, MakbuzSeri = "A", BslMakbuzNosu = 3, BtsMakbuzNosu = 1 };
            // The start, 3, is past the end, 1, so the read is refused.
            Assert.Equal("Makbuz başlangıcı bitişinden büyük olamaz..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)", sv.MakbuzOku(t).IslemSonucAciklama);
        }

        // The desk's receipts of a day are summed by payment method; a cancelled receipt counts only
        // as cancelled, and the total leaves it out.
        [Fact]
        public void TahsilatRaporVezneIzlemeSV_gunun_makbuzlarini_odeme_sekline_gore_toplar()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            // The day is three days back, so no receipt of today can mix in.
            DateTime gun = DateTime.Today.AddDays(-3);
            MakbuzYaz(vezne, sicil, gun, 1, 100m, 5m);
            MakbuzYaz(vezne, sicil, gun, 6, 40m, 0m);
            // This third receipt, 70, is the one cancelled below.
            MakbuzYaz(vezne, sicil, gun, 1, 70m, 0m);
            TahsilatMakbuzIslemiType iptal = MakbuzIstek(vezne, 3, "IPTAL");
            // The year comes from the day itself, because three days back can fall in the year
            // before.
            iptal.VezneMakbuzYili = gun.Year;
            new TahsilatMakbuzIslemiSV().MakbuzIptal(iptal);

            DataTable tablo = new TahsilatRaporVezneIzlemeSV().VezneIzleme(new VezneIzleType { ServisKontrol = Istek(), BslMakbuzTarihi = gun }).Data.Tables["TAHSILATIZLEMEVEZNEICMAL"];
            // Other desks may have rows for that day too, so the row is picked by this desk's id.
            DataRow satir = Assert.Single(tablo.Rows.Cast<DataRow>().Where(r => Convert.ToInt64(r["VEZNEID"]) == vezne.Id));
            // Receipt 1 counts 100 plus its 5 late charge, so NORMAL is 105; the cancelled 70 is
            // not added to it.
            Assert.Equal(105m, Convert.ToDecimal(satir["NORMAL"]));
            // The 40 of receipt 2, written with method 6, appears in this column.
            Assert.Equal(40m, Convert.ToDecimal(satir["KREDIKARTI"]));
            // The cancelled receipt's 70 is counted only here.
            Assert.Equal(70m, Convert.ToDecimal(satir["IPTAL"]));
            // The total is 105 + 40 = 145; the 70 of the cancelled receipt is left out.
            Assert.Equal(145m, Convert.ToDecimal(satir["TOPLAM"]));
        }

        // The monthly summary of the chosen desks gives one line a month within the dates.
        [Fact]
        public void TahsilatRaporVezneAylikIcmalSV_masalari_aylara_gore_toplar()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            // The dates are January 10 and February 3 of this year; the second receipt falls on
            // January 15.
            DateTime ay1 = new DateTime(DateTime.Today.Year, 1, 10), ay2 = new DateTime(DateTime.Today.Year, 2, 3);
            MakbuzYaz(vezne, sicil, ay1, 1, 10m, 0m);
            MakbuzYaz(vezne, sicil, ay1.AddDays(5), 8, 15m, 0m);
            MakbuzYaz(vezne, sicil, ay2, 1, 20m, 0m);

            DataTable tablo = new TahsilatRaporVezneAylikIcmalSV().VezneAylikIcmal(new VezneAylikIcmalType { ServisKontrol = Istek(), BslMakbuzTarihi = ay1, BtsMakbuzTarihi = ay2, VezneId = vezne.Id.ToString() }).Data.Tables["TAHSILATVEZNEAYLIKICMAL"];
            // Two months hold receipts, so two rows come back, January then February.
            Assert.Equal(new[] { 1, 2 }, tablo.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["AY"])).ToArray());
            // January holds 10 + 15 = 25.
            Assert.Equal(25m, Convert.ToDecimal(tablo.Rows[0]["TOPLAM"]));
            // Only the 15 written with method 8 falls in BANKA.
            Assert.Equal(15m, Convert.ToDecimal(tablo.Rows[0]["BANKA"]));
            // February holds only the 20 of February 3, which is the last day of the range and is
            // still counted.
            Assert.Equal(20m, Convert.ToDecimal(tablo.Rows[1]["TOPLAM"]));
        }

        // The daily summary gives one line a day for each chosen desk.
        [Fact]
        public void TahsilatRaporVezneGunlukIcmalSV_masalari_gunlere_gore_toplar()
        {
            // Two new desks; their codes decide the order of the rows.
            TahsilatVezneCL[] vezneler = { VezneYaz(), VezneYaz() };
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            DateTime gun = DateTime.Today.AddDays(-10);
            // The desk's first day holds 10 plus a late charge of 1, which sums to 11.
            MakbuzYaz(vezneler[0], sicil, gun, 1, 10m, 1m);
            MakbuzYaz(vezneler[0], sicil, gun.AddDays(1), 1, 20m, 0m);
            MakbuzYaz(vezneler[1], sicil, gun, 2, 30m, 0m);

            // The desks are chosen by a string of ids separated by a comma and a space.
            DataTable tablo = new TahsilatRaporVezneGunlukIcmalSV().VezneGunlukIcmal(new VezneGunlukIcmalType { ServisKontrol = Istek(), BslMakbuzTarihi = gun, BtsMakbuzTarihi = gun.AddDays(1), VezneId = vezneler[0].Id + ", " + vezneler[1].Id }).Data.Tables["TAHSILATGUNLUKVEZNEICMAL"];
            // Lines come in desk code order, then by day.
            decimal[] beklenen = vezneler[0].Kodu < vezneler[1].Kodu ? new[] { 11m, 20m, 30m } : new[] { 30m, 11m, 20m };
            // For example, if the first desk has the lower code, the rows are 11 and 20 for its
            // two days, then 30 for the other desk.
            Assert.Equal(beklenen, tablo.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["TOPLAM"])).ToArray());
            // Only the second desk's 30, written with method 2, lands in POSTACEKI across all
            // rows.
            Assert.Equal(30m, tablo.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["POSTACEKI"])));
        }

        // The summary of the dates gives one line for each desk, and a second table from the first
        // day of the start's year.
        [Fact]
        public void TahsilatRaporVezneIcmalSV_donem_ve_yil_basindan_toplar()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            // The period starts on March 1 of this year; the January 5 receipt lies before it but
            // inside the year.
            DateTime bas = new DateTime(DateTime.Today.Year, 3, 1);
            MakbuzYaz(vezne, sicil, new DateTime(DateTime.Today.Year, 1, 5), 1, 50m, 0m);
            MakbuzYaz(vezne, sicil, bas.AddDays(2), 1, 30m, 0m);

            VezneIcmalType sonuc = new TahsilatRaporVezneIcmalSV().VezneIcmal(new VezneIcmalType { ServisKontrol = Istek(), BslMakbuzTarihi = bas, BtsMakbuzTarihi = bas.AddDays(10), VezneId = vezne.Id.ToString() });
            // The period table holds only the 30 of March 3.
            Assert.Equal(30m, Convert.ToDecimal(Assert.Single(sonuc.Data.Tables["TAHSILATVEZNEICMAL"].Rows.Cast<DataRow>())["TOPLAM"]));
            // The year table counts from January 1, so it adds the 50 of January 5: 50 + 30 = 80.
            Assert.Equal(80m, Convert.ToDecimal(Assert.Single(sonuc.Data.Tables["TAHSILATVEZNEYILIICMAL"].Rows.Cast<DataRow>())["TOPLAM"]));
        }
    
        // Without a start date the summary takes every receipt up to the end date.
        [Fact]
        public void TahsilatRaporVezneIcmalSV_baslangic_tarihsiz_bitise_kadar_toplar()
        {
            TahsilatVezneCL vezne = VezneYaz();
            MakbuzYaz(vezne, SicilYaz(), DateTime.Today.AddDays(-3), 1, 30m, 0m);
            // BslMakbuzTarihi is never set, and the receipt three days back is still counted.
            VezneIcmalType sonuc = new TahsilatRaporVezneIcmalSV().VezneIcmal(new VezneIcmalType { ServisKontrol = Istek(), BtsMakbuzTarihi = DateTime.Today, VezneId = vezne.Id.ToString() });
            Assert.Equal(30m, Convert.ToDecimal(Assert.Single(sonuc.Data.Tables["TAHSILATVEZNEICMAL"].Rows.Cast<DataRow>())["TOPLAM"]));
        }
    
        // The desk's receipt lines of the dates are offered for a transfer to a cash box; the
        // transferred lines are read back under the box's transfer and offered no more. A transfer
        // without lines is refused.
        [Fact]
        public void TahsilatKasaVezneMakbuzTransferSV_vezne_makbuzlarini_kasaya_aktarir()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            long kasa = KasaYaz(0, "TRANSFER KASA").Id;
            // Each line points to its own accrual line; the first has a 2 late charge.
            MakbuzYaz(vezne, sicil, DateTime.Today, 1, 60m, 2m, TahakkukYaz(sicil, 60m));
            MakbuzYaz(vezne, sicil, DateTime.Today, 6, 25m, 0m, TahakkukYaz(sicil, 25m));
            TahsilatKasaVezneMakbuzTransferSV sv = new TahsilatKasaVezneMakbuzTransferSV();
            // A factory, so every call gets a new request with its own Istek() and the same box,
            // desk, year, number and dates.
            Func<TahsilatKasaVezneMakbuzTransferType> istek = () =>
            {
                TahsilatKasaVezneMakbuzTransferType t = new TahsilatKasaVezneMakbuzTransferType { ServisKontrol = Istek() };
                t.KasaVezneMakbuzBaslik.KasaId = kasa;
                t.KasaVezneMakbuzBaslik.VezneId = vezne.Id;
                t.KasaVezneMakbuzBaslik.SetDegisenler(t.KasaVezneMakbuzBaslik.Yili = DateTime.Today.Year);
                t.KasaVezneMakbuzBaslik.SetDegisenler(t.KasaVezneMakbuzBaslik.IslemNo = 1);
                t.KasaVezneMakbuzBaslik.SetDegisenler(t.KasaVezneMakbuzBaslik.IslemTarihi = DateTime.Today);
                t.KasaVezneMakbuzBaslik.SetDegisenler(t.KasaVezneMakbuzBaslik.BslMakbuzTarihi = DateTime.Today);
                t.KasaVezneMakbuzBaslik.SetDegisenler(t.KasaVezneMakbuzBaslik.BtsMakbuzTarihi = DateTime.Today);
                return t;
            };

            // The lines offered for today's transfer.
            DataTable acik = sv.VezneMakbuzTableKayitlar(istek()).Data.Tables["VEZNEMAKBUZDETAY"];
            // 60 + 2 = 62 and 25, in the order the receipts were written.
            Assert.Equal(new[] { 62m, 25m }, acik.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["SONUCTOPLAM"])).ToArray());

            // Here IslemSonuc is a text: with no line ids the save is refused with this text.
            Assert.Equal("Vezne makbuzları yok", sv.KasaVezneMakbuzKayit(istek()).IslemSonuc);
            TahsilatKasaVezneMakbuzTransferType kayit = istek();
            // The ids of the offered lines are sent, so every offered line is transferred.
            kayit.MakbuzDetayId.AddRange(acik.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["BVKTAHSILATMAKBUZDETAYID"])));
            TahsilatKasaVezneMakbuzTransferType sonuc = sv.KasaVezneMakbuzKayit(kayit);
            // An empty IslemSonuc text means the save went through.
            Assert.Equal("", sonuc.IslemSonuc);

            // The transfer is read back by box, year and the number the save returned.
            TahsilatKasaVezneMakbuzTransferType oku = sv.KasaVezneMakbuzOku(new TahsilatKasaVezneMakbuzTransferType { ServisKontrol = Istek(), KasaId = kasa, Yili = DateTime.Today.Year, IslemNo = sonuc.KasaVezneMakbuzBaslik.IslemNo });
            Assert.Equal(sonuc.KasaVezneMakbuzBaslik.Id, oku.KasaVezneMakbuzBaslik.Id);
            // The box is new, so its last transfer number is 1.
            Assert.Equal(1, oku.SonIslemNo);
            // The two transferred lines sum to 62 + 25 = 87.
            Assert.Equal(87m, oku.Data.Tables["KASAVEZNEMAKBUZDETAY"].Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["SONUCTOPLAM"])));
            // Once transferred, the lines are offered no more for the same dates.
            Assert.Empty(sv.VezneMakbuzTableKayitlar(istek()).Data.Tables["VEZNEMAKBUZDETAY"].Rows);
        }

        // A refund of part of a receipt line is saved with the next number, read back with its
        // receipt, and the receipt's line then shows what is left; a refund without a date is refused.
        [Fact]
        public void BvkTahsilatIadeSV_makbuz_satirinin_iadesini_kaydeder_kalan_tutari_gosterir()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            // The receipt is worth 100 with no late charge, and its line points to an accrual
            // line.
            long makbuz = MakbuzYaz(vezne, sicil, DateTime.Today, 1, 100m, 0m, TahakkukYaz(sicil, 100m));
            BvkTahsilatIadeSV sv = new BvkTahsilatIadeSV();
            // The receipt read is used twice, before and after the refund, so it is kept as a
            // factory.
            Func<BvkTahakkukIadeType> makbuzOku = () =>
            {
                // The desk is new, so the receipt is number 1 in series A.
                BvkTahakkukIadeType t = new BvkTahakkukIadeType { ServisKontrol = Istek(), VezneMakbuzYili = DateTime.Today.Year, VezneMakbuzSeri = "A", VezneMakbuzNosu = 1 };
                t.Vezne.Kodu = vezne.Kodu;
                return sv.MakbuzOku(t);
            };
            DataRow satir = Assert.Single(makbuzOku().Data.Tables["MAKBUZDETAY"].Rows.Cast<DataRow>());
            Assert.Equal(100m, Convert.ToDecimal(satir["SONUCTOPLAM"]));

            // An empty request is refused for its missing refund date before anything else is
            // looked at.
            Assert.Equal("İptal tarihi boş geçilemez(BvkTahakkukIptal.Svc_Kayit)", sv.Kayit(new BvkTahakkukIadeType { ServisKontrol = Istek() }).IslemSonucAciklama);

            BvkTahakkukIadeType yaz = new BvkTahakkukIadeType { ServisKontrol = Istek() };
            yaz.TahsilatIadeBaslikCL.SetDegisenler(yaz.TahsilatIadeBaslikCL.Yili = DateTime.Today.Year);
            // The refund is tied to the receipt header by its id.
            yaz.TahsilatIadeBaslikCL.SetDegisenler(yaz.TahsilatIadeBaslikCL.BvktahsilatmakbuzbaslikId = makbuz);
            yaz.TahsilatIadeBaslikCL.SetDegisenler(yaz.TahsilatIadeBaslikCL.IadeTarihi = DateTime.Today);
            yaz.TahsilatIadeBaslikCL.SetDegisenler(yaz.TahsilatIadeBaslikCL.DuzenlemeTarihi = DateTime.Today);
            yaz.TahsilatIadeBaslikCL.SetDegisenler(yaz.TahsilatIadeBaslikCL.DuzenleyenKullaniciId = 1);
            yaz.TahsilatIadeBaslikCL.SetDegisenler(yaz.TahsilatIadeBaslikCL.IadeAciklama = "FAZLA ODEME");
            BvkTahsilatIadeDetayCL d = new BvkTahsilatIadeDetayCL();
            d.SetDegisenler(d.MakbuzSatirNo = 1);
            // The refund line points to the receipt line read above, by its id.
            d.SetDegisenler(d.TahsilatMakbuzDetayId = Convert.ToInt64(satir["BVKTAHSILATMAKBUZDETAYID"]));
            // 30 of the line's 100 is refunded.
            d.SetDegisenler(d.IadeTutar = 30m);
            d.SetDegisenler(d.IadeToplam = 30m);
            d.SetDegisenler(d.IadeSonucToplam = 30m);
            yaz.TahsilatIadeDetayCLList.Add(d);
            BvkTahakkukIadeType kayit = sv.Kayit(yaz);
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            // The last refund number of the year is the one just saved.
            Assert.Equal(kayit.TahsilatIadeBaslikCL.IslemNo, sv.SonIslemNo(new BvkTahakkukIadeType { ServisKontrol = Istek(), Yili = DateTime.Today.Year }).SonIslemNosu);

            // The refund is read by its year and number with the KEY command.
            BvkTahakkukIadeType oku = sv.IslemOku("KEY", new BvkTahakkukIadeType { ServisKontrol = Istek(), Yili = DateTime.Today.Year, IslemNosu = kayit.TahsilatIadeBaslikCL.IslemNo });
            Assert.Equal("FAZLA ODEME", oku.TahsilatIadeBaslikCL.IadeAciklama);
            // The read also returns the desk and the person of the refunded receipt.
            Assert.Equal(vezne.Id, oku.Vezne.Id);
            Assert.Equal(sicil.Id, oku.Sicil.Id);
            Assert.Single(oku.Data.Tables[0].Rows);
            // The receipt's line now shows 100 − 30 = 70.
            Assert.Equal(70m, Convert.ToDecimal(Assert.Single(makbuzOku().Data.Tables["MAKBUZDETAY"].Rows.Cast<DataRow>())["SONUCTOPLAM"]));
        }

        /// <summary>
        /// A guarantee request for the box, bank and work code, with the amount given; IslemNo is
        /// always sent as 1.
        /// </summary>
        static TahsilatKasaTeminatType TeminatIstek(long kasa, long bankaId, long isKodu, decimal tutar)
        {
            TahsilatKasaTeminatType t = new TahsilatKasaTeminatType { ServisKontrol = Istek(), TeminatIsKodu = isKodu };
            t.Teminat.SetDegisenler(t.Teminat.KasaId = kasa);
            t.Teminat.SetDegisenler(t.Teminat.IslemNo = 1);
            t.Teminat.SetDegisenler(t.Teminat.BankaId = bankaId);
            t.Teminat.SetDegisenler(t.Teminat.IslemTarihi = DateTime.Today);
            t.Teminat.SetDegisenler(t.Teminat.TemMekTutar = tutar);
            t.Teminat.SetDegisenler(t.Teminat.TemMekCinsi = 1);
            // The person who handed it in is named after the box, so a list by that name finds
            // only this box's guarantees.
            t.Teminat.SetDegisenler(t.Teminat.TeslimEden = "TESLIM " + kasa);
            return t;
        }

        // A guarantee of a cash box takes the next free number in the box, read back with its work and listed by
        // who handed it in; a guarantee with no amount or an unknown work is refused.
        [Fact]
        public void TahsilatKasaTeminatSV_teminati_kaydeder_okur_listeler()
        {
            long kasa = KasaYaz(0, "TEMINAT KASA").Id;
            SabitTanitimlar.Lib.CInterface.SbtBankaType banka = new SabitTanitimlar.Lib.CInterface.SbtBankaType { ServisKontrol = Istek() };
            // The bank code is a random six-digit number, so each run saves a new bank.
            banka.Banka.Kodu = Rnd.Next(100000, 999999);
            banka.Banka.SetDegisenler(banka.Banka.Adi = "BANKA " + banka.Banka.Kodu);
            long bankaId = new SabitTanitimlar.WS.SabitTanitimlarServis.TntBankaSV().Kayit(banka).Banka.Id;
            TahsilatKasaTeminatIsTanitimiType isYaz = new TahsilatKasaTeminatIsTanitimiType { ServisKontrol = Istek() };
            // The work is sent with code 1; the save hands out the next free code, and the tests
            // below use the returned one.
            isYaz.TeminatIs.Kodu = 1;
            isYaz.TeminatIs.SetDegisenler(isYaz.TeminatIs.Adi = "YOL YAPIMI");
            TahsilatKasaTeminatIsTanitimiCL isKodu = new TahsilatKasaTeminatIsTanitimiSV().Kayit(isYaz).TeminatIs;
            TahsilatKasaTeminatSV sv = new TahsilatKasaTeminatSV();

            // An amount of zero is refused before the work code is checked.
            Assert.Equal("Teminat tutarı girilmemiş", sv.Kayit(TeminatIstek(kasa, bankaId, isKodu.Kodu, 0m)).IslemSonucAciklama);
            // Work code −1 matches no work and is refused.
            Assert.Equal("Teminat iş kodu tanımlı değil", sv.Kayit(TeminatIstek(kasa, bankaId, -1, 10m)).IslemSonucAciklama);
            TahsilatKasaTeminatType ilkSonuc = sv.Kayit(TeminatIstek(kasa, bankaId, isKodu.Kodu, 1500m));
            Assert.False(ilkSonuc.IslemSonuc, ilkSonuc.IslemSonucAciklama);
            TahsilatKasaTeminatCL ilk = ilkSonuc.Teminat;
            TahsilatKasaTeminatCL ikinci = sv.Kayit(TeminatIstek(kasa, bankaId, isKodu.Kodu, 250m)).Teminat;
            // Both were sent with number 1, yet they were given 1 and 2, the next free numbers in
            // the box.
            Assert.Equal(new long[] { 1, 2 }, new[] { ilk.IslemNo, ikinci.IslemNo });
            // The box's last number is now 2.
            Assert.Equal(2, sv.SonIslemNo(new TahsilatKasaTeminatType { ServisKontrol = Istek(), KasaId = kasa }).SonIslemNo);

            TahsilatKasaTeminatType oku = sv.OkuKey(new TahsilatKasaTeminatType { ServisKontrol = Istek(), KasaId = kasa, IslemNo = 2 });
            Assert.Equal(250m, oku.Teminat.TemMekTutar);
            // The read by key brings back the work's name with the guarantee.
            Assert.Equal("YOL YAPIMI", oku.IsKodu.Adi);
            // Stepping back from number 2 lands on number 1.
            Assert.Equal(ilk.Id, sv.KayitKonumlan("KAYITONCEKI", new TahsilatKasaTeminatType { ServisKontrol = Istek(), KasaId = kasa, IslemNo = 2 }).Teminat.Id);

            DataTable liste = sv.TeminatListe(new TahsilatKasaTeminatType { ServisKontrol = Istek(), TeslimEden = "TESLIM " + kasa }).Data.Tables["TEMINATSONUC"];
            // The two amounts come back in the order they were saved.
            Assert.Equal(new[] { 1500m, 250m }, liste.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["TEMMEKTUTAR"])).ToArray());
            // The first row's TIPI holds the text Bankaya.
            Assert.Equal("Bankaya", liste.Rows[0]["TIPI"]);
        }
    
        // The receipts of a desk code range are listed with their totals, only those of the chosen
        // payment methods and cancel states; an unknown desk code is reported.
        [Fact]
        public void TahsilatRaporlariSV_vezne_tahsilat_listesi_secilen_odeme_seklini_listeler()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            // Receipt 1 is 40 with a 1.5 late charge.
            MakbuzYaz(vezne, sicil, DateTime.Today, 1, 40m, 1.5m);
            MakbuzYaz(vezne, sicil, DateTime.Today, 6, 99m, 0m);
            MakbuzYaz(vezne, sicil, DateTime.Today, 1, 15m, 0m);
            // Receipt 3 is cancelled, and receipt 2 has method 6, so the filter below leaves only
            // receipt 1.
            new TahsilatMakbuzIslemiSV().MakbuzIptal(MakbuzIstek(vezne, 3, "IPTAL"));
            TahsilatRaporlariSV sv = new TahsilatRaporlariSV();

            // The desk code range is just this desk, the dates are just today, and only method 1
            // and uncancelled receipts are chosen.
            VezneTahsilatListesiType t = new VezneTahsilatListesiType { ServisKontrol = Istek(), BslVezneKodu = vezne.Kodu, BtsVezneKodu = vezne.Kodu, BslMakbuzTarihi = DateTime.Today, BtsMakbuzTarihi = DateTime.Today, OdemeSekliNormal = 1, IptalEdilmeyenMakbuzlar = 1 };
            DataRow satir = Assert.Single(sv.VezneTahsilatListesi(t).Data.Tables["VEZNETAHSILATLISTESI"].Rows.Cast<DataRow>());
            Assert.Equal(1L, Convert.ToInt64(satir["MAKBUZNO"]));
            Assert.Equal(40m, Convert.ToDecimal(satir["MAKBUZTOPLAMI"]));
            // The receipt total is 40, and with the late charge it is 40 + 1.5 = 41.5.
            Assert.Equal(41.5m, Convert.ToDecimal(satir["MAKBUZSONUCTOPLAMI"]));
            // The name joins the given name and the surname with a space, as SicilYaz saved them.
            Assert.Equal("MUKELLEF " + sicil.Soyadi, satir["ADSOYAD"]);

            Assert.Equal(vezne.Adi, sv.VezneOkuTahsilatListesi(new VezneTahsilatListesiType { ServisKontrol = Istek(), VezneKodu = vezne.Kodu }).VezneAdi);
            // Desk code −1 matches no desk and is refused with this text.
            Assert.Equal("Vezne kodu tanımsız..(TahsilatRaporlariSV.Svc_VezneOkuTahsilatListesi)", sv.VezneOkuTahsilatListesi(new VezneTahsilatListesiType { ServisKontrol = Istek(), VezneKodu = -1 }).IslemSonucAciklama);
        }

        // The dispatch list with no section type chosen lists the desk's receipts of every section.
        [Fact]
        public void TahsilatRaporlariSV_vezne_tahsilat_irsaliyesi_bolum_tipi_secilmeden_listeler()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            MakbuzYaz(vezne, sicil, DateTime.Today, 1, 40m, 0m, TahakkukYaz(sicil, 40m));
            // An empty string of section types selects no section, and the list still returns the
            // receipt.
            VezneTahsilatIrsaliyeType t = new VezneTahsilatIrsaliyeType { ServisKontrol = Istek(), VezneKodu = vezne.Kodu, BolumTipleri = "" };
            DataRow satir = Assert.Single(new TahsilatRaporlariSV().VezneTahsilatIrsaliye(t).Data.Tables["VEZNETAHSILATIRSALIYE"].Rows.Cast<DataRow>());
            // The row's person code is the person of the receipt.
            Assert.Equal(sicil.Kodu, Convert.ToInt64(satir["SICILKODU"]));
        }

        // The payment slips of a cash box list its payments of the dates, numbered in order.
        [Fact]
        public void TahsilatKasaRaporlariSV_odeme_belgeleri_kasanin_odemelerini_listeler()
        {
            long kasa = KasaYaz(0, "RAPOR KASA").Id;
            // Two payments of the box in this year, saved in this order.
            OdemeYaz(kasa, DateTime.Today.Year, 120m);
            OdemeYaz(kasa, DateTime.Today.Year, 30.25m);
            TahsilatKasaRaporlariSorguKriteri t = new TahsilatKasaRaporlariSorguKriteri { ServisKontrol = Istek(), KasaId = kasa, BslIslemTarihi = DateTime.Today, BtsIslemTarihi = DateTime.Today };
            DataTable tablo = new TahsilatKasaRaporlariSV().OdemeBelgeleri(t).Data.Tables["ODEMEBILGILERI"];
            // Ordered by their number, the rows hold the amounts in the order saved.
            Assert.Equal(new[] { 120m, 30.25m }, tablo.Rows.Cast<DataRow>().OrderBy(r => Convert.ToInt64(r["ISLEMNO"])).Select(r => Convert.ToDecimal(r["TUTAR"])).ToArray());
            // SIRA numbers the rows 1 and 2; they are sorted first, so the row order itself is not
            // checked.
            Assert.Equal(new long[] { 1, 2 }, tablo.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["SIRA"])).OrderBy(x => x).ToArray());
            Assert.All(tablo.Rows.Cast<DataRow>(), r => Assert.Equal("ODEYEN", r["ODEMEADISOYADI"]));
        }
    
        // The mobile summary of an institution saved through 016 sums the uncancelled receipts of
        // its desk and series within the dates; a wrong password is refused.
        [Fact]
        public void EMobilTahsilatSV_rapor_ozeti_kurumun_vezne_makbuzlarini_toplar()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            EMobil.Lib.CInterface.EMobKurumType kurum = new EMobil.Lib.CInterface.EMobKurumType { ServisKontrol = Istek() };
            // The institution's code is a random multiple of 100000, built as a long.
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Kodu = 100000L * Rnd.Next(1000, 9999));
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Adi = "MOBIL VEZNE");
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Sifre = "gizli");
            // The institution is tied to the desk and series A, which the summary uses to pick its
            // receipts.
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.VezneId = vezne.Id);
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.VezneMakbuzSeri = "A");
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.YetkiTahsilat = 1);
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.KullaniciId = 1);
            // The code is taken from the save's answer and used to log in for the summary.
            long kurumKodu = new EMobil.WS.EMobilServis.EMobKurumSV().Kayit(kurum).KurumCL.Kodu;
            DateTime gun = DateTime.Today.AddDays(-2);
            MakbuzYaz(vezne, sicil, gun, 1, 45m, 5m);
            MakbuzYaz(vezne, sicil, gun.AddDays(1), 6, 20m, 0m);
            // This third receipt, 500, is cancelled below.
            MakbuzYaz(vezne, sicil, gun, 1, 500m, 0m);
            TahsilatMakbuzIslemiType iptal = MakbuzIstek(vezne, 3, "IPTAL");
            // Two days back can fall in the year before, so the year comes from the day.
            iptal.VezneMakbuzYili = gun.Year;
            new TahsilatMakbuzIslemiSV().MakbuzIptal(iptal);

            // Each call logs in as the institution with the given password, for the two days from
            // gun.
            Func<string, EMobilTahsilatRaporCType> ozet = sifre => new EMobilTahsilatSV().TahsilatRaporOzet(new EMobilTahsilatRaporGType
            {
                KurumSorguCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumSorguCL { LisansNo = Lisans, Kodu = kurumKodu, Sifre = sifre },
                TahsilatBslTarihi = gun,
                TahsilatBtsTarihi = gun.AddDays(1)
            });
            EMobilTahsilatRaporCType sonuc = ozet("gizli");
            // HataKodu 0 means the summary was made.
            Assert.Equal(0, sonuc.HataCLib.HataKodu);
            // 45 + 5 late charge + 20 = 70; the cancelled 500 is left out.
            Assert.Equal(70m, sonuc.MakbuzToplam);
            // With a wrong password the summary comes back with HataKodu 3.
            Assert.Equal(3, ozet("yanlis").HataCLib.HataKodu);
        }
    
        // The desk's summary of a day by tax kind sums its receipt lines of kind 1 (VERGI).
        [Fact]
        public void TahsilatIslemiSV_vergi_turu_icmali_gunun_makbuzlarini_toplar()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            DateTime gun = DateTime.Today.AddDays(-1);
            // The accrual line is made with tax kind 1, so the receipt line falls in the VERGI
            // column.
            MakbuzYaz(vezne, sicil, gun, 1, 12m, 0.5m, TahakkukYaz(sicil, 12m, 1));
            TahsilatIslemiType t = new TahsilatIslemiType { ServisKontrol = Istek(), VezneMakbuzTarihi = gun };
            t.Vezne.Id = vezne.Id;
            DataTable tablo = new TahsilatIslemiSV().VezneMakbuzVergiTuruIcmal(t).Data.Tables["VEZNETURUTOPLAMLAR"];
            // 12 plus the 0.5 late charge gives 12.5 in a single row.
            Assert.Equal(12.5m, Convert.ToDecimal(Assert.Single(tablo.Rows.Cast<DataRow>())["VERGI"]));
        }

        // The desk's summary of a day counts and sums its uncancelled normal cash receipts (the
        // operation reads receipts only, not a debt's late charge); an unknown desk is refused.
        [Fact]
        public void TahsilatIslemiSV_vezne_makbuz_icmali_gunun_nakit_makbuzlarini_sayar()
        {
            TahsilatVezneCL vezne = VezneYaz();
            BireyKurum.Lib.CLib.BvkSicilCL sicil = SicilYaz();
            DateTime gun = DateTime.Today.AddDays(-1);
            MakbuzYaz(vezne, sicil, gun, 1, 12m, 0.5m);
            MakbuzYaz(vezne, sicil, gun, 1, 8m, 0m);
            // The 300 receipt is the third, and it is cancelled below.
            MakbuzYaz(vezne, sicil, gun, 1, 300m, 0m);
            TahsilatMakbuzIslemiType iptal = MakbuzIstek(vezne, 3, "IPTAL");
            // The year comes from the day, because the day before can fall in the previous year.
            iptal.VezneMakbuzYili = gun.Year;
            new TahsilatMakbuzIslemiSV().MakbuzIptal(iptal);

            TahsilatIslemiType t = new TahsilatIslemiType { ServisKontrol = Istek(), VezneMakbuzTarihi = gun };
            t.Vezne.Id = vezne.Id;
            TahsilatIslemiType sonuc = new TahsilatIslemiSV().VezneMakbuzIcmal(t);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // Of three receipts, one is cancelled, so the count is 2.
            Assert.Equal(2, sonuc.MakbuzNormalAdet);
            // 12 + 0.5 + 8 = 20.5; the cancelled 300 is left out.
            Assert.Equal(20.5m, sonuc.MakbuzNormalToplam);

            t = new TahsilatIslemiType { ServisKontrol = Istek(), VezneMakbuzTarihi = gun };
            // Desk id −1 matches no desk, so the summary is refused with the text below.
            t.Vezne.Id = -1;
            Assert.Equal("Vezne tanımsız..(TahsilatIslemiSV.Svc_VezneMakbuzIcmal)", new TahsilatIslemiSV().VezneMakbuzIcmal(t).IslemSonucAciklama);
        }
    }
}
