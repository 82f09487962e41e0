/*
 * Bundles aramaTuru, aramaKodu and aramaAdi with a result flag and message, one SbtUnvanCL, a list
 * of them and a ServisIstek, in a class marked serializable.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CInterface
{
    /// <summary>
    /// With this attribute, binary serialization writes every field, so the types SbtUnvanCL and
    /// ServisIstek must also be serializable or serialization throws.
    /// </summary>
    [Serializable]
    public class SbtUnvanType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        /// <summary>
        /// The constructor does not reset the result pair, so it stays false and "".
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public SbtUnvanCL Unvan = new SbtUnvanCL();
        public List<SbtUnvanCL> Liste = new List<SbtUnvanCL>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public SbtUnvanType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            Unvan = new SbtUnvanCL();
            Liste = new List<SbtUnvanCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
