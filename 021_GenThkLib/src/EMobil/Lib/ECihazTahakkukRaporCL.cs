/*
 * Holds one report row: a count, a tax item name and a decimal total. The constructor starts them
 * at zero, an empty name and zero.
 */
using System;

namespace GenThk.Lib.EMobil.Lib
    {
    public class ECihazTahakkukRaporCL
        {
        public Int64 TahakkukSayisi { get; set; }
        public string VergiKalemiAdi { get; set; }
        public Decimal Toplam { get; set; }

        public ECihazTahakkukRaporCL()
            {
            TahakkukSayisi = 0;
            VergiKalemiAdi = "";
            Toplam = 0;
            }
        }
    }
