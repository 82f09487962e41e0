/*
 * Groups the keys SicilId, SicilKodu, MenkulKodu and BeyanId with a BvkSicilCL, a
 * NumBagimsizBolumCL and a KiraMenkulTanimiCL record, plus a DataSet, a ServisIstek and a result
 * flag with message, into one object.
 */
using System;
using System.Data;

using BelmeRo;
using BelmeRo.Lib.CIstek;

using Kira.Lib.CLib;
using Numarataj.Lib.CLib;
using BireyKurum.Lib.CLib;

namespace Kira.Lib.CInterface
{
    public class KiraMenkulTasimaType
    {

        public Int64 SicilId = 0;
        public Int64 SicilKodu = 0;
        public Int64 MenkulKodu = 0;

        public Int64 BeyanId = 0;

        public Boolean IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public BvkSicilCL Sicil = new BvkSicilCL();
        public NumBagimsizBolumCL BagimsizBolum = new NumBagimsizBolumCL();
        public KiraMenkulTanimiCL KiraMenkulTanimi = new KiraMenkulTanimiCL();

        public DataSet Data = new DataSet();

        public ServisIstek ServisKontrol = new ServisIstek();

        #region Kurucular
        /// <summary>
        /// Only the two result fields are reset here; every other member keeps the value from its
        /// initializer.
        /// </summary>
        public KiraMenkulTasimaType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
        }
        #endregion
    }
}
