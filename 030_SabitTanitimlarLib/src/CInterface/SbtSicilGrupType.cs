/*
 * Mixes public fields for aramaTuru, aramaKodu, aramaAdi and the result pair with auto-properties
 * for one SbtSicilGrupCL, its list, a ServisIstek and a DataSet, in a class marked serializable.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.Lib.CInterface
{
    [Serializable]
    public class SbtSicilGrupType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        /// <summary>
        /// These auto-properties have no initializers, so the constructor is what keeps them from
        /// being null.
        /// </summary>
        public SbtSicilGrupCL SicilGrup { get; set; }
        public List<SbtSicilGrupCL> Liste { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        public DataSet Data { get; set; }

        public SbtSicilGrupType()
        {
            // Assigns the search fields and creates each property object, and leaves IslemSonuc
            // and IslemSonucAciklama at false and "".
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            SicilGrup = new SbtSicilGrupCL();
            Liste = new List<SbtSicilGrupCL>();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
