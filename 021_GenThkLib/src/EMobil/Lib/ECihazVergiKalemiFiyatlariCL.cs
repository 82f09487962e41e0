/*
 * Carries one price entry for a tax item, identified by region, year, group and item ids, with an
 * order number, a code, a name, a decimal price and a presence flag. After construction, every
 * number is zero, the name is empty and the flag is false.
 */
using System;

namespace GenThk.Lib.EMobil.Lib
    {
    public class ECihazVergiKalemiFiyatlariCL
        {
        public Int64 Id { get; set; }
        public Int64 BolgeId { get; set; }
        public int Yili { get; set; }
        public Int64 VergiGrubuId { get; set; }
        public Int64 Sira { get; set; }
        public Int64 VergiKalemiId { get; set; }
        public Int64 VergiKalemiKodu { get; set; }
        public string VergiKalemiAdi { get; set; }
        public Decimal VergiFiyat { get; set; }
        public bool VergiKalemiFiyatlariVarMi { get; set; }

        public ECihazVergiKalemiFiyatlariCL()
            {
            Id = 0;
            BolgeId = 0;
            Yili = 0;
            VergiGrubuId = 0;
            VergiKalemiId = 0;
            VergiKalemiKodu = 0;
            VergiKalemiAdi = "";
            VergiFiyat = 0;
            VergiKalemiFiyatlariVarMi = false;
            }
        }
    }
