/*
 * Groups lookup values (BeyanTipKodu, Yil, BolgeId), an outcome flag with its message, a DataSet
 * and two typed lists alongside a ServisIstek. All of these are public and mutable, so a caller
 * fills and reads them directly.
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
    public class BeyanTipiType
    {
        #region Instance
        #endregion

        #region Property
        public ServisIstek ServisKontrol { get; set; }
        /// <summary>
        /// Created by its initializer and never reset by the constructor, so each instance starts
        /// with its own empty list.
        /// </summary>
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        public List<SbtBeyanTipiVergiKalemiCL> BeyanTipi = new List<SbtBeyanTipiVergiKalemiCL>();
        #endregion

        #region Servis Baglantisi

        public int BeyanTipKodu { get; set; }
        public int Yil { get; set; }
        public long BolgeId { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public DataSet Data = new DataSet();
        #endregion

        public BeyanTipiType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
