/*
 * Defines the query object for Pazar Grup lookups, which carries an EMobilKurumSorguCL and a
 * PazarYeriId. The result object holds an error holder and a list of ECihazPazarGrupCL entries.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Data.SqlClient;

using BelmeRo.Lib.EMobil.Lib;


namespace Tahsilat.Lib.EMobil.Type
{
    public class ECihazPazarGrupTahsilatGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        /// <summary>
        /// PazarYeriId is an int here, while ECihazPazarYeriCL stores it as a long. It is not set
        /// in the constructor and starts at zero.
        /// </summary>
        public int PazarYeriId { get; set; }
        public ECihazPazarGrupTahsilatGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();

        }
    }
    public class ECihazPazarGrupTahsilatCType
    {
        public BelmeRo.Lib.EMobil.Lib.EMobilHataCL HataCLib { get; set; }
        public List<Lib.ECihazPazarGrupCL> PazarGrub { get; set; }

        public ECihazPazarGrupTahsilatCType()
        {
            HataCLib = new BelmeRo.Lib.EMobil.Lib.EMobilHataCL();
            PazarGrub = new List<Lib.ECihazPazarGrupCL>();
        }
    }
}
