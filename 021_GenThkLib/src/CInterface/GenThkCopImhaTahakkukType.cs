/*
 * Carries the parameters and results of a cop imha tahakkuk run as public fields. It has a region,
 * year and code range with optional date bounds, Hesap-prefixed values for one computed row, a
 * list of tahakkuk ids, and a string result. It also holds a DataSet and a ServisIstek.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using System.Data;

namespace GenThk.Lib.CInterface
{
    public class GenThkCopImhaTahakkukType
    {
        public Int64 BolgeId = 0;
        public int TahakkukYili = 0;
        public Int64 VergiId = 0;
        public Int64 FiyatGrubuId = 0;
        public Int64 BslSicilKodu = 0;
        public Int64 BtsSicilKodu = 0;
        public DateTime? BslTarih = null;
        public DateTime? BtsTarih = null;
        public int HesapYili = 0;
        public Int64 HesapBolgeId = 0;
        public Int64 HesapSicilId = 0;
        public Int64 HesapVergiId = 0;
        public decimal HesapMiktar = 0;
        public decimal HesapToplam = 0;
        public DateTime? HesapTahakkukTarihi = null;
        public DateTime? HesapVadeTarihi = null;
        public DateTime? HesapBslTarih = null;
        public DateTime? HesapBtsTarih = null;
        /// <summary>
        /// Starts empty; ids are held as Int64 values.
        /// </summary>
        public List<Int64> YukTahakkukId = new List<Int64>();
        /// <summary>
        /// Unlike the other types here, the result is a string rather than a bool, and it starts
        /// empty.
        /// </summary>
        public string IslemSonuc = "";
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// The initializers have already created Data and ServisKontrol, and this constructor
        /// replaces both with fresh instances.
        /// </summary>
        public GenThkCopImhaTahakkukType()
        {
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
