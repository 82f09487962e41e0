/*
 * Carries BeyanTipi, VergiKalemiKodu, VergiKalemiId and VergiKalemiOkumaSekli together with one
 * SbtMuafiyetCL, a list of them and a ServisIstek in public fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtMuafiyetType
    {
        /// <summary>
        /// The constructor does not reset these four fields, so they keep 0 or "" from their
        /// initializers.
        /// </summary>
        public int BeyanTipi = 0;
        public long VergiKalemiKodu = 0;
        public long VergiKalemiId = 0;
        public string VergiKalemiOkumaSekli = "";
        public string LogIslemNo = "";
        public SbtMuafiyetCL Muafiyet = new SbtMuafiyetCL();
        public List<SbtMuafiyetCL> Liste = new List<SbtMuafiyetCL>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public SbtMuafiyetType()
        {
            // Overrides the "" initializer, so LogIslemNo starts as "0".
            LogIslemNo = "0";
            Muafiyet = new SbtMuafiyetCL();
            Liste = new List<SbtMuafiyetCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
