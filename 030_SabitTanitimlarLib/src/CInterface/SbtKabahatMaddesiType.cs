/*
 * Bundles aramaTuru, aramaKodu and aramaAdi with a result flag and message, one
 * SbtKabahatMaddesiCL, a list of them in Liste and a ServisIstek, all as public fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtKabahatMaddesiType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        /// <summary>
        /// The constructor leaves IslemSonuc and IslemSonucAciklama untouched, so they start as
        /// false and "" from their initializers.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public SbtKabahatMaddesiCL KabahatMaddesi = new SbtKabahatMaddesiCL();
        public List<SbtKabahatMaddesiCL> Liste = new List<SbtKabahatMaddesiCL>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public SbtKabahatMaddesiType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            KabahatMaddesi = new SbtKabahatMaddesiCL();
            Liste = new List<SbtKabahatMaddesiCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
