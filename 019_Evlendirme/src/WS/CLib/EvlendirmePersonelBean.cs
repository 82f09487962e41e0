/*
 * Holds one row of the EVLENDIRMEPERSONEL table, a Kodu, BvkSicilId and Unvani with audit columns,
 * and produces insert, update and log text from the columns changed on this instance. Each tracked
 * setter writes its field and records the column name with the value in _degisenObje, replacing
 * any earlier entry. SqlVtIslem turns that dictionary into the statement fragments. SicilBilgisi
 * and the status properties are carried alongside but never recorded, so they do not reach the
 * generated text.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BireyKurum.Lib.CLib;
using Kent;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Evlendirme.WS.CLib
{
	/// <summary>
	///Class representing the dbo.EVLENDIRMEPERSONEL table.
	/// </summary>
	[Serializable]
	public class EvlendirmePersonelBean
	{
		private long _id = 0;
		private long _kodu = 0;
		private long _bvkSicilID = 0;
		private string _unvani = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private long _linkId = 0;

        /// <summary>
        /// This field has no initializer, so SicilBilgisi is null until a caller assigns it. It is
        /// not part of the change set.
        /// </summary>
        private BvkSicilCL sicilBilgisi;

        private string _tabloAdi = "EVLENDIRMEPERSONEL";
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _log = "";
        /// <summary>
        /// Holds the column name from the last tracked setter until SetDegisenler uses it and
        /// clears it.
        /// </summary>
        private string _kolonAdi = "";
        private long _sonKodu = 0;
        private string _siraNo = "";
        /// <summary>
        /// Keyed by upper-case column name and holding the latest value. The DegisenObje setter can
        /// replace the whole dictionary, and later setters then write into the new one.
        /// </summary>
        Dictionary<string, Object> _degisenObje = new Dictionary<String, Object>();

        public EvlendirmePersonelBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
			SonKodu = 0;
            // Starts every instance with an empty change set, so the defaults from the field
            // initializers are never sent.
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        public ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public long SonKodu
        {
            get { return _sonKodu; }
            set { _sonKodu = value; }
        }

        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public Int64 Id
        {
            get { return _id; }
            set
            {
				_id = value;
                // Once assigned, the ID entry joins the change set, and the same value drives the
                // WHERE clause of GetUpdate.
                _kolonAdi = "ID";
                if (_degisenObje.ContainsKey(_kolonAdi))
                    _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _id);
            }
        }

		public long Kodu
		{
			get { return _kodu; }
			set
			{
				_kodu = value;
				_kolonAdi = "KODU";
				// Remove-then-Add avoids the exception Dictionary.Add raises on an existing key
				// and keeps the newest value. For example, Kodu = 10 followed by Kodu = 12 leaves
				// one KODU entry of 12.
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _kodu);
			}
		}

		public long BvkSicilId
		{
			get { return _bvkSicilID; }
			set
			{
				_bvkSicilID = value;
				_kolonAdi = "BVKSICILID";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _bvkSicilID);
			}
		}

		public string Unvani
		{
			get { return _unvani; }
			set
			{
				// Assigning null is allowed and records UNVANI with a null value.
				_unvani = value;
				_kolonAdi = "UNVANI";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _unvani);
			}
		}

        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
                if (_degisenObje.ContainsKey(_kolonAdi))
                    _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _ilkKayitKullaniciId);
            }
        }

        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
                if (_degisenObje.ContainsKey(_kolonAdi))
                    _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _sonKayitKullaniciId);
            }
        }

        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
                if (_degisenObje.ContainsKey(_kolonAdi))
                    _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _ilkKayitTarihi);
            }
        }

        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
                if (_degisenObje.ContainsKey(_kolonAdi))
                    _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _sonKayitTarihi);
            }
        }

        public long LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
                if (_degisenObje.ContainsKey(_kolonAdi))
                    _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _linkId);
            }
        }

        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        public string SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }

        public BvkSicilCL SicilBilgisi
        {
            get { return sicilBilgisi; }
            set { sicilBilgisi = value; }
        }

        public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}

		/// <summary>
		/// The parameter hides the field of the same name, so the field is left as it is. The
		/// upper-cased name is reset to null only if it is already in the change set, and other
		/// names are ignored. A null argument throws on ToUpper.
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
		/// Overwrites the entry left by the last tracked setter without changing its backing field.
		/// For example, after Kodu = 10, calling SetDegisenler(20) maps KODU to 20 while Kodu still
		/// returns 10. Clearing _kolonAdi at the end makes a repeat call without a setter a no-op.
		/// </summary>
		public void SetDegisenler(object param)
		{
			_kolonAdi = _kolonAdi.ToUpper();
			if (_degisenObje.ContainsKey(_kolonAdi))
				_degisenObje.Remove(_kolonAdi);
			if (_kolonAdi.Length > 0)
				_degisenObje.Add(_kolonAdi, param);
			_kolonAdi = "";
		}

		public string GetUpdate()
		{
			string sorgu = "";

			sorgu = SqlVtIslem.GetUpdate(_degisenObje);
			// Matches the row on the current Id, which is 0 if Id was never assigned.
			sorgu = "Update EVLENDIRMEPERSONEL SET " + sorgu + " Where ID = " + Id.ToString();

			return sorgu;
		}

		public string GetInsert()
		{
			string sorgu = "";

			// Only columns recorded since construction or the last clear are included in the
			// insert.
			sorgu = SqlVtIslem.GetInsert(_degisenObje);
			sorgu = "Insert INTO EVLENDIRMEPERSONEL " + sorgu;

			return sorgu;
		}

		public string GetLog()
		{
			// Reads the same change set, so call it before clearing the changes.
			String sLog = SqlVtIslem.GetLog(_degisenObje);
			return sLog;
		}

	}
}
