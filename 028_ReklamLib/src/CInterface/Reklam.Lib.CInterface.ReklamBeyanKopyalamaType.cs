/*
 * Bundles ids, two nullable dates, a result flag with its text, and related entity objects, a
 * kapsam list, a DataSet and a service request into one mutable holder with no behaviour beyond
 * its constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Reklam.Lib.CInterface
{
    public class ReklamBeyannKopyalamaType
    {
        public long BeyanId { get; set; }
        public long SicilKodu { get; set; }
        public long SicilId { get; set; }
        public DateTime? BaşlamaTarihi { get; set; }
        public DateTime? AsilisTarihi { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public BireyKurum.Lib.CLib.BvkSicilCL Sicil { get; set; }
        public BireyKurum.Lib.CLib.BvkBeyanCL Beyan { get; set; }
        public Reklam.Lib.CLib.BvkBeyanDetayReklamCL BvkBeyanDetayReklamCL { get; set; }
        public List<Reklam.Lib.CLib.BvkBeyanKapsamReklamCL> BvkBeyanKapsamReklamCLList { get; set; }
        public DataSet Data { get; set; }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }


        /// <summary>
        /// Starts with a failed result (false and empty text) and gives every reference member a
        /// fresh empty instance, so callers can fill nested objects or add to the kapsam list
        /// without null checks; the ids stay 0 and both dates stay null.
        /// </summary>
        public ReklamBeyannKopyalamaType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();            
            Beyan = new BireyKurum.Lib.CLib.BvkBeyanCL();
            BvkBeyanDetayReklamCL = new Reklam.Lib.CLib.BvkBeyanDetayReklamCL();
            BvkBeyanKapsamReklamCLList = new List<Reklam.Lib.CLib.BvkBeyanKapsamReklamCL>();
            Data = new DataSet();          
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
