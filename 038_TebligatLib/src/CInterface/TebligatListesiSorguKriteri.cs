/*
 * A serializable set of query criteria with no constructor. After construction Istek, BolumTipi
 * and BeyanTipi are null, both dates are null and every number is zero, so callers must set any
 * reference they read.
 */
using System;
using BelmeRo.Lib.CIstek;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class TebligatListesiSorguKriteri
    {
        public ServisIstek Istek
        {
            get; set;
        }
        public long BslSicilKodu 
        {
            get; set;
        }
        public long BtsSicilKodu
        {
            get; set;
        }
        public DateTime? BslDuzenTarihi
        {
            get; set;
        }
        public DateTime? BtsDuzenTarihi
        {
            get; set;
        }
        public int VergiGrubuKodu
        {
            get; set;
        }
        public int RaporTipi
        {
            get; set;
        }
        public int TebligDurumu
        {
            get; set;
        }
        /// <summary>
        /// Holds one int value, not a collection.
        /// </summary>
        public int KullaniciIdler
        {
            get; set;
        }
        public long BslVergiKalemi
        {
            get; set;
        }
        public long BtsVergiKalemi
        {
            get; set;
        }
        public long MahalleId
        {
            get; set;
        }
        public long CsbmId
        {
            get; set;
        }
        /// <summary>
        /// BolumTipi and BeyanTipi are strings here, whereas the list types in this namespace hold
        /// them as int.
        /// </summary>
        public string BolumTipi
        {
            get; set;
        }
        public string BeyanTipi
        {
            get; set;
        }
    }

}
