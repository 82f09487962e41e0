/*
 * Holds the criteria for a collection report: an income group, the record to accrue, a user record
 * range, an accrual date range and a report type. It also holds a DataSet for results and a record
 * object.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using System;
using System.Data;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class MobilTahsilatRaporlariType
    {
        public ServisIstek ServisKontrol { get; set; }
        public int GelirGrubuId { get; set; }
        public long TahakkukEdilecekSicilId { get; set; }
        public long BslKullaniciSicilId { get; set; }
        public long BtsKullaniciSicilId { get; set; }
        /// <summary>
        /// Null at either end leaves that side of the date range open; the constructor starts both
        /// as null.
        /// </summary>
        public DateTime? BslTahakkukTarihi { get; set; }
        public DateTime? BtsTahakkukTarihi { get; set; }
        public int RaporTipi { get; set; }
        public DataSet Data { get; set; }
        /// <summary>
        /// These string filters have no initializer and the constructor does not set them, so they
        /// stay null until assigned.
        /// </summary>
        public string TahakkukEdilecekSiciller { get; set; }
        public string KullaniciSicilleri { get; set; }

        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BvkSicilCL();


        /// <summary>
        /// Every numeric criterion starts at 0 and both dates start as null.
        /// </summary>
        public MobilTahsilatRaporlariType()
        {
            GelirGrubuId = 0;
            TahakkukEdilecekSicilId = 0;
            BslKullaniciSicilId = 0;
            BtsKullaniciSicilId = 0;
            BslTahakkukTarihi = null;
            BtsTahakkukTarihi = null;
            RaporTipi = 0;
            Data = new DataSet();
            Sicil = new BvkSicilCL();
        }
    }
}
