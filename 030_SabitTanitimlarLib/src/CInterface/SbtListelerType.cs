/*
 * Carries a Kodu and Adi pair, an outcome flag and message, a DataSet and a ServisIstek.
 */
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BelmeRo.Lib.CIstek;
using Kent;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtListelerType
    {
        #region Instance
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        #endregion

        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();

        #endregion
        public long Kodu { get; set; }
        public string Adi { get; set; }
        public DataSet Data = new DataSet();

        /// <summary>
        /// Kodu and Adi are auto-properties, so without these lines Adi would be null instead of an
        /// empty string.
        /// </summary>
        public SbtListelerType()
        {
            Kodu = 0;
            Adi = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
