/*
 * Holds one SbtBolgeCL with a list of them, an SbtBirimCL, search values, an outcome flag and
 * message, a ServisIstek and a DataSet.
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
    public class SbtBolgeType
    {
        #region Active List
        public SbtBolgeCL Bolge { get; set; }
        /// <summary>
        /// The constructor never assigns Birim, so it is null on a new instance until a caller sets
        /// it.
        /// </summary>
        public SbtBirimCL Birim { get; set; }
        public List<SbtBolgeCL> Liste { get; set; }
        #endregion

        #region Instance
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol { get; set; }
        #endregion
        public DataSet Data { get; set; }

        /// <summary>
        /// Bolge, Liste, ServisKontrol and Data are auto-properties, so these assignments are their
        /// only source of non-null values.
        /// </summary>
        public SbtBolgeType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            Bolge = new SbtBolgeCL();
            Liste=new List<SbtBolgeCL>();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
