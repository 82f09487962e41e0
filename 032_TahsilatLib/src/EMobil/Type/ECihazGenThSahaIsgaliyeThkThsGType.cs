/*
 * Defines the two data objects for a Saha Isgaliye ThkThs call. The GType bundles an
 * EMobilKurumSorguCL, an EMobilSicilCL and an ECihazSahaIsgaliyeThkThsCL with region, VergiKodu,
 * MakbuzNo and date fields. The CType carries Makbuz values, a result flag and an EMobilHataCL.
 * Both constructors create every nested object, so a caller can set nested fields on a new
 * instance without a null check.
 */
using System;
using System.ServiceModel;
using System.Data.SqlClient;

using BelmeRo.Lib.EMobil.Lib;


namespace Tahsilat.Lib.EMobil.Type
{
    public class ECihazGenThSahaIsgaliyeThkThsGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public BireyKurum.Lib.EMobil.Lib.EMobilSicilCL SicilClib { get; set; }
        public Tahsilat.Lib.EMobil.Lib.ECihazSahaIsgaliyeThkThsCL IsgaliyeThkThsCLib { get; set; }

        public long BolgeId { get; set; }
        public long VergiKodu { get; set; }
        public long MakbuzNo { get; set; }
        public DateTime? ThkThsTarihi { get; set; }
        public DateTime? TahsilatTarihi { get; set; }

        /// <summary>
        /// VergiKodu and MakbuzNo are not set here and stay zero. Both dates start null, so a
        /// missing date stays distinguishable from a real one.
        /// </summary>
        public ECihazGenThSahaIsgaliyeThkThsGType()
        {
            IsgaliyeThkThsCLib = new Tahsilat.Lib.EMobil.Lib.ECihazSahaIsgaliyeThkThsCL();
            KurumSorguCLib = new EMobilKurumSorguCL();
            SicilClib = new BireyKurum.Lib.EMobil.Lib.EMobilSicilCL();
            ThkThsTarihi = null;
            TahsilatTarihi = null;
            BolgeId = 0;

        }
    }
    public class ECihazGenThSahaIsgaliyeThkThsCType
    {
        public BelmeRo.Lib.EMobil.Lib.EMobilHataCL HataCLib { get; set; }


        public long MakbuzId { get; set; }
        public int MakbuzYili { get; set; }
        public long MakbuzNo { get; set; }
        public decimal MakbuzToplami { get; set; }


        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }


        public ECihazGenThSahaIsgaliyeThkThsCType()
        {
            HataCLib = new BelmeRo.Lib.EMobil.Lib.EMobilHataCL();

            MakbuzId = 0;
            MakbuzYili = 0;
            MakbuzNo = 0;
            MakbuzToplami = 0;

            // IslemSonuc starts true, so the result reads as success until something sets it to
            // false.
            IslemSonuc = true;
            IslemSonucAciklama = "";



        }
    }
}
