/*
 * Carries a ButceAdi text, an outcome flag and message, a DataSet and a ServisIstek.
 */
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BelmeRo.Lib.CIstek;
using Kent;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtButceAdiType
    {
        #region Instance
        #endregion

        #region Property
        public ServisIstek ServisKontrol { get; set; }
        public string ButceAdi { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        #endregion
        public DataSet Data = new DataSet();

        /// <summary>
        /// ButceAdi is not assigned here, so it starts null. The outcome members get false and an
        /// empty string, and the containers get fresh objects.
        /// </summary>
        public SbtButceAdiType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
