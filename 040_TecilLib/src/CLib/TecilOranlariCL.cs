/*
 * Maps one row of the TECILORANLARI table, holding Teciltipi, Yili, Ay and Oran, and builds SQL
 * text from the column changes it tracks. It uses a pending-column scheme: a setter stores its
 * value and names its column in _kolonAdi, then SetDegisenler(value) moves the pair into
 * _degisenObje. GetInsert, GetUpdate and GetLog pass that dictionary to SqlVtIslem. KayitVarmi,
 * Log, SonucAciklama and IptalEdildimi set no column name and are never written.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Tecil.Lib.CLib
{
    /// <summary>
    /// Marked serializable, so the tracked-change dictionary and the pending column name are
    /// serialized along with the column values.
    /// </summary>
    [Serializable]
    public class TecilOranlariCL
    {
		/// <summary>
		/// _yil backs the Yili property, whose setter records the column YILI.
		/// </summary>
		int _yil;
        int _ay;
		DateTime? _ilkKayitTarihi;
        DateTime? _sonKayitTarihi;

        private bool _kayitVarmi = false;
        private string _log = "";
		/// <summary>
		/// Only one pending column name is held, so each setter needs its own SetDegisenler call
		/// before the next setter runs, or the earlier value is lost.
		/// </summary>
		private string _kolonAdi = "";
		private string _sonucAciklama = "";
		private bool _iptalEdildimi = false;

        /// <summary>
        /// Fixed table name used by GetUpdate and GetInsert and exposed read-only through TabloAdi.
        /// </summary>
        private string _tabloAdi = "TECILORANLARI";
		private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        long _id = 0;
        int _teciltipi = 0;
        decimal _oran = 0;
        string _logIslemNo = "";
        long _ilkKayitKullaniciId = 0;
        long _sonKayitKullaniciId = 0;
        long _linkId = 0;

        /// <summary>
        /// The constructor clears the KayitVarmi flag and empties the change dictionary; nothing is
        /// pending afterwards.
        /// </summary>
        public TecilOranlariCL()
        {
            _kayitVarmi = false;
			SetDegisenlerBosalt();
        }

        public bool KayitVarmi
        {
            get
            {
                return _kayitVarmi;
            }
            set
            {
                _kayitVarmi = value;
            }
        }
        public string Log
        {
            get
            {
                return _log;
            }
            set
            {
                _log = value;
            }
        }
		public string SonucAciklama
		{
			get
			{
				return _sonucAciklama;
			}
			set
			{
				_sonucAciklama = value; 
			}
		}
		public bool IptalEdildimi
		{
			get
			{
                return _iptalEdildimi;
			}
			set
			{
				_iptalEdildimi = value;
			}
		}
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }
        /// <summary>
        /// Returns the live dictionary, so edits made through it change the generated SQL, and
        /// assigning a new one replaces the whole tracked set.
        /// </summary>
        public Dictionary<string,object> DegisenObje
        {
            get
            {
                return _degisenObje;
            }
            set
            {
                _degisenObje = value;
            }
        }
        /// <summary>
        /// Registers ID like any column; GetUpdate's Where clause reads _id whether or not ID was
        /// registered.
        /// </summary>
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
				_kolonAdi = "ID";
            }
        }
        public int Teciltipi
        {
            get
            {
                return _teciltipi;
            }
            set
            {
                _teciltipi = value;
				_kolonAdi = "TECILTIPI";
            }
        }
		/// <summary>
		/// The property is named Yili and the field _yil; the recorded column name is YILI.
		/// </summary>
		public int Yili
		{
			get
			{
				return _yil;
			}
			set
			{
				_yil = value;
				_kolonAdi = "YILI";
			}
		}
        public int Ay
        {
            get
            {
                return _ay;
            }
            set
            {
                _ay = value;
				_kolonAdi = "AY";
            }
        }
        /// <summary>
        /// Example: setting Oran = 1.5m makes ORAN pending, and SetDegisenler(1.5m) then stores
        /// ORAN with the value 1.5 in _degisenObje.
        /// </summary>
        public decimal Oran
        {
            get
            {
                return _oran;
            }
            set
            {
                _oran = value;
				_kolonAdi = "ORAN";
            }
        }
        public string LogIslemNo
        {
            get
            {
                return _logIslemNo;
            }
            set
            {
                _logIslemNo = value;
				_kolonAdi = "LOGISLEMNO";
            }
        }
        /// <summary>
        /// The IlkKayit and SonKayit user ids and dates are ordinary columns that callers must set
        /// and register themselves.
        /// </summary>
        public long IlkKayitKullaniciId
        {
            get
            {
                return _ilkKayitKullaniciId;
            }
            set
            {
                _ilkKayitKullaniciId = value;
				_kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        public long SonKayitKullaniciId
        {
            get
            {
                return _sonKayitKullaniciId;
            }
            set
            {
                _sonKayitKullaniciId = value;
				_kolonAdi = "SONKAYITKULLANICIID";
            }
        }
        public DateTime? IlkKayitTarihi
        {
            get
            {
                return _ilkKayitTarihi;
            }
            set
            {
                _ilkKayitTarihi = value;
				_kolonAdi = "ILKKAYITTARIHI";
            }
        }
        public DateTime? SonKayitTarihi
        {
            get
            {
                return _sonKayitTarihi;
            }
            set
            {
                _sonKayitTarihi = value;
				_kolonAdi = "SONKAYITTARIHI";
            }
        }
        public long LinkId
        {
            get
            {
                return _linkId;
            }
            set
            {
                _linkId = value;
				_kolonAdi = "LINKID";
            }
        }

		/// <summary>
		/// Empties the tracked set, so GetUpdate and GetInsert then receive an empty dictionary.
		/// </summary>
		public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}
		/// <summary>
		/// Upper-cases the name, and if that column is tracked, sets its value to null while
		/// keeping the key; e.g. "oran" matches a tracked ORAN. Untracked names are ignored. The
		/// parameter shadows the field, so any pending column name is kept.
		/// </summary>
		public void SetDegisenlerBosalt(string _kolonAdi)
		{
			_kolonAdi = _kolonAdi.ToUpper();
			
			if (_degisenObje.ContainsKey(_kolonAdi))
			{
				_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, null);
			}
		}
		/// <summary>
		/// Removes any earlier value for the pending column, adds the new value when a name is
		/// pending, then clears _kolonAdi. A second call with no setter in between therefore adds
		/// nothing.
		/// </summary>
		public void SetDegisenler(object param)
		{
			_kolonAdi.ToUpper();

			if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
			if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);

			_kolonAdi = "";
		}
		
        /// <summary>
        /// Builds "Update TECILORANLARI SET ... Where ID = " with _id passed through
        /// ObjeDonustur.KentLong; the row targeted is always the current Id.
        /// </summary>
        public string GetUpdate()
        {
            string sonuc = "";

            sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            sonuc = "Update " + _tabloAdi + " SET " + sonuc + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id) ;

            return sonuc;
        }
        /// <summary>
        /// Prefixes SqlVtIslem.GetInsert's fragment with "Insert INTO TECILORANLARI ". Only the
        /// dictionary is passed, so unregistered columns cannot appear in the insert.
        /// </summary>
        public string GetInsert()
        {
            string sonuc = "";

            sonuc = SqlVtIslem.GetInsert(_degisenObje);
            sonuc = "Insert INTO " + _tabloAdi + " " + sonuc ;

            return sonuc;
        }
        /// <summary>
        /// Returns SqlVtIslem.GetLog's text for the tracked changes without adding the table name.
        /// </summary>
        public string GetLog()
        {
            string sonuc = "";
            
            sonuc = SqlVtIslem.GetLog(_degisenObje);
            return sonuc;
        }

    }
}
