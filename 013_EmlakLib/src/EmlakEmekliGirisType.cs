/*
 * Bundles the input and result of a retiree entry operation: a SicilKodu, a BvkSicilCL record, a
 * DataSet, service request data and a success flag with message.
 */
using System;
using System.Data;

using BireyKurum.Lib.CLib;
using Kent.Common;
using BelmeRo.Lib.CIstek;

namespace Emlak.Lib
{
    public class EmlakEmekliGirisType
    {
        #region PROPERTY
        public Int64 SicilKodu
        {
            get;
            set;
        }

        public Boolean IslemSonuc
        {
            get;
            set;
        }

        public String IslemSonucAciklama
        {
            get;
            set;
        }

        public BvkSicilCL Sicil
        {
            get;
            set;
        }

        public DataSet Data
        {
            get;
            set;
        }

        public ServisIstek ServisKontrol
        {
            get;
            set;
        }
        #endregion

        #region INTERFACE IMPLEMANTATION
        /// <summary>
        /// SicilKodu is not set here and stays at the Int64 default of 0. The result starts as
        /// false with an empty message, and the object members start new.
        /// </summary>
        public EmlakEmekliGirisType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Sicil = new BvkSicilCL();
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
        #endregion
    }
}
