/*
 * Carries an aramaBolgeId filter, search values, a MaxKodu number, an outcome flag and message,
 * and one SbtFiyatGrubuCL with a list of them. It also holds a separate list of SbtBolgeCL and a
 * ServisIstek.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BelmeRo.Lib.CIstek;
using Kent;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtFiyatGrubuType
    {
        #region Active List
        public long aramaBolgeId = 0;
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        /// <summary>
        /// Of the search-and-code fields declared with it, MaxKodu is the one the constructor
        /// leaves alone, so it relies on its initializer for 0.
        /// </summary>
        public long MaxKodu = 0;
        #endregion

        #region Instance
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        #endregion

        #region Property
        public SbtFiyatGrubuCL FiyatGrubu = new SbtFiyatGrubuCL();
        public List<SbtFiyatGrubuCL> Liste = new List<SbtFiyatGrubuCL>();
        /// <summary>
        /// Held apart from Liste, so SbtBolgeCL items and SbtFiyatGrubuCL items never share one
        /// collection.
        /// </summary>
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion

        public SbtFiyatGrubuType()
        {
            aramaBolgeId = 0;
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            FiyatGrubu = new SbtFiyatGrubuCL();
            Liste = new List<SbtFiyatGrubuCL>();
            BolgeListe = new List<SbtBolgeCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
