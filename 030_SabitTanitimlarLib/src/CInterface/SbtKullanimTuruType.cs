/*
 * Holds one SbtKullanimTuruCL, a list of them, LogIslemNo, a ServisIstek and a DataSet in public
 * fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtKullanimTuruType
    {
        public string LogIslemNo = "";
        public SbtKullanimTuruCL KullanimTuru = new SbtKullanimTuruCL();
        public List<SbtKullanimTuruCL> Liste = new List<SbtKullanimTuruCL>();

        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// Created only by this initializer, because the constructor does not assign dsKulanimTuru.
        /// </summary>
        public DataSet dsKulanimTuru = new DataSet();

        public SbtKullanimTuruType()
        {
            // Sets LogIslemNo to "0" in place of the "" initializer.
            LogIslemNo = "0";
            KullanimTuru = new SbtKullanimTuruCL();
            Liste = new List<SbtKullanimTuruCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
