/*
 * Holds the filters shared by the rent accrual, collection and declaration list operations of
 * IKiraRaporlarSV. Because the class is [Serializable] and uses auto-properties, its data goes on
 * the wire under compiler-generated backing-field names. Renaming a property therefore changes the
 * message.
 */
using System;
using BelmeRo.Lib.CIstek;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Criteria of the accrual, collection and declaration lists. A range bound of 0 (or no date)
    /// is left out of the query; the list fields hold comma separated values.
    /// </summary>
    [Serializable]
    public class KiraTahakkukListesiSorguKriteri
    {
        /// <summary>
        /// Has no initializer, unlike the string filters, so it stays null unless the caller sets
        /// it.
        /// </summary>
        public ServisIstek Istek { get; set; }
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public long BslMenkulKodu { get; set; }
        public long BtsMenkulKodu { get; set; }
        public long BslMenkulGrupKodu { get; set; }
        public long BtsMenkulGrupKodu { get; set; }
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
        public long BslVergiKalemi { get; set; }
        public long BtsVergiKalemi { get; set; }
        /// <summary>
        /// The list filters start as empty strings, so a newly built criteria object carries no
        /// null list.
        /// </summary>
        public string VergiGrubu { get; set; } = "";
        public string BolumTipi { get; set; } = "";
        public string BeyanTipi { get; set; } = "";
        public string OdemeSekli { get; set; } = "";
        public int RaporTipi { get; set; }
        public int OnayDurumu { get; set; }
        public int IptalDurumu { get; set; }
        public int BeyanDurumu { get; set; }
    }
}
