/*
 * Defines a price row type with ids, AraziTipi code and name, and a decimal Fiyati. It also
 * defines a container that carries a year, LogIslemNo, a list of those rows, a ServisIstek and a
 * DataSet.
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
    public class SbtAraziTipiFiyatlariTablo
    {
        public long Id { get; set; }
        public long AraziTipiId { get; set; }
        public long AraziTipiKodu { get; set; }
        public string AraziTipiAdi { get; set; }
        /// <summary>
        /// Held as decimal, so amounts keep exact base-10 digits; for example, 0.1 + 0.2 equals 0.3
        /// exactly, unlike with double.
        /// </summary>
        public decimal Fiyati { get; set; }
    }

    [Serializable]
    public class SbtAraziTipiFiyatlariType 
    {
        #region Diger Instance
        #endregion

        #region Instance
        #endregion

        #region Property

        public int Yili { get; set; }
        public string LogIslemNo { get; set; }
        public List<SbtAraziTipiFiyatlariTablo> Tablo { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        public DataSet Data { get; set; }
        #endregion


        /// <summary>
        /// Tablo starts empty rather than null, so rows can be added or iterated without a null
        /// check. LogIslemNo starts as the text "0".
        /// </summary>
        public SbtAraziTipiFiyatlariType()
        {
            Yili = 0;
            LogIslemNo = "0";
            Tablo = new List<SbtAraziTipiFiyatlariTablo>();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
