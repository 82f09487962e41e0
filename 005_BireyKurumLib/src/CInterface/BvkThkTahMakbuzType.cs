/*
 * Holds one tahakkuk detail line with its amounts, an optional VadeTarihi and MakbuzBaslikId, plus
 * the result flag, message, DataSet and ServisIstek used for a service round trip.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Data;

namespace BireyKurum.Lib.CInterface
{
    public class BvkThkTahMakbuzType
    {
        public long TahakkukDetayId = 0;
        public long SuEndexId = 0;
        public string TahakkukAciklama = "";
        public string BeyanTipiOzelAciklama = "";
        /// <summary>
        /// Null means no date has been supplied.
        /// </summary>
        public DateTime? VadeTarihi = null;
        public decimal Tahakkuk = 0.0000M;
        public decimal IptalTahakkuk = 0.0000M;
        public long MakbuzBaslikId = 0;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        public BvkThkTahMakbuzType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
        }
    }
}
