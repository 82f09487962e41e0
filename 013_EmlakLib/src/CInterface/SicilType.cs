/*
 * Serializable search holder for registry lookups. It carries search type, code, name, identity
 * number, id, tax number and last-payment date, along with the result: one registry record, a list
 * of records, a DataSet and the service object. The constructor resets the search values to 0 or
 * empty and recreates the record, list and service object.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;


namespace Emlak.Lib.CInterface
{
    [Serializable()]
    public class SicilType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaTcKimlikNo = 0;
        public long aramaID = 0;
        public long aramaVergiNo = 0;
        /// <summary>
        /// This date is neither nullable nor set by the constructor, so it holds DateTime.MinValue
        /// until assigned.
        /// </summary>
        public DateTime aramaSonOdemeTarihi;
        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        public System.Collections.Generic.List<BireyKurum.Lib.CLib.BvkSicilCL> Liste = new List<BireyKurum.Lib.CLib.BvkSicilCL>();

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// Only the initializer creates dsSicilListesi, and the constructor does not touch it, so
        /// it starts as an empty DataSet.
        /// </summary>
        public DataSet dsSicilListesi = new DataSet();


        /// <summary>
        /// The constructor replaces the objects the initializers already created, so each new
        /// instance ends up with fresh, empty objects.
        /// </summary>
        public SicilType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaVergiNo = 0;
            aramaID = 0;
            aramaTcKimlikNo = 0;
            Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
            Liste = new System.Collections.Generic.List<BireyKurum.Lib.CLib.BvkSicilCL>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
