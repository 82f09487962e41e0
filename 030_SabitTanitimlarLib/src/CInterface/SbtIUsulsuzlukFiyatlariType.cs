/*
 * Bundles a year, a VergikalemiId, LogIslemNo, a list of SbtUsulsuzlukFiyatlariTablo rows, a
 * ServisIstek and a DataSet, all as auto-properties.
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
    public class SbtIUsulsuzlukFiyatlariType
    {
        #region Diger Instance
        #endregion

        #region Instance
        #endregion

        #region Property

        public int Yili { get; set; }
        public int VergikalemiId { get; set; }
        public string LogIslemNo { get; set; }
        public List<SbtUsulsuzlukFiyatlariTablo> Tablo { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        public DataSet Data { get; set; }
        #endregion


        /// <summary>
        /// None of the auto-properties has an initializer, so each gets its start value here: 0 for
        /// both numbers, the text "0" for LogIslemNo, and new empty containers.
        /// </summary>
        public SbtIUsulsuzlukFiyatlariType()
        {
            Yili = 0;
            VergikalemiId = 0;
            LogIslemNo = "0";
            Tablo = new List<SbtUsulsuzlukFiyatlariTablo>();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
