/*
 * Bundles an outcome flag and message, one SbtBankaCL record, a ServisIstek and a DataSet, all
 * created by field initializers.
 */
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BelmeRo.Lib.CIstek;
using Kent;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtBankaType
    {
        #region Instance
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        #endregion

        #region Property
        public SbtBankaCL Banka = new SbtBankaCL();
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion

        public DataSet Data = new DataSet();

        /// <summary>
        /// Does no work itself: every field already has its value from its initializer before this
        /// body runs.
        /// </summary>
        public SbtBankaType()
        {
        }
    }
}
