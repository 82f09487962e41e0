/*
 * Defines the request and response shapes for a mobile property tax detail list. The request type
 * pairs institution query data with a BeyanId, and the response returns a list of
 * EMobilEmlakHesapDetayCL plus an error object.
 */
using System;
using System.Collections.Generic;
using Emlak.Lib.EMobil.Lib;
using BireyKurum.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.EMobil.Lib;

namespace Emlak.Lib.EMobil.Type
{
    /// <summary>
    /// BeyanId starts at 0, and KurumSorguCLib starts as a new object so callers can fill it
    /// without a null check.
    /// </summary>
    public class EMobilEmlakHesapDetayListGType
    {
        #region PROPERTY
        public EMobilKurumSorguCL KurumSorguCLib
        {
            get;
            set;
        }
        public Int64 BeyanId
        {
            get;
            set;
        }
        #endregion

        #region INTERFACE IMPLEMANTATION
        public EMobilEmlakHesapDetayListGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            BeyanId = 0;
        }
        #endregion
    }
    /// <summary>
    /// The list and error object are created empty, so a response is never null-valued even when
    /// nothing was found.
    /// </summary>
    public class EMobilEmlakHesapDetayListCType
    {
        #region PROPERTY
        public List<EMobilEmlakHesapDetayCL> EmlakHesapDetayListCLib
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
        public EMobilEmlakHesapDetayListCType()
        {
            EmlakHesapDetayListCLib = new List<EMobilEmlakHesapDetayCL>();
            HataCLib = new EMobilHataCL();
        }
        #endregion
    }
}
