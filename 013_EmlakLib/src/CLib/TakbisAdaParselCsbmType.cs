/*
 * Holds data passed around for a query by mahalle id, ada number and CSBM code.
 * TakbisAdaParselCsbmType carries those search keys, parcel and CSBM detail objects, a DataSet, a
 * ServisIstek, and a list of TakbisAdaParselCsbmTablo rows, each pairing an Id and CsbmKodu with
 * its own DataSet and ServisIstek.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using TakbisV1.Lib.CLib;
using Numarataj.Lib.CLib;

namespace Emlak.Lib.CLib
{
    [Serializable()]
    public class TakbisAdaParselCsbmTablo
    {
        #region PROPERTY
        public ServisIstek ServisKontrol
        {
            get;
            set;
        }
        public Int64 Id
        {
            get;
            set;
        }
        public Int64 CsbmKodu
        {
            get;
            set;
        }
        #endregion

        public DataSet Data = new DataSet();

        #region INTERFACE IMPLEMANTATION
        /// <summary>
        /// ServisKontrol is an auto-property with no initializer, so this is what keeps it
        /// non-null.
        /// </summary>
        public TakbisAdaParselCsbmTablo()
        {
            ServisKontrol = new ServisIstek();
        }
        #endregion
    }

    public class TakbisAdaParselCsbmType
    {
        #region PROPERTY
        public List<TakbisAdaParselCsbmTablo> Tablo
        {
            get;
            set;
        }
        #endregion

        public Int64 TakbisMahalleId = 0;
        public Int64 AdaNo = 0;
        public Int64 NumCsbmKodu = 0;
        public TakbisAdaParselBilgiCL AdaParselBilgi = new TakbisAdaParselBilgiCL();
        public NumCsbmCL Csbmbilgi = new NumCsbmCL();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        #region INTERFACE IMPLEMANTATION
        /// <summary>
        /// Tablo is the one member with no initializer, so a fresh list is created here; the other
        /// three reassignments replace instances already built by the field initializers, while
        /// Csbmbilgi keeps its initializer's instance.
        /// </summary>
        public TakbisAdaParselCsbmType()
        {
            AdaParselBilgi = new TakbisAdaParselBilgiCL();
            Data = new DataSet();
            Tablo = new List<TakbisAdaParselCsbmTablo>();
            ServisKontrol = new ServisIstek();
        }
        #endregion
    }
}
