/*
 * Holds query inputs for a report together with a DataSet for results and a ServisIstek for
 * service-control data. The constructor gives every member a non-null starting value: each long is
 * 0, MahalleIdler is empty, CsbmIdler is a new empty list, and both nullable dates hold
 * DateTime.MinValue instead of null.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Collections.Generic;
using System.Data;

namespace Tebligat.Lib.CInterface
{
    /// <summary>
    /// [Serializable] lets instances be serialized field by field, so any member added later must
    /// have a serializable type as well.
    /// </summary>
    [Serializable]    
    public class BeyanaCagriRaportType
    {
        public ServisIstek ServisKontrol { get; set; }
        /// <summary>
        /// The constructor assigns a second new DataSet over this one, so an instance ends up
        /// holding the constructor's DataSet.
        /// </summary>
        public DataSet Data = new DataSet();

        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public long BelgeYili { get; set; }
        public long BslBelgeNo { get; set; }
        public long BtsBelgeNo { get; set; }
        public long BslAda { get; set; }
        public long BtsAda { get; set; }
        public long BslParsel { get; set; }
        public long BtsParsel { get; set; }
        public long MahalleId { get; set; }
        public long CsbmId { get; set; }
        /// <summary>
        /// MahalleIdler carries several ids in one string, while CsbmIdler carries them as a list;
        /// this type does not fix the format inside the string.
        /// </summary>
        public string MahalleIdler { get; set; }
        public List<string> CsbmIdler { get; set; }
        public DateTime? BslBelgeTarihi { get; set; }
        public DateTime? BtsBelgeTarihi { get; set; }

        public BeyanaCagriRaportType()
        {
            ServisKontrol = new ServisIstek();
            BslSicilKodu = 0;
            BtsSicilKodu = 0;
            BelgeYili = 0;
            BslBelgeNo = 0;
            BtsBelgeNo = 0;
            BslAda = 0;
            BtsAda = 0;
            BslParsel = 0;
            BtsParsel = 0;
            MahalleId = 0;
            CsbmId = 0;
            Data = new DataSet();
            MahalleIdler = "";
            CsbmIdler = new List<string>();
            // new DateTime?(default(DateTime)) has HasValue true and holds DateTime.MinValue, so a
            // null check will not find an unset date; test against DateTime.MinValue instead.
            BslBelgeTarihi = new DateTime?(default(DateTime));
            BtsBelgeTarihi = new DateTime?(default(DateTime));
        }
    }
}
