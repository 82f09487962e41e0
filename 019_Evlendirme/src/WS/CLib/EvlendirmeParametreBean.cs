/*
 * Holds one row of the EVLENDIRMEPARAMETRELER table and builds SQL text from only the columns
 * changed on this instance. Each tracked property setter stores the value in its field, then
 * records the column name and value in the _degisenObje dictionary, replacing any earlier entry
 * for that column. GetInsert, GetUpdate and GetLog pass that dictionary to SqlVtIslem, so only
 * columns set since construction or since the last SetDegisenlerBosalt() appear in their output.
 * KayitVarmi, KayitEdildimi, IptalEdildimi, Log, SonKodu, ServisKontrol, SiraNo, SbtErkekUyruk and
 * SbtIlce are plain state and never enter the dictionary.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using System;
using System.Collections.Generic;


namespace Evlendirme.WS.CLib
{
	/// <summary>
	///Class representing the dbo.EVLENDIRMEPARAMETRELER table.
	/// </summary>
	[Serializable]
	public class EvlendirmeParametreBean
	{
		/// <summary>
		/// The field initializers assign defaults directly rather than through the setters, so a
		/// fresh bean's zeros and empty strings are not recorded as changes and are not named in
		/// insert or update text.
		/// </summary>
		private long _id = 0;
		private string _kurumadi = "";
		private long _kurumSbtIlId = 0;
		private long _kurumSbtIlceId = 0;
		private long _kurumSbtBirimId = 0;
		private long _defter = 0;
		private Int64 _duzenleyenBvkScilId = 0;
		private Int64 _onaylayanBvkScilId = 0;
		private long _verilisNedeni = 0;
		private long _yerTuru = 0;
		private long _evlenmeTuru = 0;
		private long _uyrukTuru = 0;
		private long _sbtDini = 0;
		private long _malRejimiTuru = 0;
		private string _islemYapanNufusMudurluk = ""; //alt başlık için eklendi
		private long _evlendirmeSayisiniGoster = 0;
		private long _randevuTarihAraligiKacGun = 0;
		private long _evlendirmeSaglikOcagiID = 0;
		private long _ilkKayitKullaniciId = 0; 		//Giren kullanıcı
        private long _sonKayitKullaniciId = 0; 		//Düzenleyen kullanıcı			
        private DateTime? _ilkKayitTarihi = null; 		//Girildiği an seçili tarih
        private DateTime? _sonKayitTarihi = null; 		//Düzenlendiği an seçili tarih
        private long _linkId = 0;
		
		/// <summary>
		/// Only the read-only TabloAdi property uses this value. GetUpdate and GetInsert write the
		/// table name as their own literal, so changing this field does not change the generated
		/// SQL.
		/// </summary>
		private string _tabloAdi = "EVLENDIRMEPARAMETRELER";
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _log = "";
        /// <summary>
        /// This is left holding the column name from the most recent tracked setter. SetDegisenler
        /// reads it to know which entry to overwrite, then clears it.
        /// </summary>
        private string _kolonAdi = "";
        private long _sonKodu = 0;
        private string _siraNo = "";
        /// <summary>
        /// Maps upper-case column names to the latest value assigned. Keys are column names, not
        /// property names; for example, KurumSbtIlId is stored under KURUMIL. The default comparer
        /// is case-sensitive, so any key added from outside must match that upper case.
        /// </summary>
        Dictionary<string, Object> _degisenObje = new Dictionary<String, Object>();
        /// <summary>
        /// Created when the bean is built, so these getters return an object unless a caller
        /// assigns null.
        /// </summary>
        private UyrukType sbtErkekUyruk = new UyrukType();
        private SbtIlceType sbtIlce = new SbtIlceType();

        public EvlendirmeParametreBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
			SonKodu = 0;
            // Clearing the dictionary here means a new bean starts with no recorded changes, so
            // its first GetInsert contains only the columns the caller sets afterwards.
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
                // Id is tracked like any other column. Once assigned, the ID entry goes into the
                // GetInsert and GetUpdate text along with the other changes, and it also feeds the
                // WHERE clause of GetUpdate.
                _kolonAdi = "ID";
                // Remove comes before Add because Dictionary.Add throws on an existing key. The
                // pair gives last-write-wins: setting Id to 3 and then to 8 leaves a single ID
                // entry holding 8.
                if (_degisenObje.ContainsKey(_kolonAdi))
                    _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _id);
            }
        }


		public string Kurumadi
		{
			get { return _kurumadi; }
			set
			{
				_kurumadi = value;
				_kolonAdi = "KURUMADI";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _kurumadi);
			}
		}

		public long KurumSbtIlId
		{
			get { return _kurumSbtIlId; }
			set
			{
				_kurumSbtIlId = value;
				// The column key differs from the property name. The key, not the property,
				// decides which column the SQL touches, so renaming the property must leave this
				// string alone.
				_kolonAdi = "KURUMIL";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _kurumSbtIlId);
			}
		}

		public long KurumSbtIlceId
		{
			get { return _kurumSbtIlceId; }
			set
			{
				_kurumSbtIlceId = value;
				_kolonAdi = "KURUMILCE";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _kurumSbtIlceId);
			}
		}

		public long KurumSbtBirimId
		{
			get { return _kurumSbtBirimId; }
			set
			{
				_kurumSbtBirimId = value;
				_kolonAdi = "BIRIMID";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _kurumSbtBirimId);
			}
		}

		public long Defter
		{
			get { return _defter; }
			set
			{
				_defter = value;
				_kolonAdi = "DEFTER";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _defter);
			}
		}

		public Int64 DuzenleyenBvkScilId
		{
			get { return _duzenleyenBvkScilId; }
			set
			{
				_duzenleyenBvkScilId = value;
				_kolonAdi = "DUZENLEYENMEMUR";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _duzenleyenBvkScilId);
			}
		}

		public Int64 OnaylayanBvkScilId
		{
			get { return _onaylayanBvkScilId; }
			set
			{
				_onaylayanBvkScilId = value;
				_kolonAdi = "ONAYLAYANMEMUR";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _onaylayanBvkScilId);
			}
		}

		public long VerilisNedeni
		{
			get { return _verilisNedeni; }
			set
			{
				_verilisNedeni = value;
				_kolonAdi = "VERILISNEDEN";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _verilisNedeni);
			}
		}

		public long YerTuru
		{
			get { return _yerTuru; }
			set
			{
				_yerTuru = value;
				_kolonAdi = "YERTUR";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _yerTuru);
			}
		}

		public long EvlenmeTuru
		{
			get { return _evlenmeTuru; }
			set
			{
				_evlenmeTuru = value;
				_kolonAdi = "EVLENMETUR";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _evlenmeTuru);
			}
		}

		public long UyrukTuru
		{
			get { return _uyrukTuru; }
			set
			{
				_uyrukTuru = value;
				_kolonAdi = "UYRUK";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _uyrukTuru);
			}
		}

		public long SbtDini
		{
			get { return _sbtDini; }
			set
			{
				_sbtDini = value;
				_kolonAdi = "DINI";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _sbtDini);
			}
		}

		public long MalRejimiTuru
		{
			get { return _malRejimiTuru; }
			set
			{
				_malRejimiTuru = value;
				_kolonAdi = "MALREJIMI";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _malRejimiTuru);
			}
		}

		public string IslemYapanNufusMudurluk //alt başlık için eklendi
		{
			get { return _islemYapanNufusMudurluk; }
			set
			{
				_islemYapanNufusMudurluk = value;
				_kolonAdi = "ISLEMYAPANNUFUSMUDURLUGU";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _islemYapanNufusMudurluk);
			}
		}

		public long EvlendirmeSayisiniGoster
		{
			get { return _evlendirmeSayisiniGoster; }
			set
			{
				_evlendirmeSayisiniGoster = value;
				// This is stored under EVLENENSAYISINIGOSTERME, which does not mirror the property
				// name. Keep the key unchanged if the property is renamed.
				_kolonAdi = "EVLENENSAYISINIGOSTERME";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _evlendirmeSayisiniGoster);
			}
		}

		public long RandevuTarihAraligiKacGun
		{
			get { return _randevuTarihAraligiKacGun; }
			set
			{
				_randevuTarihAraligiKacGun = value;
				_kolonAdi = "RANDEVUGUNSAYI";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _randevuTarihAraligiKacGun);
			}
		}

		public long EvlendirmeSaglikOcagiId
		{
			get { return _evlendirmeSaglikOcagiID; }
			set
			{
				_evlendirmeSaglikOcagiID = value;
				_kolonAdi = "EVLENDIRMESAGLIKOCAKID";
				if (_degisenObje.ContainsKey(_kolonAdi))
					_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, _evlendirmeSaglikOcagiID);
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
                // Assigning null still records an ILKKAYITTARIHI entry, with a null value, rather
                // than dropping the column. How that null is rendered is left to SqlVtIslem.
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

        /// <summary>
        /// IptalEdildimi, SiraNo and the two object properties below bypass _degisenObje, so their
        /// values never appear in the generated SQL or log.
        /// </summary>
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

        public UyrukType SbtErkekUyruk
        {
            get { return sbtErkekUyruk; }
            set { sbtErkekUyruk = value; }
        }
        public SbtIlceType SbtIlce
        {
            get { return sbtIlce; }
            set { sbtIlce = value; }
        }


        /// <summary>
        /// Empties the change set. Without this call, every column ever set on this instance keeps
        /// appearing in later GetInsert, GetUpdate and GetLog results.
        /// </summary>
        public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}

		/// <summary>
		/// The parameter shadows the _kolonAdi field, so the field is left untouched. The name is
		/// upper-cased with the current culture to match the setter keys. Only a column already in
		/// the change set is reset to null, and an unknown name is ignored. For example, after
		/// Defter = 4, calling SetDegisenlerBosalt("defter") leaves DEFTER mapped to null. A null
		/// name throws on ToUpper.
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
		/// Replaces the value recorded by the most recent tracked setter, whose column is still in
		/// _kolonAdi, while the backing field keeps the setter's value. For example, Defter = 5
		/// followed by SetDegisenler(7) leaves _defter at 5 but DEFTER mapped to 7.
		/// </summary>
		public void SetDegisenler(object param)
		{
			_kolonAdi = _kolonAdi.ToUpper();
			if (_degisenObje.ContainsKey(_kolonAdi))
				_degisenObje.Remove(_kolonAdi);
			// _kolonAdi is empty if no setter ran since the last call, and this check then skips
			// the add. Because the field is cleared after the add, a second call with no setter in
			// between adds nothing.
			if (_kolonAdi.Length > 0)
				_degisenObje.Add(_kolonAdi, param);
			_kolonAdi = "";
		}

		public string GetUpdate()
		{
			string sorgu = "";

			sorgu = SqlVtIslem.GetUpdate(_degisenObje);
			// The WHERE clause uses the Id property even if Id was never set. In that case the
			// statement targets ID = 0.
			sorgu = "Update EVLENDIRMEPARAMETRELER SET " + sorgu + " Where ID = " + Id.ToString();

			return sorgu;
		}

		/// <summary>
		/// Puts the INSERT target in front of SqlVtIslem's rendering of the change set. Columns not
		/// recorded since the last clear are not named in the statement.
		/// </summary>
		public string GetInsert()
		{
			string sorgu = "";

			sorgu = SqlVtIslem.GetInsert(_degisenObje);
			sorgu = "Insert INTO EVLENDIRMEPARAMETRELER " + sorgu;

			return sorgu;
		}

		/// <summary>
		/// Returns SqlVtIslem's log text for the same change set. Call it before
		/// SetDegisenlerBosalt() if the changes should appear in the log.
		/// </summary>
		public string GetLog()
		{
			String sLog = SqlVtIslem.GetLog(_degisenObje);
			return sLog;
		}
    }
}
