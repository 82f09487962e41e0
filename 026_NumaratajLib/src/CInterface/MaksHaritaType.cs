/*
 * Serializable request and reply object for the IMaksHaritaSV operations, carrying four long ids,
 * a result flag and message, two nested records, a service control object and a DataSet.
 */
using System;
using System.Data;
using System.Data.Common;

using Kent.Common;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

using Numarataj.Lib.CLib;


namespace Numarataj.Lib.CInterface
{
    [Serializable]
    public class MaksHaritaType
    {
        public long NumMahalleId = 0;
        public long NumCsbmId = 0;
        public long NumBinaId = 0;
        public long AdresNo = 0;
        public bool IslemSonuc = false;
        public String IslemSonucAciklama = "";
        public NumGenelParametreCL genelParametre = new NumGenelParametreCL();
        public NumBagimsizBolumCL bagimsizBolumCL = new NumBagimsizBolumCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();
        /// <summary>
        /// Gives Data and ServisKontrol new instances in the same state as their initializers;
        /// every other field keeps its declared default.
        /// </summary>
        public MaksHaritaType()
        {
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
