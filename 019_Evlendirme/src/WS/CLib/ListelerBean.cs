/*
 * A serializable bean with only the shared status members: record-found, saved and cancelled
 * flags, a ServisIstek, a log string and a text sequence number. The constructor resets the flags
 * and gives each instance its own ServisIstek.
 */
using System;


namespace Evlendirme.WS.CLib
{
    [Serializable]
    public class ListelerBean
    {

        #region Expert Özellikler
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        /// <summary>
        /// The constructor replaces this instance with a new one, so each bean ends up with its own
        /// ServisIstek.
        /// </summary>
        BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        string _log = "";
        public ListelerBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            this.IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }

        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get { return _servisKontrol; } set { _servisKontrol = value; } }
        public string Log { get { return _log; } set { _log = value; } }

        #endregion


        #region Degiskenleri
        string _kolonAdi = "";


        // Özellikler
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        /// <summary>
        /// SiraNo is free text that defaults to "" and is never validated.
        /// </summary>
        string _siraNo = "";
        public string SiraNo { get { return _siraNo; } set { _siraNo = value; } }
        #endregion


    }
}
