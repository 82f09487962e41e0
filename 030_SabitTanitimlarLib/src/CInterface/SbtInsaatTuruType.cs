/*
 * Holds one SbtInsaatTuruCL, a list of them, LogIslemNo, a ServisIstek and a DataSet in public
 * fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtInsaatTuruType
    {
        public string LogIslemNo = "";
        public SbtInsaatTuruCL InsaatTuru = new SbtInsaatTuruCL();
        public List<SbtInsaatTuruCL> Liste = new List<SbtInsaatTuruCL>();

        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// dsInsaatTur is created only here, and the constructor does not replace it.
        /// </summary>
        public DataSet dsInsaatTur = new DataSet();

        public SbtInsaatTuruType()
        {
            // Overrides the "" initializer, so a new instance has LogIslemNo "0".
            LogIslemNo = "0";
            InsaatTuru = new SbtInsaatTuruCL();
            Liste = new List<SbtInsaatTuruCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
