/*
 * Holds search values, an outcome flag and message, one SbtTapuRayicGidecegiYerCL record, a
 * ServisIstek and a DataSet; there is no list of records.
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
    public class TapuRayicGidecegiYerType
    {
        #region Diger Instance
        #endregion

        #region Instance
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        #endregion

        #region Property
        public SbtTapuRayicGidecegiYerCL TapuRayicGidecegiYer = new SbtTapuRayicGidecegiYerCL();

        #endregion

        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();

        #endregion
        public DataSet Data = new DataSet();

        /// <summary>
        /// Recreates only the record and ServisKontrol. aramaTuru, aramaKodu and aramaAdi stay 0, 0
        /// and an empty string from their initializers, and Data keeps its initializer DataSet.
        /// </summary>
        public TapuRayicGidecegiYerType()
        {
            TapuRayicGidecegiYer = new SbtTapuRayicGidecegiYerCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
