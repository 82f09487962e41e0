/*
 * Holds the lookup criteria for a channel record type: a numeric mode, a code and a name. It also
 * holds one record, a list of records, a DataSet and the result of the call.
 */
using System;
using System.Data;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.CIstek;
using System.Collections.Generic;
using GenThk.Lib.CLib;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class SulamaKanalType
    {
        // SulamaKanalCL bolge transfer Classlarından dolu geliyor. Ancak Tarihşer Charpeye hata veriyor
        public SulamaKanalCL Bolge { get; set; }
        /// <summary>
        /// Like the other auto-properties here, Liste is only made non-null by the constructor.
        /// </summary>
        public List<SulamaKanalCL> Liste { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        public DataSet Data { get; set; }

        /// <summary>
        /// The criteria default to 0 and "", and the constructor sets them to those values again.
        /// </summary>
        public Int32 aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";

        public Boolean IslemSonuc = false;
        public String IslemSonucAciklama = "";

        public SulamaKanalType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            // Bolge holds a single SulamaKanalCL despite its name; each instance gets a new
            // record, an empty list, a service object and a DataSet.
            Bolge = new SulamaKanalCL();
            Liste = new List<SulamaKanalCL>();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
