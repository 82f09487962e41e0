/*
 * Holds search inputs (aramaTuru, aramaKodu, aramaAdi), an outcome flag and message, one
 * SbtAracMarkaCL record, a list of them, a DataSet and a ServisIstek, all as public fields.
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
    public class SbtAracMarkaType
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
        public SbtAracMarkaCL AracMarka = new SbtAracMarkaCL();
        public List<SbtAracMarkaCL> Liste = new List<SbtAracMarkaCL>();
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
        public DataSet Data = new DataSet();

        /// <summary>
        /// Reassigns every field except IslemSonuc and IslemSonucAciklama to the same defaults the
        /// initializers set. A new instance therefore has zero search values, an empty name and
        /// fresh empty containers.
        /// </summary>
        public SbtAracMarkaType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            AracMarka = new SbtAracMarkaCL();
            Liste = new List<SbtAracMarkaCL>();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
