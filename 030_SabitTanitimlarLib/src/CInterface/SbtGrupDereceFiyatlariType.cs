/*
 * Carries Yili and LogIslemNo together with one SbtGrupDereceFiyatlariCL, a list of
 * SbtGrupDereceFiyatlariTablo rows, a ServisIstek and a DataSet in public fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtGrupDereceFiyatlariType
    {
        /// <summary>
        /// The constructor does not assign Yili, so it keeps its initializer value of 0.
        /// </summary>
        public int Yili = 0;
        public string LogIslemNo = "";
        public SbtGrupDereceFiyatlariCL GrupDerceFiyatlari = new SbtGrupDereceFiyatlariCL();
        public List<SbtGrupDereceFiyatlariTablo> Tablo = new List<SbtGrupDereceFiyatlariTablo>();

        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();

        public SbtGrupDereceFiyatlariType()
        {
            // Replaces the "" initializer, so a new instance has LogIslemNo "0".
            LogIslemNo = "0";
            GrupDerceFiyatlari = new SbtGrupDereceFiyatlariCL();
            Tablo = new List<SbtGrupDereceFiyatlariTablo>();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
