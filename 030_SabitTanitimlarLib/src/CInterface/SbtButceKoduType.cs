/*
 * Holds search type, code and name, an outcome flag and message, one SbtButceKoduCL, a DataSet and
 * a ServisIstek; there is no list field.
 */
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BelmeRo.Lib.CIstek;
using Kent;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtButceKoduType
    {
        #region Active List
        public int aramaTuru = 0;
        /// <summary>
        /// Unlike the long aramaKodu of the other search holders, this code is a string, so leading
        /// zeros survive; for example, "01" stays distinct from "1".
        /// </summary>
        public string aramaKodu = "";
        public string aramaAdi = "";
        #endregion

        #region Instance
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        #endregion

        #region Property
        public SbtButceKoduCL ButceKodu = new SbtButceKoduCL();
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
        public DataSet Data = new DataSet();

        public SbtButceKoduType()
        {
            aramaTuru = 0;
            aramaKodu = "";
            aramaAdi = "";
            ButceKodu = new SbtButceKoduCL();
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
