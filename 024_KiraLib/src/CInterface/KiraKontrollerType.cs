/*
 * Groups a numeric KontrolTuru, a ServisIstek, a DataSet and a success flag with its message into
 * one serializable object, so the DataSet travels with the rest.
 */
using System;
using System.Data;

using BelmeRo;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

using Kira.Lib.CLib;
using Numarataj.Lib.CLib;
using BireyKurum.Lib.CLib;

namespace Kira.Lib.CInterface
{
    [Serializable()]
    public class KiraKontrollerType
    {
        public Int64 KontrolTuru { get; set; }

        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();

        public Boolean IslemSonuc = false;
        public string IslemSonucAciklama = "";
        #region Kurucular
        /// <summary>
        /// Resets each member to the value its initializer already gives, so a fresh instance has
        /// KontrolTuru 0, IslemSonuc false and an empty DataSet.
        /// </summary>
        public KiraKontrollerType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
            KontrolTuru = 0;
        }
        #endregion
    }
}
