/*
 * Holds the lookup criteria for one item type: a numeric mode, a code and a name. It also holds a
 * single record, a list of records, a DataSet and the result of the call.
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
    public class SulamaIsTuruType
    {
        // SulamaIsTuruCL bolge transfer Classlarından dolu geliyor. Ancak Tarihşer Charpeye hata veriyor
        public SulamaIsTuruCL Bolge { get; set; }
        /// <summary>
        /// Liste and Bolge are auto-properties with no initializer, so the constructor is what
        /// makes them non-null.
        /// </summary>
        public List<SulamaIsTuruCL> Liste { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        public DataSet Data { get; set; }

        /// <summary>
        /// The three criteria start at 0 and "" and are set again to the same values in the
        /// constructor.
        /// </summary>
        public Int32 aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";

        public Boolean IslemSonuc = false;
        public String IslemSonucAciklama = "";

        public SulamaIsTuruType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            // Bolge holds a single SulamaIsTuruCL and Liste holds many; each instance gets its own
            // empty list.
            Bolge = new SulamaIsTuruCL();
            Liste = new List<SulamaIsTuruCL>();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
