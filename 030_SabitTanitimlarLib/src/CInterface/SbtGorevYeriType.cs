/*
 * Bundles aramaTuru, aramaKodu and aramaAdi with a result flag and message, one SbtGorevYeriCL in
 * GorevYeri, a list in Liste and a ServisIstek, all as public fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtGorevYeriType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        /// <summary>
        /// The constructor does not reset IslemSonuc or IslemSonucAciklama, so a new instance
        /// reports false with an empty message.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public SbtGorevYeriCL GorevYeri = new SbtGorevYeriCL();
        public List<SbtGorevYeriCL> Liste = new List<SbtGorevYeriCL>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public SbtGorevYeriType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            GorevYeri = new SbtGorevYeriCL();
            Liste = new List<SbtGorevYeriCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
