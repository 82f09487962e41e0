/*
 * Collects filter values for a declaration and accrual listing: the record, the tax item, amount
 * and date ranges, notification state, and penalty and offence items. It also holds the result
 * flag, the result text and a DataSet. Each Bsl/Bts pair marks the two ends of one range.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Data;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class ListeBeyanTahakkukType
    {
        #region parametreler
        /// <summary>
        /// Istek and ServisKontrol have the same type, but only ServisKontrol is created at
        /// construction; Istek stays null until assigned.
        /// </summary>
        public ServisIstek Istek { get; set; }

        public long SicilKodu { get; set; }
        public String SicilAd { get; set; }
        public String SicilSoyad { get; set; }
        public long SicilVergiKodu { get; set; }
        public String SicilVergiAdi { get; set; }
        /// <summary>
        /// Both decimal ends default to 0, so an unset range reads as 0 to 0 unless the consuming
        /// code treats 0 as absent.
        /// </summary>
        public Decimal MatrahBsl { get; set; }
        public Decimal MatrahBts { get; set; }
        /// <summary>
        /// Each nullable date pair allows either end to be left open with null.
        /// </summary>
        public DateTime? TahakkukBslTarihi { get; set; }
        public DateTime? TahakkukBtsTarihi { get; set; }
        public DateTime? VadeBslTarihi { get; set; }
        public DateTime? VadeBtsTarihi { get; set; }
        public DateTime? EncumenBslTarihi { get; set; }
        public DateTime? EncumenBtsTarihi { get; set; }
        public String Aciklama { get; set; }
        public DateTime? BslTebligTarihi { get; set; }
        public DateTime? BtsTebligTarihi { get; set; }
        /// <summary>
        /// TebligEdildiMi is an Int32, not a bool, and starts at 0.
        /// </summary>
        public Int32 TebligEdildiMi { get; set; }

        public long BolgeId = 0;
        public long BeyanId = 0;
        public string Adi = "";
        public string Soyadi = "";
        public string AdiIcinden = "";
        public string SoyadiIcinden = "";
        public long TCNosu = 0;
        public long VergiNosu = 0;
        public long VergikalemiKodu = 0;
        /// <summary>
        /// Field-style range ends start explicitly at null, matching the auto-property date pairs
        /// above.
        /// </summary>
        public DateTime? BslTarihi = null;
        public DateTime? BtsTarihi = null;

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        /// <summary>
        /// KesinlesmemisMi defaults to false.
        /// </summary>
        public bool KesinlesmemisMi = false;

        /// <summary>
        /// Penalty and offence items each have a numeric code and a name, starting at 0 and "".
        /// </summary>
        public long CezaMaddesi = 0;
        public string CezaMaddesiAdi = "";
        public long BslTutanakNo = 0;
        public long BtsTutanakNo = 0;
        public long KabahatMaddesi = 0;
        public string KabahatMaddesiAdi = "";
        public DateTime? TutanakBslTarihi = null;
        public DateTime? TutanakBtsTarihi = null;
        public DateTime? KabahatBslTarihi = null;
        public DateTime? KabahatBtsTarihi = null;
        public DateTime? AsilEvrakBslTarihi = null;
        public DateTime? AsilEvrakBtsTarihi = null;
        public DateTime? BeyanBslTarihi = null;
        public DateTime? BeyanBtsTarihi = null;

        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        public BvkBeyanCL Beyan = new BvkBeyanCL();
        #endregion


        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// The constructor repeats the outcome defaults and gives each instance a new DataSet and
        /// service object.
        /// </summary>
        public ListeBeyanTahakkukType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";

            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
