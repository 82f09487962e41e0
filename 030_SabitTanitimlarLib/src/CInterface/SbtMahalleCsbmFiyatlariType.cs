/*
 * Defines a serializable price row, SbtMahalleCsbmFiyatlariTablo, with a Csbm id, code, name and
 * Fiyati for a Yili plus a set of Secili ids, and a carrier, SbtMahalleCsbmFiyatlariType. The
 * carrier holds Yili, MahalleId, CsbmId, a list of SbtMahalleTablo, a list of price rows, a
 * ServisIstek and a DataSet.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.Lib.CInterface
{
    [Serializable]
    public class SbtMahalleCsbmFiyatlariTablo
    {
        /// <summary>
        /// Only ServisKontrol is assigned in the constructor, so CsbmAdi starts as null and every
        /// numeric property starts at 0.
        /// </summary>
        public ServisIstek ServisKontrol { get; set; }
        public long Id { get; set; }
        public int Yili { get; set; }
        public long CsbmId { get; set; }
        public long CsbmKodu { get; set; }
        public string CsbmAdi { get; set; }
        public decimal Fiyati { get; set; }
        public long SeciliIlId { get; set; }
        public long SeciliIlceId { get; set; }
        public long SeciliBucakId { get; set; }
        public long SeciliKoyId { get; set; }
        public long SeciliMahalleId { get; set; }
        public long SeciliCsbmId { get; set; }
        /// <summary>
        /// Unlike the members above it, this is a field and not a property, and each row creates
        /// its own DataSet through this initializer.
        /// </summary>
        public DataSet Data = new DataSet();

        public SbtMahalleCsbmFiyatlariTablo()
        {
            ServisKontrol = new ServisIstek();
        }
    }


    [Serializable]
    public class SbtMahalleCsbmFiyatlariType
    {
        public string LogIslemNo { get; set; }
        public int Yili { get; set; }
        public int MahalleId { get; set; }
        /// <summary>
        /// The constructor does not assign CsbmId, so it starts at the int default of 0.
        /// </summary>
        public int CsbmId { get; set; }
        public List<SbtMahalleTablo> Mahalle { get; set; }
        public List<SbtMahalleCsbmFiyatlariTablo> Tablo { get; set; }

        public ServisIstek ServisKontrol { get; set; }
        public DataSet Data { get; set; }

        /// <summary>
        /// The auto-properties have no initializers, so without these assignments the lists,
        /// ServisKontrol and Data would be null. LogIslemNo starts as "0".
        /// </summary>
        public SbtMahalleCsbmFiyatlariType()
        {
            LogIslemNo = "0";
            Yili = 0;
            MahalleId = 0;
            Mahalle = new List<SbtMahalleTablo>();
            Tablo = new List<SbtMahalleCsbmFiyatlariTablo>();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
