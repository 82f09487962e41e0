/*
 * Holds the lookup criteria for a staff record type: a numeric mode, a code and a name. It also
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
    public class SulamaPersonelType
    {
        // SulamaPersonelCL bolge transfer Classlarından dolu geliyor. Ancak Tarihşer Charpeye hata veriyor
        public SulamaPersonelCL Bolge { get; set; }
        /// <summary>
        /// Liste has no initializer, so it is null until the constructor or a deserializer sets it.
        /// </summary>
        public List<SulamaPersonelCL> Liste { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        public DataSet Data { get; set; }

        /// <summary>
        /// The criteria start at 0 and "", and the constructor assigns those values once more.
        /// </summary>
        public Int32 aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";

        public Boolean IslemSonuc = false;
        public String IslemSonucAciklama = "";

        public SulamaPersonelType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            // Bolge holds a single SulamaPersonelCL; each instance gets its own empty list,
            // service object and DataSet.
            Bolge = new SulamaPersonelCL();
            Liste = new List<SulamaPersonelCL>();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
