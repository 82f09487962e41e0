/*
 * Carries a result flag with its message, one SbtYillikOranlarCL, a DataSet and a ServisIstek in a
 * single object marked Serializable.
 */
using System;
using System.Data;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace SabitTanitimlar.Lib.CInterface
{
    #region SbtYillikOranlarType Class
    [Serializable]
    public class SbtYillikOranlarType
    {
        #region Variables
        /// <remarks/>
        public bool IslemSonuc = false;

        /// <remarks/>
        public string IslemSonucAciklama = "";

        /// <remarks/>
        public SbtYillikOranlarCL YillikOranlar = new SbtYillikOranlarCL();

        /// <remarks/>
        public DataSet Data = new DataSet();

        /// <remarks/>
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion Variables

        #region Constructor
        /// <summary>
        /// IslemSonuc and IslemSonucAciklama keep their initializer values, so a new instance
        /// starts at false with an empty message.
        /// </summary>
        public SbtYillikOranlarType()
        {
            YillikOranlar = new SbtYillikOranlarCL();
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
        #endregion Constructor
    }
    #endregion SbtYillikOranlarType Class
}
