/*
 * Bundles aramaTuru, aramaKodu and aramaAdi with a result flag and message, one SbtGorevSinifiCL
 * in GorevSinifi, a list in Liste and a ServisIstek, all as public fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtGorevSinifiType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        /// <summary>
        /// The constructor does not touch IslemSonuc or IslemSonucAciklama, so they stay false and
        /// "" until a caller sets them.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public SbtGorevSinifiCL GorevSinifi = new SbtGorevSinifiCL();
        public List<SbtGorevSinifiCL> Liste = new List<SbtGorevSinifiCL>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public SbtGorevSinifiType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            GorevSinifi = new SbtGorevSinifiCL();
            Liste = new List<SbtGorevSinifiCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
