/*
 * Two serializable holders with no logic of their own. AnalizType gathers region and activity
 * lists, paired Bsl/Bts values, location ids, dates and a DataSet, together with a result flag and
 * a message. SicilAnalizType gathers search criteria with a DataSet, a single record and a record
 * list. Both constructors only reset fields to the values their initializers already set. So a new
 * instance always has a non-null request, lists and DataSet, while the string and nullable-date
 * auto-properties of AnalizType start null.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;

namespace Ctv.Lib.CInterface
{
    [System.Serializable]
    public class AnalizType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// IslemSonuc starts false and IslemSonucAciklama starts empty, so a reader sees false with
        /// no message until something assigns them.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public long BolgeId { get; set; }
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        public List<SbtFaaliyetTuruCL> FaaliyetTuruListe = new List<SbtFaaliyetTuruCL>();


        public long BslSicilNo { get; set; }
        public long BtsSicilNo { get; set; }
        public long BslBeyanId { get; set; }
        public long BtsBeyanId { get; set; }
        public long ToplamBeyan { get; set; }
        public decimal Yuzde { get; set; }
        public string FaaliyetKodu { get; set; }
        public string MahalleId { get; set; }
        public int BslGrupNo { get; set; }
        public int BtsGrupNo { get; set; }
        public int BslDereceNo { get; set; }
        public int BtsDereceNo { get; set; }
        public int IslemYili { get; set; }
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }
        public int RaporTipi { get; set; }
        public int BeyanDurumu { get; set; }
        public bool SeciliMahalleSayisi { get; set; }

        public long SeciliIlId { get; set; }
        public long SeciliIlceId { get; set; }
        public long SeciliBucakId { get; set; }
        public long SeciliKoyId { get; set; }
        public long SeciliMahalleId { get; set; }
        public long IlId { get; set; }
        public long IlceId { get; set; }
        public long BucakId { get; set; }
        public long KoyId { get; set; }
        public DataSet Data { get; set; }

        public System.DateTime? BslKullanmaTarihi { get; set; }
        public System.DateTime? BtsKullanmaTarihi { get; set; }
        public System.DateTime? BslKabulTarihi { get; set; }
        public System.DateTime? BtsKabulTarihi { get; set; }
        public System.DateTime? BslTarih { get; set; }
        public System.DateTime? BtsTarih { get; set; }

        public AnalizType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            // Data is an auto-property with no initializer, so this assignment is what keeps it
            // from starting null.
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
            FaaliyetTuruListe = new List<SbtFaaliyetTuruCL>();
        }
    }

    [System.Serializable]
    public class SicilAnalizType
    {
        /// <summary>
        /// aramaSonOdemeTarihi has neither an initializer nor a constructor assignment, so it
        /// starts at DateTime.MinValue, not null.
        /// </summary>
        public System.DateTime aramaSonOdemeTarihi;
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsSicilListesi = new DataSet();
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaTcKimlikNo = 0;
        public long aramaID = 0;
        public long aramaVergiNo = 0;

        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        public List<BireyKurum.Lib.CLib.BvkSicilCL> Liste = new List<BireyKurum.Lib.CLib.BvkSicilCL>();
        /// <summary>
        /// Resets the search fields to the values their initializers already give;
        /// aramaSonOdemeTarihi and dsSicilListesi are left as initialized.
        /// </summary>
        public SicilAnalizType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaVergiNo = 0;
            aramaID = 0;
            aramaTcKimlikNo = 0;
            Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
            Liste = new List<BireyKurum.Lib.CLib.BvkSicilCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
