namespace Tebligat.Lib.CLib
{
	using System;
	using System.Data.SqlClient;
	using System.Collections.Generic;
	using BelmeRo.Lib.Vt;
	using Kent.Common;

	/// <summary>
	/// BOS BVKTEBODEMEYECAGRI için Temel Sınıf Tanımlama
	/// </summary>
	[System.SerializableAttribute()]
	public class BvkTebligatOdemeyeCagriCL
	{
		private bool _kayitVarmi = false;
		private bool _kayitEdildimi = false;
		/// <summary>
		/// These flags and Log are not tracked, so they never reach the generated SQL.
		/// </summary>
		private bool _iptalEdildimi = false;
		private string _log = null;
		private string _tabloAdi = "BVKTEBODEMEYECAGRI";
		private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
		/// <summary>
		/// This holds the column name set by the last tracked setter. It stays null until one runs,
		/// so SetDegisenler fails if called first.
		/// </summary>
		private string _kolonAdi = null;
		private long _id;
		private long _bvkTebligatBaslikId;
		private long _bvkTebIhtarnameID;
		private string _logIslemNo;
		private long _ilkKayitKullaniciId;
		private long _sonKayitKullaniciId;
		private DateTime? _ilkKayitTarihi = null;
		private DateTime? _sonKayitTarihi = null;
		private long _linkId;

