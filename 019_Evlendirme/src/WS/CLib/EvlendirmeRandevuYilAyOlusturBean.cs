/*
 * Holds one EVLENDIRMERANDEVUYILAYOLUSTUR row, a Yil, an Ay and an EvlenmeNikahYeriId with audit
 * columns, and builds insert, update and log text from the columns changed on this instance. Each
 * tracked setter stores its field and records the column name and value in _degisenObje, replacing
 * any earlier entry. GetInsert, GetUpdate and GetLog hand that dictionary to SqlVtIslem. The
 * status flags and SiraNo are plain state and never recorded.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using System;
using System.Collections.Generic;


namespace Evlendirme.WS.CLib
{
	/// <summary>
	///Class representing the dbo.EVLENDIRMERANDEVUYILAYOLUSTUR table.
	/// </summary>
	[Serializable]
	public class EvlendirmeRandevuYilAyOlusturBean
	{
		private long _id = 0;
		/// <summary>
		/// Yil and Ay accept any long. No range check is done here, so a month of 13 is recorded
		/// exactly as given.
		/// </summary>
		private long _yil = 0;
		private long _ay = 0;
		private long _evlenmeNikahYeriID = 0;
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private long _linkId = 0;

        /// <summary>
        /// Only TabloAdi reads this field. The SQL methods below write the table name as their own
        /// literal.
        /// </summary>
        private string _tabloAdi = "EVLENDIRMERANDEVUYILAYOLUSTUR";
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _log = "";
        /// <summary>
        /// Holds the column name from the most recent tracked setter until SetDegisenler uses it
        /// and clears it.
        /// </summary>
        private string _kolonAdi = "";
        private long _sonKodu = 0;
        private string _siraNo = "";
        /// <summary>
        /// Keyed by upper-case column name with the latest value, so the key strings in the setters
        /// must match the table's columns.
        /// </summary>
        Dictionary<string, Object> _degisenObje = new Dictionary<String, Object>();

        public EvlendirmeRandevuYilAyOlusturBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
			SonKodu = 0;
            // Begins with an empty change set, so initializer defaults never appear in generated
            // SQL.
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
                _kolonAdi = "ID";
                if (_degisenObje.ContainsKey(_kolonAdi))
                    _degisenObje.Remove(_kolonAdi);
                // A single ID entry always holds the last assigned Id, because any earlier entry
                // is removed first.
                _degisenObje.Add(_kolonAdi, _id);
            }
        }

		public long Yil
		{
			get { return _yil; }
			set
			{
				_yil = value;
				_kolonAdi = "YIL";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _yil);
			}
		}

		public long Ay
		{
			get { return _ay; }
			set
			{
				_ay = value;
				_kolonAdi = "AY";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _ay);
			}
		}

		public long EvlenmeNikahYeriId
		{
			get { return _evlenmeNikahYeriID; }
			set
			{
				_evlenmeNikahYeriID = value;
				// The property is EvlenmeNikahYeriId, but the key is EVLENDIRMENIKAHYERIID. The
				// key decides the SQL column, so keep it as it is if the property is renamed.
				_kolonAdi = "EVLENDIRMENIKAHYERIID";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _evlenmeNikahYeriID);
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
                // A null assignment is still recorded, as ILKKAYITTARIHI mapped to null.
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

        public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}

		/// <summary>
		/// The parameter shadows the field, so the field is untouched. The upper-cased name is set
		/// to null only when it is already present. For example, after Ay = 6, calling
		/// SetDegisenlerBosalt("ay") maps AY to null, while a name never set is ignored.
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
		/// Overwrites the value from the last tracked setter without touching its field. For
		/// example, Yil = 2020 followed by SetDegisenler(2021) maps YIL to 2021 while Yil still
		/// returns 2020. Clearing _kolonAdi afterwards makes a repeat call without a setter add
		/// nothing.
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
			// The WHERE clause uses the current Id, which is ID = 0 if Id was never set.
			sorgu = "Update EVLENDIRMERANDEVUYILAYOLUSTUR SET " + sorgu + " Where ID = " + Id.ToString();

			return sorgu;
		}

		public string GetInsert()
		{
			string sorgu = "";

			sorgu = SqlVtIslem.GetInsert(_degisenObje);
			// Only columns recorded since construction or the last SetDegisenlerBosalt() are named
			// in the insert.
			sorgu = "Insert INTO EVLENDIRMERANDEVUYILAYOLUSTUR " + sorgu;

			return sorgu;
		}

		public string GetLog()
		{
			// Uses the same change set, so read the log before clearing the changes.
			String sLog = SqlVtIslem.GetLog(_degisenObje);
			return sLog;
		}

	}
}
