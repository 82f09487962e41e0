/*
 * Holds LogIslemNo, one SbtAsinmaPayiCL record, a list of them and a ServisIstek; there are no
 * DataSet or outcome fields.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BelmeRo.Lib.CIstek;
using Kent;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CInterface
{
    [Serializable]
    public class SbtAsinmaPayiType
    {
        #region Diger Instance
        #endregion

        #region Instance
        #endregion

        #region Property
        public string LogIslemNo { get; set; }
        public SbtAsinmaPayiCL AsinmaPayi = new SbtAsinmaPayiCL();
        public List<SbtAsinmaPayiCL> Liste = new List<SbtAsinmaPayiCL>();
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion


        /// <summary>
        /// LogIslemNo is an auto-property with no initializer, so this assignment keeps it from
        /// starting as null. AsinmaPayi comes only from its initializer.
        /// </summary>
        public SbtAsinmaPayiType()
        {
            LogIslemNo = "0";
            Liste = new List<SbtAsinmaPayiCL>();

            ServisKontrol = new ServisIstek();
        }
    }
}
