/*
 * Carries three long ids (Id, eskiId, yeniId), a result flag and message, an optional IslemTarihi,
 * a ServisIstek and a DataSet in one Serializable object, which ISbtSokakFiyatKopyalamaSV takes
 * and returns.
 */
using System;
using System.Data;
using BelmeRo.Lib.CIstek;

namespace SabitTanitimlar.Lib.CInterface
{
    #region SokakFiyatKopyaType Class
    [Serializable]
    public class SokakFiyatKopyaType
    {
        #region Variables
        /// <remarks/>
        public long Id = 0;

        /// <remarks/>
        public long yeniId = 0;

        /// <remarks/>
        public long eskiId = 0;

        /// <remarks/>
        public bool IslemSonuc = false;

        /// <remarks/>
        public string IslemSonucAciklama = "";

        /// <remarks/>
        public DateTime? IslemTarihi = null;

        /// <remarks/>
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <remarks/>
        public DataSet Data = new DataSet();
        #endregion Variables

        #region Constructor
        /// <summary>
        /// IslemTarihi is nullable and stays null until set, so readers must check HasValue. The
        /// ids start at 0 and IslemSonuc at false.
        /// </summary>
        public SokakFiyatKopyaType()
        {
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
        #endregion Constructor
    }
    #endregion SokakFiyatKopyaType Class
}
