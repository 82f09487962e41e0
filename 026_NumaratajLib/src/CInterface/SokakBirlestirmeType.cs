/*
 * Serializable request and reply object carrying yeniId and eskiId, two sicil codes, an optional
 * IslemTarihi, a result flag and message, a service control object and a DataSet.
 */
using System;
using System.Data;

using Kent.Common;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

using Numarataj.Lib.CLib;


namespace Numarataj.Lib.CInterface
{
    [Serializable]
    public class SokakBirlestirmeType
    {
        public long yeniId = 0;
        public long eskiId = 0;
        public long BslSicilKodu = 0;
        public long BtsSicilKodu = 0;
        public bool IslemSonuc = false;
        public String IslemSonucAciklama = "";
        /// <summary>
        /// IslemTarihi is nullable and starts as null, so readers must check HasValue before using
        /// the date.
        /// </summary>
        public DateTime? IslemTarihi = null;
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();
        public SokakBirlestirmeType()
        {
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
