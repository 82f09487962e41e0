/*
 * Bundles aramaTuru, aramaKodu and aramaAdi with a result flag and text, one SbtGorevCL in Gorev,
 * a list of them in Liste and a ServisIstek, all as public fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtGorevType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        /// <summary>
        /// The constructor leaves this pair alone, so it stays false and "" until it is set.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public SbtGorevCL Gorev = new SbtGorevCL();
        public List<SbtGorevCL> Liste = new List<SbtGorevCL>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public SbtGorevType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            Gorev = new SbtGorevCL();
            Liste = new List<SbtGorevCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
