using System;
using Ebys.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace Ebys.Lib.EMobil.Type
{
    /// <summary>
    /// Mobile request to verify a signed document by its verification code and document date.
    /// </summary>
    public class EMobilEbysBelgeDogrulamaGType
    {
        #region PROPERTY
        public EMobilKurumSorguCL KurumSorguCLib
        {
            get;
            set;
        }
        public String DogrulamaKodu
        {
            get;
            set;
        }
        public DateTime? BelgeTarihi
        {
            get;
            set;
        }
        #endregion

        #region INTERFACE IMPLEMANTATION
        public EMobilEbysBelgeDogrulamaGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            DogrulamaKodu = "";
        }
        #endregion
    }
    /// <summary>
    /// Mobile response: the document found, and HataCLib with the error code when none is.
    /// </summary>
    public class EMobilEbysBelgeDogrulamaCType
    {
        #region PROPERTY
        public EMobilEbysBelgeDogrulamaCL EbysBelgeDogrulamaCLib
        {
            get;
            set;
        }
        public EMobilHataCL HataCLib
        {
            get;
            set;
        }
        #endregion
        #region INTERFACE IMPLEMANTATION
        public EMobilEbysBelgeDogrulamaCType()
        {
            EbysBelgeDogrulamaCLib = new EMobilEbysBelgeDogrulamaCL();
            HataCLib = new EMobilHataCL();
        }
        #endregion
    }
}
