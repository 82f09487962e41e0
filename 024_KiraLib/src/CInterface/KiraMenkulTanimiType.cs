/*
 * Bundles search values, several numeric keys, a text of group ids, a result flag with message, a
 * KiraMenkulTanimiCL and a NumBagimsizBolumCL record, a ServisIstek and a DataSet into one
 * serializable object.
 */
using System;
using System.Data;

using BelmeRo;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

using Kira.Lib.CLib;
using Numarataj.Lib.CLib;

namespace Kira.Lib.CInterface
{
    [Serializable()]
    public class KiraMenkulTanimiType
    {
        public Int32 aramaTuru = 0;
        public Int64 aramaKodu = 0;
        public string aramaAdi = "";

        public Int64 menkulkodu = 0;
        public Int64 AdresNo = 0;
        public Int64 BelediyeSicilKodu = 0;
        public Int64 BagimsizBolumId = 0;

        /// <summary>
        /// A single string; this type neither parses nor checks its content.
        /// </summary>
        public String aramaMenkulGrupIdleri = "";
        public Boolean IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public KiraMenkulTanimiCL KiraMenkulTanimi = new KiraMenkulTanimiCL();
        public NumBagimsizBolumCL BagimsizBolum = new NumBagimsizBolumCL();

        public ServisIstek ServisKontrol = new ServisIstek();

        public DataSet Data = new DataSet();
        #region Kurucular
        /// <summary>
        /// Only KiraMenkulTanimi and ServisKontrol are recreated here; BagimsizBolum and Data keep
        /// the instances from their initializers, so every object member is still non-null.
        /// </summary>
        public KiraMenkulTanimiType()
        {
            KiraMenkulTanimi = new KiraMenkulTanimiCL();
            ServisKontrol = new ServisIstek();
        }
        #endregion
    }
}
