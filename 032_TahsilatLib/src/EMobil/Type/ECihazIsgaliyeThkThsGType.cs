/*
 * Defines the data objects for an Isgaliye ThkThs call, in the same shape as the Saha Isgaliye
 * pair but with no VergiKodu or MakbuzNo on the GType. The GType wraps an ECihazIsgaliyeThkThsCL
 * with EMobilKurumSorguCL, EMobilSicilCL, BolgeId and two nullable dates. The CType carries Makbuz
 * values with a result flag and an EMobilHataCL.
 */
using System;
using System.ServiceModel;
using System.Data.SqlClient;

using BelmeRo.Lib.EMobil.Lib;


namespace Tahsilat.Lib.EMobil.Type
{
    public class ECihazGenThIsgaliyeThkThsGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public BireyKurum.Lib.EMobil.Lib.EMobilSicilCL SicilClib { get; set; }
        public Tahsilat.Lib.EMobil.Lib.ECihazIsgaliyeThkThsCL IsgaliyeThkThsCLib { get; set; }

        public long BolgeId { get; set; }
        public DateTime? ThkThsTarihi { get; set; }
        public DateTime? TahsilatTarihi { get; set; }

        public ECihazGenThIsgaliyeThkThsGType()
        {
            IsgaliyeThkThsCLib = new Tahsilat.Lib.EMobil.Lib.ECihazIsgaliyeThkThsCL();
            KurumSorguCLib = new EMobilKurumSorguCL();
            SicilClib = new BireyKurum.Lib.EMobil.Lib.EMobilSicilCL();
            ThkThsTarihi = null;
            TahsilatTarihi = null;
            BolgeId = 0;

        }
    }
    public class ECihazGenThIsgaliyeThkThsCType
    {
        public BelmeRo.Lib.EMobil.Lib.EMobilHataCL HataCLib { get; set; }


        public long MakbuzId { get; set; }
        public int MakbuzYili { get; set; }
        public long MakbuzNo { get; set; }
        public decimal MakbuzToplami { get; set; }


        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }


        /// <summary>
        /// IslemSonuc begins true and IslemSonucAciklama empty, so a handler only has to change
        /// them on failure.
        /// </summary>
        public ECihazGenThIsgaliyeThkThsCType()
        {
            HataCLib = new BelmeRo.Lib.EMobil.Lib.EMobilHataCL();

            MakbuzId = 0;
            MakbuzYili = 0;
            MakbuzNo = 0;
            MakbuzToplami = 0;

            IslemSonuc = true;
            IslemSonucAciklama = "";



        }
    }
}
