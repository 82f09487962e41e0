/*
 * Carries a year and a search type, an outcome flag and message, one SbtYillikOranlarCL record, a
 * ServisIstek and a DataSet.
 */
using System;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BelmeRo.Lib.CIstek;
using Kent;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CInterface
{
    [Serializable]
    public class SbtArsaAraziFiyatArtisType
    {
        #region Diger Instance
        #endregion

        #region Instance
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        #endregion

        #region Property

        public int AramaYili { get; set; }
        public int AramaTuru { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        public DataSet Data { get; set; }
        #endregion

        public SbtYillikOranlarCL SbtYillikOranlar = new SbtYillikOranlarCL();

        /// <summary>
        /// Only ServisKontrol and Data are set here. AramaYili and AramaTuru keep the int default
        /// 0, and the rest come from their initializers.
        /// </summary>
        public SbtArsaAraziFiyatArtisType()
        {
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
