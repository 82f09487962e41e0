/*
 * Defines the data objects for a HayvanPazari ThkThs call. The GType carries an
 * EMobilKurumSorguCL, an EMobilSicilCL and an ECihazHayvanPazariThkThsCL plus BolgeId and two
 * nullable dates. The CType carries Makbuz values, a result flag and an EMobilHataCL.
 */
using System;
using System.ServiceModel;
using System.Data.SqlClient;

using BelmeRo.Lib.EMobil.Lib;
using GenThk.Lib.EMobil.Lib;



namespace Tahsilat.Lib.EMobil.Type
{
    public class ECihazGenThkHayvanPazariThkThsGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public BireyKurum.Lib.EMobil.Lib.EMobilSicilCL SicilClib { get; set; }
        public Tahsilat.Lib.EMobil.Lib.ECihazHayvanPazariThkThsCL HayvanPazariThkThsCLib { get; set; }

        public long BolgeId { get; set; }
        public DateTime? ThkThsTarihi { get; set; }
        public DateTime? TahsilatTarihi { get; set; }

        public ECihazGenThkHayvanPazariThkThsGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            SicilClib = new BireyKurum.Lib.EMobil.Lib.EMobilSicilCL();
            HayvanPazariThkThsCLib = new Tahsilat.Lib.EMobil.Lib.ECihazHayvanPazariThkThsCL();
            ThkThsTarihi = null;
            TahsilatTarihi = null;
            BolgeId = 0;

        }
    }

    public class ECihazGenThkHayvanPazariThkThsCType
    {
        public BelmeRo.Lib.EMobil.Lib.EMobilHataCL HataCLib { get; set; }

        public long MakbuzId { get; set; }
        public int MakbuzYili { get; set; }
        public long MakbuzNo { get; set; }
        public decimal MakbuzToplami { get; set; }


        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }

        /// <summary>
        /// Only HataCLib, MakbuzNo and MakbuzToplami are set here. IslemSonuc stays at its default
        /// of false and IslemSonucAciklama at null, whereas the Isgaliye CTypes start with true and
        /// an empty string.
        /// </summary>
        public ECihazGenThkHayvanPazariThkThsCType()
        {
            HataCLib = new BelmeRo.Lib.EMobil.Lib.EMobilHataCL();
            MakbuzNo = 0;
            MakbuzToplami = 0;
        }
    }
}
