/*
 * Carries the values aramaTuru, aramaKodu, aramaAdi and aramaId, one SbtGenelParametreCL, a list
 * of them and a ServisIstek, all in public fields that start at zero, empty or newly constructed.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtGenelParametreType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaId = 0;
        public SbtGenelParametreCL genelParametre = new SbtGenelParametreCL();
        public List<SbtGenelParametreCL> Liste = new List<SbtGenelParametreCL>();

        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// Sets every field again to the same value as its initializer, so each instance owns its
        /// own list and objects and none are shared between instances.
        /// </summary>
        public SbtGenelParametreType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaId = 0;
            genelParametre = new SbtGenelParametreCL();
            Liste = new List<SbtGenelParametreCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
