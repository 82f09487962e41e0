/*
 * Holds the search criteria for a query request and the service's answer in one object. Criteria
 * going in are the Bsl/Bts date pairs, the tax-code and application-number pairs, a vault id, and
 * Adi, Soyadi, TcKimkNo and VergiNo. IslemSonuc, IslemSonucAciklama and Data come back.
 * VergiKalemi and Beyan travel as nested records. No code here assigns the nullable dates, so
 * unlike several sibling types they all start null.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Data;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class GenThkEkspresVezneThkTahsilatSorguKriteri
    {
        public DateTime? BslTahakkukTarihi { get; set; }
        public DateTime? BtsTahakkukTarihi { get; set; }
        public DateTime? BslVadeTarihi { get; set; }
        public DateTime? BtsVadeTarihi { get; set; }
        public DateTime? BslTahsilatTarihi { get; set; }
        public DateTime? BtsTahsilatTarihi { get; set; }
        public Int64 BslVergiKodu { get; set; }
        public Int64 BtsVergiKodu { get; set; }
        public Int64 VezneId { get; set; }
        public string VergiGrubu { get; set; }
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }
        public int RaporTipi { get; set; }
        public Int64 BslMuracaatNo { get; set; }
        public Int64 BtsMuracaatNo { get; set; }
        public string Adi { get; set; }
        public string Soyadi { get; set; }
        public Int64 TcKimkNo { get; set; }
        public string VergiNo { get; set; }
        public DateTime? BslBeyanTarihi { get; set; }
        public DateTime? BtsBeyanTarihi { get; set; }
        public Int64 VergiKodu { get; set; }
        public Int64 BolgeID { get; set; }

        /// <summary>
        /// The result flag and message are plain fields. Their initializers already set false and
        /// an empty string, and the constructor sets them again, so a fresh object reads as not
        /// successful.
        /// </summary>
        public Boolean IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        public BvkBeyanCL Beyan = new BvkBeyanCL();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// This runs after the field initializers, so Data and ServisKontrol end up as the
        /// instances created here. The ones the initializers made are replaced.
        /// </summary>
        public GenThkEkspresVezneThkTahsilatSorguKriteri()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
