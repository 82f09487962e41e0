/*
 * Request and reply object for a parameter service. Yili and the VergiKalemi fields select what to
 * work on, veriCL carries a single GenThkOtoBilParCL record, and Liste carries a set of them.
 */
using BelmeRo.Lib.CIstek;
using GenThk.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;

namespace GenThk.Lib.CInterface
{
    public class GenThkOtoBilParType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
        public GenThkOtoBilParCL veriCL = new GenThkOtoBilParCL();
        public int Yili = 0;
        public long VergiKalemiKodu = 0;
        public long VergiKalemiId = 0;
        public string VergiKalemiOkumaSekli = "";
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        public List<GenThkOtoBilParCL> Liste = new List<GenThkOtoBilParCL>();
        public string LogIslemNo = "";

        public GenThkOtoBilParType()
        {
            // LogIslemNo starts as "0", which overrides the empty string from its initializer.
            LogIslemNo = "0";
            veriCL = new GenThkOtoBilParCL();
            Liste = new List<GenThkOtoBilParCL>();
            ServisKontrol = new ServisIstek();

        }
    }
}
