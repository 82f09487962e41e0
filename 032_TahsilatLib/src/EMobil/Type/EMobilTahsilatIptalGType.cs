/*
 * Defines the Tahsilat Iptal exchange. The GType names the tahsilat by IslemNo,
 * TahsilatReferansNo, MakbuzYili and MakbuzNo, together with an IptalTarihi and IptalNedeni. The
 * CType returns an Onay flag and an error holder.
 */
using System;
using System.Data.SqlClient;
using Tahsilat.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace Tahsilat.Lib.EMobil.Type
{
    public class EMobilTahsilatIptalGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public string IslemNo { get; set; }
        public string TahsilatReferansNo { get; set; }
        public int MakbuzYili { get; set; }
        public long MakbuzNo { get; set; }
        public DateTime IptalTarihi { get; set; }
        public string IptalNedeni { get; set; }

        public EMobilTahsilatIptalGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            MakbuzYili = 0;
            MakbuzNo = 0;
            IslemNo = "";
            TahsilatReferansNo = "";
            // IptalTarihi cannot be null, so it starts at 1900-01-01, and the strings start empty.
            IptalTarihi = new DateTime(1900, 1, 1);
            IptalNedeni = "";
        }
    }
    public class EMobilTahsilatIptalCType
    {
        /// <summary>
        /// Onay starts false, so a result that nobody fills in reports Onay as false.
        /// </summary>
        public bool Onay { get; set; }
        public EMobilHataCL HataCLib { get; set; }

        public EMobilTahsilatIptalCType()
        {
            Onay = false;
            HataCLib = new EMobilHataCL();
        }
    }
}
