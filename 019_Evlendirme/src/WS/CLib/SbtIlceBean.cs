/*
 * Carries an Id, Kodu and Adi record with status flags, and records changed columns in a
 * string-keyed dictionary. SetDegisenler stores a value under the pending name in _kolonAdi and
 * then resets that name to empty. SetDegisenlerBosalt either clears the whole dictionary or
 * replaces one existing entry with null. GetLog passes the dictionary to SqlVtIslem.GetLog. All of
 * this state belongs to one instance, so changes must be recorded on the same bean that is later
 * asked for the log.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Evlendirme.WS.CLib
{
    /// <summary>
    /// SbtIlceBean
    /// </summary>
    [Serializable]
    public class SbtIlceBean
    {
        /// <summary>
        /// _kayitVarmi
        /// </summary>
        private bool _kayitVarmi = false;

        /// <summary>
        /// _kayitEdildimi
        /// </summary>
        private bool _kayitEdildimi = false;

        /// <summary>
        /// _iptalEdildimi
        /// </summary>
        private bool _iptalEdildimi = false;

        /// <summary>
        /// _servisKontrol
        /// </summary>
        private CIstek.ServisIstek _servisKontrol = new CIstek.ServisIstek();

        /// <summary>
        /// _log
        /// </summary>
        private string _log = "";

        /// <summary>
        /// _kolonAdi
        /// </summary>
        private string _kolonAdi = "";

        /// <summary>
        /// _siraNo
        /// </summary>
        private string _siraNo = "";

        /// <summary>
        /// _degisenObje
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// _id
        /// </summary>
        private Int64 _id = 0;

        /// <summary>
        /// _kodu
        /// </summary>
        private Int64 _kodu = 0;

        /// <summary>
        /// _adi
        /// </summary>
        private string _adi = "";


        /// <summary>
        /// SbtIlceBean
        /// </summary>
        public SbtIlceBean()
        {
            // The constructor restates the initializer defaults; IptalEdildimi goes through its
            // property, which sets the same field.
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new CIstek.ServisIstek();
            // Clearing here guarantees a new bean reports no changed columns until something is
            // recorded.
            SetDegisenlerBosalt();
              
        }

        /// <summary>
        /// KayitVarmi
        /// </summary>
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        /// <summary>
        /// KayitEdildimi
        /// </summary>
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }
        
        /// <summary>
        /// ServisKontrol
        /// </summary>
        public CIstek.ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }

        /// <summary>
        /// Log
        /// </summary>
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        /// <summary>
        /// DegisenObje
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            // Returns the live dictionary, not a copy; outside edits show up in GetLog.
            get { return _degisenObje; }
            // Replacing the dictionary discards all changes recorded so far on this bean.
            set { _degisenObje = value; }
        }

        /// <summary>
        /// IptalEdildimi
        /// </summary>
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        /// <summary>
        /// SiraNo
        /// </summary>
        public string SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }

        /// <summary>
        /// Id
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Kodu
        /// </summary>
        public Int64 Kodu
        {
            get { return _kodu; }
            set { _kodu = value; }
        }

        /// <summary>
        /// Adi
        /// </summary>
        public string Adi
        {
            get { return _adi; }
            set { _adi = value; }
        }

        /// <summary>
        /// SetDegisenlerBosalt
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            // Removes all entries, including null-valued ones left by the single-key overload.
            _degisenObje.Clear();
        }

        /// <summary>
        /// SetDegisenlerBosalt
        /// </summary>
        /// <param name="_kolonAdi"></param>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            // The parameter shadows the field, so only the argument is used. Missing keys are
            // ignored: with {ADI: 5}, calling with "ADI" yields {ADI: null}, and calling with
            // "KODU" changes nothing.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                // Add would throw ArgumentException on an existing key, hence the Remove first;
                // the pair overwrites the value with null and keeps the key.
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// SetDegisenler
        /// </summary>
        /// <param name="param"></param>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Dropping the old entry first keeps the Add below from failing on a duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // Only a non-empty pending name is stored. For example, pending "ADI" with {ADI: 5},
            // calling with 7 leaves {ADI: 7}. With an empty name, any entry under the empty key is
            // removed and nothing is added.
            if(_kolonAdi.Length > 0 )
                _degisenObje.Add(_kolonAdi, param);
            // Resetting the pending name ensures a repeated call records nothing unless a new name
            // is set first.
            _kolonAdi = "";

        }

        /// <summary>
        /// GetLog
        /// </summary>
        /// <returns></returns>
        public string GetLog()
        {
            // Returns whatever SqlVtIslem.GetLog builds from the current dictionary, unchanged.
            string log = SqlVtIslem.GetLog(_degisenObje);
            return log;
        }

        
    }        
}
