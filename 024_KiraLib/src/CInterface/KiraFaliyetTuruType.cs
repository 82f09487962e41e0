/*
 * Bundles search values, a result flag with its message, one KiraFaliyetTuruCL record, a
 * ServisIstek and a DataSet into one serializable object whose members are all public and start
 * non-null.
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
    public class KiraFaliyetTuruType
    {
        /// <summary>
        /// The search fields start as 0 and the empty string; nothing in this type reads or checks
        /// them.
        /// </summary>
        public Int32 aramaTuru = 0;
        public Int64 aramaKodu = 0;
        public string aramaAdi = "";

        public Boolean IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public KiraFaliyetTuruCL KiraFaliyetTuru = new KiraFaliyetTuruCL();

        public ServisIstek ServisKontrol = new ServisIstek();

        public DataSet Data = new DataSet();

        #region Kurucular
        /// <summary>
        /// Field initializers run before this body, so each instance keeps the two objects created
        /// here rather than those from the declarations.
        /// </summary>
        public KiraFaliyetTuruType()
        {
            KiraFaliyetTuru = new KiraFaliyetTuruCL();
            ServisKontrol = new ServisIstek();
        }
        #endregion
    }
}
