/*
 * Carries search values, an outcome flag and message, one SbtCezaMaddesiCL record, a list of them
 * and a ServisIstek, with no DataSet.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BelmeRo.Lib.CIstek;
using Kent;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtCezaMaddesiType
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
        public SbtCezaMaddesiCL CezaMaddesi = new SbtCezaMaddesiCL();
        public List<SbtCezaMaddesiCL> Liste = new List<SbtCezaMaddesiCL>();
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion

        /// <summary>
        /// Resets the search values and containers to their initializer defaults. IslemSonuc and
        /// IslemSonucAciklama keep false and an empty string from their initializers.
        /// </summary>
        public SbtCezaMaddesiType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            CezaMaddesi = new SbtCezaMaddesiCL();
            Liste = new List<SbtCezaMaddesiCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
