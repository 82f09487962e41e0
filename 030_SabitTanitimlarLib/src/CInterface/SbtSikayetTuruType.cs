/*
 * Bundles aramaTuru, aramaKodu and aramaAdi with a result flag and message, one SbtSikayetTuruCL,
 * a list of them in Liste and a ServisIstek, all as public fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtSikayetTuruType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        /// <summary>
        /// The constructor does not touch IslemSonuc or IslemSonucAciklama, so a new instance has
        /// false and "".
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public SbtSikayetTuruCL SikayetTuru = new SbtSikayetTuruCL();
        public List<SbtSikayetTuruCL> Liste = new List<SbtSikayetTuruCL>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public SbtSikayetTuruType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            SikayetTuru = new SbtSikayetTuruCL();
            Liste = new List<SbtSikayetTuruCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
