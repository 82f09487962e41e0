/*
 * Holds search values, an outcome flag and message, one SbtKullanimAmaciCL with a list of them, a
 * ServisIstek and a DataSet.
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
    public class SbtKullanimAmaciType
    {
        #region Property
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";


        public SbtKullanimAmaciCL KullanimAmaci = new SbtKullanimAmaciCL();
        public List<SbtKullanimAmaciCL> Liste = new List<SbtKullanimAmaciCL>();
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
        public DataSet Data = new DataSet();

        /// <summary>
        /// Recreates only KullanimAmaci and ServisKontrol. The search values, Liste and Data keep
        /// the objects and values from their initializers.
        /// </summary>
        public SbtKullanimAmaciType()
        {
            KullanimAmaci = new SbtKullanimAmaciCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
