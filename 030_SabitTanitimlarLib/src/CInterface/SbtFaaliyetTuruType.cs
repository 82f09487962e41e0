/*
 * Holds search values, an outcome flag and message, one SbtFaaliyetTuruCL record, a list of them
 * and a ServisIstek.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BelmeRo.Lib.CIstek;
using Kent;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtFaaliyetTuruType
    {
        #region Active List
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        #endregion

        #region Instance
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        #endregion

        #region Property
        public SbtFaaliyetTuruCL FaaliyetTuru = new SbtFaaliyetTuruCL();
        public List<SbtFaaliyetTuruCL> Liste = new List<SbtFaaliyetTuruCL>();
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion

        /// <summary>
        /// Replaces the initializer objects with new ones of the same kind. A new instance starts
        /// with a zero code, an empty name, an empty list and a freshly constructed
        /// SbtFaaliyetTuruCL. The outcome fields keep their initializer values.
        /// </summary>
        public SbtFaaliyetTuruType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            FaaliyetTuru = new SbtFaaliyetTuruCL();
            Liste = new List<SbtFaaliyetTuruCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
