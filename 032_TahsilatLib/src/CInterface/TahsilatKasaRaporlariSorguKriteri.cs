/*
 * Holds cash box report filters and the values the reports put back, so one object makes the round
 * trip for every operation of ITahsilatKasaRaporlariSV. Its public fields form the message, so
 * renaming any of them, VeznedarADi included, changes the wire name.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Filters of the cash box reports and the totals and names the reports fill in. A zero or
    /// null filter applies no condition.
    /// </summary>
    public class TahsilatKasaRaporlariSorguKriteri
    {
        public long KasaId = 0;
        public long BankaId = 0;
        public long VezneKodu = 0;
        public long BolgeId = 0;
        /// <summary>
        /// Guarantee work id in TeminatRaporlari.
        /// </summary>
        public long IslemKodu = 0;
        public int OdemeTipi = 0;
        public int RaporSekli = 0;
        public int SiralamaTuru = 0;
        public int KasadanYapilanOdemeKontrol = 0;

        /// <summary>
        /// Start as null, the form an unset bound takes for dates, where the other filters use 0.
        /// </summary>
        public DateTime? BslIslemTarihi = null;
        public DateTime? BtsIslemTarihi = null;
        public DateTime? BslOdemeTarihi = null;
        public DateTime? BtsOdemeTarihi = null;

        /// <summary>
        /// These totals start at 0, so reading one that a report did not fill gives 0 rather than
        /// an error.
        /// </summary>
        public decimal KasadanYapilanOdeme = 0;
        public decimal KrediKartiTahsilati = 0;
        public decimal GenelToplam = 0;
        public decimal FaaliyetRaporuGenelToplam = 0;
        public decimal NakitTahsilatToplam = 0;
        public decimal BankayaYatirilanTutar = 0;
        public decimal KasaAlacak = 0;
        public decimal KasaBorc = 0;
        public decimal KasadaKalan = 0;

        public string BankaAdi = "";
        public string VezneAdi = "";
        public string VeznedarADi = "";
        public string GelirlerMuduruAdi = "";
        public string YetkiliAdi = "";
        public string TeminatTanitimAdi = "";

        public List<SabitTanitimlar.Lib.CLib.SbtBolgeCL> BolgeListe = new List<SabitTanitimlar.Lib.CLib.SbtBolgeCL>();
        public DataSet Data = new DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
    }
}
