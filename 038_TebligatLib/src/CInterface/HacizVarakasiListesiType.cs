/*
 * Serializable object holding a ServisIstek, a year, Bsl and Bts pairs for belge number, sicil
 * code and belge date, four int codes and a DataSet. The constructor resets the numeric fields and
 * recreates the request and the DataSet, leaving the two dates at their null initializers.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Data;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class HacizVarakasiListesiType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
        public long BelgeYili { get; set; } = 0L;
        public long BslBelgeNo { get; set; } = 0L;
        public long BtsBelgeNo { get; set; } = 0L;
        public long BslSicilKodu { get; set; } = 0L;
        public long BtsSicilKodu { get; set; } = 0L;
        /// <summary>
        /// Nullable and starting at null, so an unset date can be told apart from a real one; the
        /// constructor does not reset these.
        /// </summary>
        public DateTime? BslBelgeTarihi { get; set; } = null;
        public DateTime? BtsBelgeTarihi { get; set; } = null;
        public int BolumTipi { get; set; } = 0;
        public int BeyanTipi { get; set; } = 0;
        public int TebligDurumu { get; set; } = 0;
        public int IptalDurumu { get; set; } = 0;
        public DataSet Data { get; set; } = new DataSet();
        public HacizVarakasiListesiType()
        {
            ServisKontrol = new ServisIstek();
            BelgeYili = 0L;
            BslBelgeNo = 0L;
            BtsBelgeNo = 0L;
            BslSicilKodu = 0L;
            BtsSicilKodu = 0L;
            TebligDurumu = 0;
            IptalDurumu = 0;
            BolumTipi = 0;
            BeyanTipi = 0;
            Data = new DataSet();
        }
    }
}
