using System;
using System.Data;
using System.Linq;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.BireyKurumServis;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using Xunit;

namespace Backend.Tests.BireyKurumWS
{
    /// <summary>
    /// The water subscriber jobs on the water module's objects that 006 makes (VtSu). No job of
    /// this program saves a subscriber, its movements or a meter reading, so the tests insert those
    /// rows with VtIslem.VtDorlezaId (bound values, the project's own DB layer); the water accrual
    /// itself is saved through BvkSicilTahakkukSV.
    /// </summary>
    public partial class BireyKurumWSTests
    {
        static long SuYaz(string tablo, params (string kolon, object deger)[] kolonlar)
        {
            return VtIslem.VtDorlezaId(tablo, new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null,
                kolonlar.Select(k => new KentColumn { ColAd = k.kolon, ColValue = k.deger }).ToList()).PkValue;
        }

        // A subscriber of `sicil` in book 7 (page 3, row 5), tariff KONUT, meter "SY" + its code, a
        // reading 100 to 130 and, for `tutar` above 0, a water accrual (declaration type 21) of that
        // reading due on `vade`, under tax item 30 (031's fixed water charge, late charge taken).
        static long AboneYaz(BvkSicilCL sicil, decimal tutar, DateTime vade)
        {
            long kod = Kod();
            long abone = SuYaz("SUABONETANITIMI", ("ABONEKODU", kod), ("SUDEFTERTANITIMIID", SuYaz("SUDEFTERTANITIMI", ("KODU", 7))), ("DEFTERSAYFA", 3), ("DEFTERSIRA", 5));
            long hareket = SuYaz("SUABONESICILHAREKET", ("SUABONETANITIMIID", abone), ("BVKSICILID", sicil.Id), ("BEYANSIRA", 1));
            SuYaz("SUABONETARIFEHAREKET", ("SUABONETANITIMIID", abone), ("SUTARIFETANITIMIID", SuYaz("SUTARIFETANITIMI", ("ADI", "KONUT"))));
            SuYaz("SUABONESAYACHAREKETDETAY", ("SUABONESAYACHAREKETBASLIKID", SuYaz("SUABONESAYACHAREKETBASLIK", ("SUABONETANITIMIID", abone))), ("SAYACNOSU", "SY" + kod));
            long endex = SuYaz("SUENDEX", ("SUABONESICILHAREKETID", hareket), ("ILKENDEX", 100), ("SONENDEX", 130), ("SARFIYAT", 30));
            if (tutar > 0)
            {
                SbtVergiKalemiCL su = new TntVergiKalemiSV().Islem("OKUID", new SbtVergiKalemiType { ServisKontrol = Istek(), VergiKalemi = new SbtVergiKalemiCL { Id = 30 } }).VergiKalemi;
                BvkSicilTahakkukType beyan = BeyanYaz(sicil, su, tutar, vade, beyanTipi: 21, suEndexId: endex);
                Assert.False(beyan.IslemSonuc, beyan.IslemSonucAciklama);
            }
            return kod;
        }

        // A subscriber's debts: its water accrual of 1000 due 15.01.2024, read 20.04.2024, with the
        // charge of FN_GECIKME's monthly type at 2.5 % a month: Jan 16 to Apr 20 begins four months,
        // 4 x 2.5 % = 100.00, 1100.00 owed, told as year-instalment and reading; and the
        // subscriber with its meter.
        [Fact]
        public void SuAbonBorcSV_abonenin_su_borcunu_gecikmesiyle_verir()
        {
            TahsilatParametresiYaz();
            OranYaz(1, 1, (new DateTime(2020, 1, 1), 2.5m));
            BvkSicilCL sicil = SicilYaz();
            long abone = AboneYaz(sicil, 1000m, new DateTime(2024, 1, 15));
            BvkAboneType sor = new BvkAboneType { ServisKontrol = Istek(), aramaKodu = sicil.Kodu, aramaAboneKodu = abone, aramaSonOdemeTarihi = new DateTime(2024, 4, 20) };
            sor.Sicil.Id = sicil.Id;
            BvkAboneType sonuc = new SuAbonBorcSV().AboneBorcDurumuListe(sor);
            DataRow borc = Assert.Single(sonuc.Data.Tables["BORC"].Rows.Cast<DataRow>());
            Assert.Equal(1000m, Convert.ToDecimal(borc["BORCTOPLAM"]));
            Assert.Equal(100m, Convert.ToDecimal(borc["EK_HESAPLANANGECIKME"]));
            Assert.Equal(1100m, Convert.ToDecimal(borc["EK_SONUCTOPLAM"]));
            Assert.Equal(DateTime.Today.Year + "-1 (100/130=30) Abone Kodu:" + abone, borc["EK_ACIKLAMA"]);
            Assert.Equal("SY" + abone, Assert.Single(sonuc.Data.Tables["BVKABONE"].Rows.Cast<DataRow>())["SAYACNOSU"]);
        }

        static DataTable AboneListe(long abone, int borcvarmi = 0)
        {
            RaporBvkAboneType sor = new RaporBvkAboneType { ServisKontrol = Istek() };
            sor.raporDegisken.AboneNo = abone;
            sor.raporDegisken.borcvarmı = borcvarmi;
            return new SuAboneListesiSV().AboneListe(sor).Data.Tables["BVKABONE"];
        }

        // The subscriber list finds a subscriber by code with its book place, meter, tariff and
        // register entry in force.
        [Fact]
        public void SuAboneListesiSV_aboneyi_defteri_sayaci_tarifesi_ve_sicili_ile_listeler()
        {
            BvkSicilCL sicil = SicilYaz();
            long abone = AboneYaz(sicil, 0, DateTime.Today);
            DataRow satir = Assert.Single(AboneListe(abone).Rows.Cast<DataRow>());
            Assert.Equal(7, Convert.ToInt32(satir["DEFTERNO"]));
            Assert.Equal(3, Convert.ToInt32(satir["DEFTERSAYFA"]));
            Assert.Equal("SY" + abone, satir["SAYACNOSU"]);
            Assert.Equal("KONUT", satir["TARIFEADI"]);
            Assert.Equal(sicil.Kodu, Convert.ToInt64(satir["KODU"]));
        }

        // "In debt only" keeps a subscriber while V_SUBORC holds an open water accrual of it.
        [Fact]
        public void SuAboneListesiSV_borclu_secimi_su_borcu_olmayani_listelemez()
        {
            BvkSicilCL sicil = SicilYaz();
            Assert.Single(AboneListe(AboneYaz(sicil, 250m, new DateTime(2024, 1, 15)), 1).Rows);
            Assert.Empty(AboneListe(AboneYaz(sicil, 0, DateTime.Today), 1).Rows);
        }
    }
}
