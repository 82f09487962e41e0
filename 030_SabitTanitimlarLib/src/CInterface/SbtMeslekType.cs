/*
 * Bundles aramaTuru, aramaKodu and aramaAdi with a result flag and message, one SbtMeslekCL in
 * Meslek, a list in Liste and a ServisIstek, all as public fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtMeslekType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        /// <summary>
        /// The constructor does not assign IslemSonuc or IslemSonucAciklama, so they hold false and
        /// "" until set.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public SbtMeslekCL Meslek = new SbtMeslekCL();
        public List<SbtMeslekCL> Liste = new List<SbtMeslekCL>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public SbtMeslekType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            Meslek = new SbtMeslekCL();
            Liste = new List<SbtMeslekCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
