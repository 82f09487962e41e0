/*
 * Holds the data for one SbtGecikmeOranlariCL record, the list of SbtGecikmeOranlariTablo rows,
 * the keys _id and GecikmeTipi, and a ServisIstek, all as public mutable fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtGecikmeOranlariType
    {
        public long _id = 0;
        public int GecikmeTipi = 0;
        public string LogIslemNo = "";
        public SbtGecikmeOranlariCL GecikmeOranlari = new SbtGecikmeOranlariCL();
        public List<SbtGecikmeOranlariTablo> Tablo = new List<SbtGecikmeOranlariTablo>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public SbtGecikmeOranlariType()
        {
            GecikmeTipi = 0;
            // The constructor replaces the empty-string initializer, so a new instance has
            // LogIslemNo "0" rather than "".
            LogIslemNo = "0";
            GecikmeOranlari = new SbtGecikmeOranlariCL();
            Tablo = new List<SbtGecikmeOranlariTablo>();
            ServisKontrol = new ServisIstek();
        }
    }
}