		/// <summary>
		/// BOS BVKTEBODEMEYECAGRI için Temel Sınıf Tanımlama Objesi
		/// </summary>
		public BvkTebligatOdemeyeCagriCL()
		{
			_kayitVarmi = false;
			_kayitEdildimi = false;
			_iptalEdildimi = false;
			// A new object starts with no recorded changes.
			SetDegisenlerBosalt();
		}
		/// <summary>
		/// Nesneye Karşılık Veritabanında bir değer var mı?
		/// 
		/// </summary>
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
		/// <summary>
		/// Nesne Veritabanından okundu mu yoksa tamamen yeni mi
		/// 
		/// </summary>
		public bool KayitEdildimi
		{
			get
			{
				return _kayitEdildimi;
			}
			set
			{
				_kayitEdildimi = value;
			}
		}
		/// <summary>
		/// Nesne İptal mi Edildi?
		/// 
		/// </summary>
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
		/// <summary>
		/// log
		/// 
		/// </summary>
		public string Log
		{
			get
			{
				return _log;
			}
			set
			{
				this._log = value;
			}
		}
		/// <summary>
		/// Tablo Adı
		/// 
		/// </summary>
		public string TabloAdi
		{
			get
			{
				return this._tabloAdi;
			}
		}
		/// <summary>
		/// Değişen Kolon ve Değerlerini Tutmak İçin
		/// 
		/// </summary>
		public Dictionary<string, object> DegisenObje
		{
			get
			{
				return _degisenObje;
			}
			// Replacing this dictionary changes what the Get* methods produce. A null here makes
			// them fail.
			set
			{
				_degisenObje = value;
			}
		}
		/// <summary>
		/// ID
		/// 
		/// </summary>
		public long Id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
				// The setter only marks the column as pending. SetDegisenler must follow, with the
				// value, before another property is set.
				_kolonAdi = "ID";
			}
		}
		/// <summary>
		/// BVKTEBIHBARNAMEBASLIKID
		/// 
		/// </summary>
		public long BvkTebIhtarnameId
		{
			get
			{
				return this._bvkTebIhtarnameID;
			}
			set
			{
				this._bvkTebIhtarnameID = value;
				// This is recorded under the column key BVKTEBIHBARNAMEBASLIKID, which differs
				// from the property name.
				_kolonAdi = "BVKTEBIHBARNAMEBASLIKID";
			}
		}
		/// <summary>
		/// BVKTEBODEMEYECAGRIBASLIKID
		/// 
		/// </summary>
		public long BvkTebligatOdemeBaslikId
		{
			get
			{
				return this._bvkTebligatBaslikId;
			}
			set
			{
				this._bvkTebligatBaslikId = value;
				// The property is BvkTebligatOdemeBaslikId, but the column key is
				// BVKTEBODEMEYECAGRIBASLIKID.
				_kolonAdi = "BVKTEBODEMEYECAGRIBASLIKID";
			}
		}
		/// <summary>
		/// LOGISLEMNO
		/// 
		/// </summary>
		public string LogIslemNo
		{
			get
			{
				return this._logIslemNo;
			}
			set
			{
				this._logIslemNo = value;
				_kolonAdi = "LOGISLEMNO";
			}
		}
		/// <summary>
		/// ILKKAYITKULLANICIID
		/// 
		/// </summary>
		public long IlkKayitKullaniciId
		{
			get
			{
				return this._ilkKayitKullaniciId;
			}
			set
			{
				this._ilkKayitKullaniciId = value;
				_kolonAdi = "ILKKAYITKULLANICIID";
			}
		}
		/// <summary>
		/// SONKAYITKULLANICIID
		/// 
		/// </summary>
		public long SonKayitKullaniciId
		{
			get
			{
				return this._sonKayitKullaniciId;
			}
			set
			{
				this._sonKayitKullaniciId = value;
				_kolonAdi = "SONKAYITKULLANICIID";
			}
		}
		/// <summary>
		/// ILKKAYITTARIHI
		/// 
		/// </summary>
		public DateTime? IlkKayitTarihi
		{
			get
			{
				return this._ilkKayitTarihi;
			}
			set
			{
				this._ilkKayitTarihi = value;
				_kolonAdi = "ILKKAYITTARIHI";
			}
		}
		/// <summary>
		/// SONKAYITTARIHI
		/// 
		/// </summary>
		public DateTime? SonKayitTarihi
		{
			get
			{
				return this._sonKayitTarihi;
			}
			set
			{
				this._sonKayitTarihi = value;
				_kolonAdi = "SONKAYITTARIHI";
			}
		}
		/// <summary>
		/// LINKID
		/// 
		/// </summary>
		public long LinkId
		{
			get
			{
				return this._linkId;
			}
			set
			{
				this._linkId = value;
				_kolonAdi = "LINKID";
			}
		}
		public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}
		/// <summary>
		/// The parameter shadows the pending-name field. A recorded column keeps its key with a
		/// null value, and names that were never recorded are ignored.
		/// </summary>
		public void SetDegisenlerBosalt(string _kolonAdi)
		{
			_kolonAdi.ToUpper();
			if (_degisenObje.ContainsKey(_kolonAdi))
			{
				_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, null);
			}
		}
		/// <summary>
		/// This stores the pending column with param, replacing any earlier value because
		/// Dictionary.Add rejects duplicates. An empty name is skipped, and the pending name is
		/// then cleared.
		/// </summary>
		public void SetDegisenler(Object param)
		{
			_kolonAdi.ToUpper();
			if (_degisenObje.ContainsKey(_kolonAdi))
				_degisenObje.Remove(_kolonAdi);
			if (_kolonAdi.Length > 0)
				_degisenObje.Add(_kolonAdi, param);
			_kolonAdi = "";
		}
		/// <summary>
		/// Update için hazır komutu oluşturuyor. Parametre alt yapısı da mevcuttur.
		/// </summary>
		/// <returns>SqlVtKomut Türünde hazır komut döner.</returns>
		public string GetUpdate()
		{
			string countval = "";
			countval = SqlVtIslem.GetUpdate(_degisenObje);
			// The table name is literal here and must match _tabloAdi. The row is chosen by the
			// _id field. Only recorded columns are set.
			countval = "Update " + "BVKTEBODEMEYECAGRI" + " SET " + countval + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
			return countval;
		}

		/// <summary>
		/// Insert için hazır komutu oluşturuyor. Parametre alt yapısı da mevcuttur.
		/// </summary>
		/// <returns>SqlVtKomut Türünde hazır komut döner.</returns>
		public string GetInsert()
		{
			string countval = "";
			countval = SqlVtIslem.GetInsert(_degisenObje);
			// Only recorded columns are inserted. Unrecorded ones are left to the table.
			countval = "Insert INTO " + "BVKTEBODEMEYECAGRI" + " " + countval;
			return countval;
		}
		public string GetLog()
		{
			string countval = "";
			// This reads the same recorded pairs, so call it before they are cleared.
			countval = SqlVtIslem.GetLog(_degisenObje);
			return countval;
		}
	}
}
