/*
 * Carries search type, code and name, an outcome flag and message, one SbtBirimCL in birimBilgisi,
 * a list of them, a ServisIstek and a DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BelmeRo.Lib.CIstek;
using Kent;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CInterface
{
    [Serializable]
    public class SbtBirimType
    {
        #region Diger Instance
        #endregion

        #region Instance
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        #endregion

        #region Property
        public List<SbtBirimCL> Liste = new List<SbtBirimCL>();
        public SbtBirimCL birimBilgisi = new SbtBirimCL();

        public int AramaTuru { get; set; }
        public long AramaKodu { get; set; }
        public string AramaAdi { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        public DataSet Data { get; set; }
        #endregion

        /// <summary>
        /// AramaAdi is an auto-property without an initializer, so without this line it would be
        /// null rather than empty. Liste and birimBilgisi come from their initializers.
        /// </summary>
        public SbtBirimType()
        {
            AramaTuru = 0;
            AramaKodu = 0;
            AramaAdi = "";
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
