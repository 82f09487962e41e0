/*
 * Carries the keys Id, FaaliyetTuruId and Tip together with one SbtGrupDereceKademeCL, its Tablo
 * rows, a list of SbtFaaliyetTuruCL, a DataSet and a ServisIstek in public fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtGrupDereceKademeType
    {
        /// <summary>
        /// The constructor does not assign Id, FaaliyetTuruId or Tip, so each of them starts at 0
        /// from its initializer.
        /// </summary>
        public long Id = 0;
        public long FaaliyetTuruId = 0;
        public int Tip = 0;
        public string LogIslemNo = "";
        /// <summary>
        /// Data is created only by this initializer, and the constructor does not replace it.
        /// </summary>
        public DataSet Data = new DataSet();
        public SbtGrupDereceKademeCL GrupDereceKademe = new SbtGrupDereceKademeCL();
        public List<SbtGrupDereceKademeTablo> Tablo = new List<SbtGrupDereceKademeTablo>();
        public List<SbtFaaliyetTuruCL> FaaliyetTuruListe = new List<SbtFaaliyetTuruCL>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public SbtGrupDereceKademeType()
        {
            // Replaces the "" initializer, so LogIslemNo starts as "0".
            LogIslemNo = "0";
            GrupDereceKademe = new SbtGrupDereceKademeCL();
            Tablo = new List<SbtGrupDereceKademeTablo>();
            FaaliyetTuruListe = new List<SbtFaaliyetTuruCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
