/*
 * Serializable request and reply object for INumAdresSilmeSV, holding Tur and Id values, a result
 * flag and message, a service control object and a DataSet.
 */
using System;
using System.Data;
using System.Data.Common;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

namespace Numarataj.Lib.CInterface
{
    [Serializable]
    public class NumAdresSilmeType
    {
        public long Tur = 0;
        public long Id = 0;
        public bool IslemSonuc = false;
        public String IslemSonucAciklama = "";
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();
        /// <summary>
        /// Only ServisKontrol is re-created here; Data keeps the DataSet from its initializer.
        /// </summary>
        public NumAdresSilmeType()
        {
            ServisKontrol = new ServisIstek();
        }
    }
}
