/*
 * Uses one class for both the query and the result of a Pazar Yeri tahsilat call. It holds the
 * filter fields, a list of ECihazPazarYeriCL, the Makbuz series, count, total and date, and the
 * sorgu and error holders.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Data.SqlClient;

using BelmeRo.Lib.EMobil.Lib;


namespace Tahsilat.Lib.EMobil.Type
{
    public class ECihazPazarYeriTahsilatType
    {
        public int PazarYeriId { get; set; }
        public string GrupKodu { get; set; }
        public int AlanKodu { get; set; }
        public List<Lib.ECihazPazarYeriCL> PazarYerleri { get; set; }
        public string BslBtsMakbuzSeri { get; set; }
        public int MakbuzAdet { get; set; }
        public decimal MakbuzToplam { get; set; }
        public DateTime? MakbuzTarihi { get; set; }

        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public BelmeRo.Lib.EMobil.Lib.EMobilHataCL HataCLib { get; set; }


        public ECihazPazarYeriTahsilatType()
        {
            PazarYeriId = 0;
            GrupKodu = "";
            AlanKodu = 0;
            PazarYerleri = new List<Lib.ECihazPazarYeriCL>();
            BslBtsMakbuzSeri = "";
            MakbuzAdet = 0;
            MakbuzToplam = 0;
            // MakbuzTarihi is nullable but is set to new DateTime(), which is 0001-01-01 00:00.
            // HasValue is therefore true from construction, and a null check will not detect an
            // unset date.
            MakbuzTarihi = new DateTime();
            KurumSorguCLib = new EMobilKurumSorguCL();
            HataCLib = new BelmeRo.Lib.EMobil.Lib.EMobilHataCL();

        }
    }
}
