/*
 * Serializable carrier for a listing call. It holds a BelgeYili, Bsl and Bts pairs of document
 * numbers, registry codes and optional dates, TebligDurumu and IptalDurumu integers, a DataSet and
 * a ServisIstek.
 */
using System;
using System.Data.SqlClient;
using Kent.Common;
using BelmeRo.Lib.Vt;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;
using BireyKurum.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class BeyanaCagriListesiType
    {
        public long BelgeYili { get; set; }
        public long BslBelgeNo { get; set; }
        public long BtsBelgeNo { get; set; }
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public DateTime? BslBelgeTarihi { get; set; }
        public DateTime? BtsBelgeTarihi { get; set; }
        public int TebligDurumu { get; set; }
        public int IptalDurumu { get; set; }
        public DataSet Data { get; set; }
        public ServisIstek ServisKontrol = new ServisIstek();
        public BeyanaCagriListesiType()
        {
            ServisKontrol = new ServisIstek();
            BelgeYili = 0;
            BslBelgeNo = 0;
            BtsBelgeNo = 0;
            BslSicilKodu = 0;
            BtsSicilKodu = 0;
            TebligDurumu = 0;
            IptalDurumu = 0;
            // Data starts as an empty DataSet, not null. The two nullable dates are never set
            // here, so they stay null.
            Data = new DataSet();
        }
    }
}
