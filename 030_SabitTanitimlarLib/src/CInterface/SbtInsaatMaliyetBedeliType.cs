/*
 * Carries the keys Yili and KullanimTuruId, one SbtInsaatMaliyetBedeliCL, a list of
 * SbtInsaatMaliyetBedeliTablo rows and a ServisIstek in public fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtInsaatMaliyetBedeliType
    {
        public int Yili = 0;
        public long KullanimTuruId = 0;
        public string LogIslemNo = "";
        public SbtInsaatMaliyetBedeliCL InsaatMaliyetBedeli = new SbtInsaatMaliyetBedeliCL();
        public List<SbtInsaatMaliyetBedeliTablo> Tablo = new List<SbtInsaatMaliyetBedeliTablo>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public SbtInsaatMaliyetBedeliType()
        {
            // Resets the keys to 0 and sets LogIslemNo to "0" in place of the "" initializer, so a
            // new instance has "0" rather than an empty string.
            Yili = 0;
            KullanimTuruId = 0;
            LogIslemNo = "0";
            InsaatMaliyetBedeli = new SbtInsaatMaliyetBedeliCL();
            Tablo = new List<SbtInsaatMaliyetBedeliTablo>();
            ServisKontrol = new ServisIstek();
        }
    }
}
