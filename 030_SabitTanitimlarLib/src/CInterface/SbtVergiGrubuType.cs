/*
 * Bundles aramaTuru, aramaKodu and aramaAdi with a result flag and message, one SbtVergiGrubuCL in
 * vergiGrubu, a list in Liste and a ServisIstek, all as public fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtVergiGrubuType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        /// <summary>
        /// The constructor does not assign IslemSonuc or IslemSonucAciklama, so they start as false
        /// and "".
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public SbtVergiGrubuCL vergiGrubu = new SbtVergiGrubuCL();
        public List<SbtVergiGrubuCL> Liste = new List<SbtVergiGrubuCL>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public SbtVergiGrubuType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            vergiGrubu = new SbtVergiGrubuCL();
            Liste = new List<SbtVergiGrubuCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
