/*
 * Gathers the filters a listing query can take. These are Bsl/Bts pairs for sicil code, five kinds
 * of dates, KabahatMaddesi ids, tax items and budget codes, several status ints, and group and
 * type strings. Kabahatler carries a BvkBeyanDetayKabahatlerCL record next to the plain filters.
 * The constructor sets each member, so a fresh object has no null string or reference, and every
 * date is at DateTime.MinValue.
 */
using BelmeRo.Lib.CIstek;
using GenThk.Lib.CLib;
using System;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class GenThkTahakkukListesiSorguKriteri
    {
        public ServisIstek Istek { get; set; }
        public Int64 BslSicilKodu { get; set; }
        public Int64 BtsSicilKodu { get; set; }

        public DateTime? BslTahakkukTarihi { get; set; }
        public DateTime? BtsTahakkukTarihi { get; set; }
        public DateTime? BslVadeTarihi { get; set; }
        public DateTime? BtsVadeTarihi { get; set; }
        public DateTime? BslIptalTarihi { get; set; }
        public DateTime? BtsIptalTarihi { get; set; }
        public DateTime? BslTahsilatTarihi { get; set; }
        public DateTime? BtsTahsilatTarihi { get; set; }
        public DateTime? BslKabulTarihi { get; set; }
        public DateTime? BtsKabulTarihi { get; set; }
        /// <summary>
        /// KabahatMaddesiKodu is a single value placed next to the Bsl/Bts id pair below it. Both
        /// kinds start at 0.
        /// </summary>
        public Int64 KabahatMaddesiKodu { get; set; }
        public Int64 BslKabahatMaddesiId { get; set; }
        public Int64 BtsKabahatMaddesiId { get; set; }
        public Int64 BslVergiKalemi { get; set; }
        public Int64 BtsVergiKalemi { get; set; }
        public string BslButceKodu { get; set; }
        public string BtsButceKodu { get; set; }
        public string VergiGrubu { get; set; }
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }
        public string OdemeSekli { get; set; }

        /// <summary>
        /// The constructor sets RaporTipi and the three status ints to 0.
        /// </summary>
        public int RaporTipi { get; set; }
        public int OnayDurumu { get; set; }
        public int IptalDurumu { get; set; }
        public int BeyanDurumu { get; set; }

        /// <summary>
        /// BolgeID is an int here, while the sibling types hold their region id as Int64.
        /// </summary>
        public int BolgeID { get; set; }

        /// <summary>
        /// VergiKalemi here is a single Int64, separate from the BslVergiKalemi/BtsVergiKalemi
        /// pair. Unlike in sibling types, it is not an SbtVergiKalemiCL record.
        /// </summary>
        public Int64 VergiKalemi { get; set; }
        public BvkBeyanDetayKabahatlerCL Kabahatler { get; set; }

        public GenThkTahakkukListesiSorguKriteri()
        {
            Kabahatler = new BvkBeyanDetayKabahatlerCL();
            Istek = new ServisIstek();
            BslSicilKodu = 0;
            BtsSicilKodu = 0;
            // All ten nullable dates start at DateTime.MinValue, not null. Each one reads HasValue
            // true until the caller sets it to null.
            BslTahakkukTarihi = new DateTime();
            BtsTahakkukTarihi = new DateTime();
            BslVadeTarihi = new DateTime();
            BtsVadeTarihi = new DateTime();
            BslIptalTarihi = new DateTime();
            BtsIptalTarihi = new DateTime();
            BslTahsilatTarihi = new DateTime();
            BtsTahsilatTarihi = new DateTime();
            BslKabulTarihi = new DateTime();
            BtsKabulTarihi = new DateTime();
            KabahatMaddesiKodu = 0;
            BslVergiKalemi = 0;
            BtsVergiKalemi = 0;
            RaporTipi = 0;
            OnayDurumu = 0;
            IptalDurumu = 0;
            BeyanDurumu = 0;
            BolgeID = 0;
            VergiKalemi = 0;
            // The strings start empty, so their string members can be called without a null check.
            BslButceKodu = "";
            BtsButceKodu = "";
            VergiGrubu = "";
            BolumTipi = "";
            BeyanTipi = "";
            OdemeSekli = "";
            BslKabahatMaddesiId = 0;
            BtsKabahatMaddesiId = 0;
        }
    }
}
