/*
 * Holds one row of the BVKTEBODEMEYECAGRIDETAY table: amounts, dates, a status value and ID
 * columns named for a header and a tahakkuk detail row. It turns the columns a caller records as
 * changed into SQL text. Each column setter leaves its column name pending in _kolonAdi.
 * SetDegisenler(value) then files that name with the given value in the _degisenObje change set,
 * and GetInsert, GetUpdate and GetLog pass only that set to SqlVtIslem. SonucAciklama is held in
 * memory only, because its setter names no column.
 */
namespace Tebligat.Lib.CLib
{
	using System;
	using System.Data.SqlClient;
	using System.Collections.Generic;
	using BelmeRo.Lib.Vt;
	using Kent.Common;

	/// <summary>
	/// BOS BVKTEBODEMEYECAGRIDETAY için Temel Sınıf Tanımlama
	/// </summary>
	[System.SerializableAttribute()]
	public class BvkTebligatOdemeyeCagriDetayCL
	{
		/// <summary>
		/// These flags are reset by the constructor and otherwise only pass through their
		/// properties; the SQL builders ignore them.
		/// </summary>
		private bool _kayitVarmi = false;
		private bool _kayitEdildimi = false;
		private bool _iptalEdildimi = false;
		private string _log = null;
		/// <summary>
		/// Exposed through TabloAdi only; GetUpdate and GetInsert use their own literal table name.
		/// </summary>
		private string _tabloAdi = "BVKTEBODEMEYECAGRIDETAY";
		private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
		/// <summary>
		/// The pending column name: null until the first column setter runs, and an empty string
		/// after each SetDegisenler call.
		/// </summary>
		private string _kolonAdi = null;
		private long _id;
		private long _bvkTebligatBaslikId;
		private long _detaySira;
		private long _bvkTahakkukDetayID;
		/// <summary>
		/// The four amounts are independent; nothing here derives BorcToplam from BorcTutar and
		/// BorcKdv, and each amount is written only if it was set and recorded.
		/// </summary>
		private decimal _borcTutar;
		private decimal _borcKdv;
		private decimal _borcToplam;
		private decimal _borcGecikme;
		private string _aciklama;
		private string _yilTaksit;
		private DateTime? _vadeTarihi = null;
		/// <summary>
		/// Backs TahakkuTarihi, which records under the column TAHAKKUKTARIHI.
		/// </summary>
		private DateTime? _tahakkuTarihi = null;
		/// <summary>
		/// Held as int, unlike the long ID columns, and its range is not checked here.
		/// </summary>
		private int _iptalDurumu;
		private long _dosyaNo;
		private string _logIslemNo;
		private long _ilkKayitKullaniciId;
		private long _sonKayitKullaniciId;
		private DateTime? _ilkKayitTarihi = null;
		private DateTime? _sonKayitTarihi = null;
		private long _linkId;
		/// <summary>
		/// Has no column name: SonucAciklama's setter leaves _kolonAdi unchanged, so this value
		/// never enters the change set.
		/// </summary>
		private string _sonucAciklama;

		/// <summary>
		/// BOS BVKTEBODEMEYECAGRIDETAY için Temel Sınıf Tanımlama Objesi
		/// </summary>
		public BvkTebligatOdemeyeCagriDetayCL()
		{
			_kayitVarmi = false;
			_kayitEdildimi = false;
			_iptalEdildimi = false;
			// Starts every new object with an empty change set.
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
		/// sonuc açıklama
		/// 
		/// </summary>
		public string SonucAciklama
		{
			get
			{
				return this._sonucAciklama;
			}
			set
			{
				this._sonucAciklama = value;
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
				// Besides naming ID as pending, this value alone decides which row GetUpdate's
				// WHERE clause targets.
				_kolonAdi = "ID";
			}
		}
		/// <summary>
		/// BVKTEBODEMEYECAGRIBASLIKID
		/// 
		/// </summary>
		public long BvkTebligatOdemeyeCagriBaslikId
		{
			get
			{
				return this._bvkTebligatBaslikId;
			}
			set
			{
				this._bvkTebligatBaslikId = value;
				// Property BvkTebligatOdemeyeCagriBaslikId records under
				// BVKTEBODEMEYECAGRIBASLIKID.
				_kolonAdi = "BVKTEBODEMEYECAGRIBASLIKID";
			}
		}
		/// <summary>
		/// DETAYSIRA
		/// 
		/// </summary>
		public long DetaySira
		{
			get
			{
				return this._detaySira;
			}
			set
			{
				this._detaySira = value;
				_kolonAdi = "DETAYSIRA";
			}
		}
		/// <summary>
		/// BVKTAHAKKUKDETAYID
		/// 
		/// </summary>
		public long BvkTahakkukDetayId
		{
			get
			{
				return this._bvkTahakkukDetayID;
			}
			set
			{
				this._bvkTahakkukDetayID = value;
				_kolonAdi = "BVKTAHAKKUKDETAYID";
			}
		}
		/// <summary>
		/// BORCTUTAR
		/// 
		/// </summary>
		public decimal BorcTutar
		{
			get
			{
				return this._borcTutar;
			}
			set
			{
				this._borcTutar = value;
				_kolonAdi = "BORCTUTAR";
			}
		}
		/// <summary>
		/// BORCKDV
		/// 
		/// </summary>
		public decimal BorcKdv
		{
			get
			{
				return this._borcKdv;
			}
			set
			{
				this._borcKdv = value;
				_kolonAdi = "BORCKDV";
			}
		}
		/// <summary>
		/// BORCTOPLAM
		/// 
		/// </summary>
		public decimal BorcToplam
		{
			get
			{
				return this._borcToplam;
			}
			set
			{
				this._borcToplam = value;
				_kolonAdi = "BORCTOPLAM";
			}
		}
		/// <summary>
		/// BORCGECIKME
		/// 
		/// </summary>
		public decimal BorcGecikme
		{
			get
			{
				return this._borcGecikme;
			}
			set
			{
				this._borcGecikme = value;
				_kolonAdi = "BORCGECIKME";
			}
		}
		/// <summary>
		/// ACIKLAMA
		/// 
		/// </summary>
		public string Aciklama
		{
			get
			{
				return this._aciklama;
			}
			set
			{
				this._aciklama = value;
				_kolonAdi = "ACIKLAMA";
			}
		}
		/// <summary>
		/// YILTAKSIT
		/// 
		/// </summary>
		public string YilTaksit
		{
			get
			{
				return this._yilTaksit;
			}
			set
			{
				this._yilTaksit = value;
				_kolonAdi = "YILTAKSIT";
			}
		}
		/// <summary>
		/// VADETARIHI
		/// 
		/// </summary>
		public DateTime? VadeTarihi
		{
			get
			{
				return this._vadeTarihi;
			}
			set
			{
				this._vadeTarihi = value;
				_kolonAdi = "VADETARIHI";
			}
		}
		/// <summary>
		/// TAHAKKUKTARIHI
		/// 
		/// </summary>
		public DateTime? TahakkuTarihi
		{
			get
			{
				return this._tahakkuTarihi;
			}
			set
			{
				this._tahakkuTarihi = value;
				_kolonAdi = "TAHAKKUKTARIHI";
			}
		}
		/// <summary>
		/// IPTALDURUMU
		/// 
		/// </summary>
		public int IptalDurumu
		{
			get
			{
				return this._iptalDurumu;
			}
			set
			{
				this._iptalDurumu = value;
				_kolonAdi = "IPTALDURUMU";
			}
		}
		/// <summary>
		/// DOSYANO
		/// 
		/// </summary>
		public long DosyaNo
		{
			get
			{
				return this._dosyaNo;
			}
			set
			{
				this._dosyaNo = value;
				_kolonAdi = "DOSYANO";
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
		/// <summary>
		/// Drops every recorded column but keeps the field values.
		/// </summary>
		public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}
		/// <summary>
		/// Sets an already recorded column's value to null and adds nothing new. The parameter
		/// hides the field of the same name, so the pending name stays as it was, and the key must
		/// match exactly because the lookup is case-sensitive.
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
		/// Example: set BorcTutar to 10 and call SetDegisenler(10m); the change set then maps
		/// "BORCTUTAR" to 10 and _kolonAdi is emptied. Calling it before any column setter finds
		/// _kolonAdi null and throws NullReferenceException.
		/// </summary>
		public void SetDegisenler(Object param)
		{
			_kolonAdi.ToUpper();
			// Removing the old entry first avoids Add's duplicate-key exception when a column is
			// recorded again.
			if (_degisenObje.ContainsKey(_kolonAdi))
				_degisenObje.Remove(_kolonAdi);
			// Skips the empty name left by the previous call, so a second call with no setter in
			// between adds nothing.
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
			// The SET part covers recorded columns only, while the ID in the WHERE clause comes
			// from _id.
			countval = "Update " + "BVKTEBODEMEYECAGRIDETAY" + " SET " + countval + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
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
			// No key is added here; the ID column appears only if it was recorded.
			countval = "Insert INTO " + "BVKTEBODEMEYECAGRIDETAY" + " " + countval;
			return countval;
		}
		public string GetLog()
		{
			string countval = "";
			// Returns SqlVtIslem's rendering of the change set alone, with no table name or ID.
			countval = SqlVtIslem.GetLog(_degisenObje);
			return countval;
		}
	}
}
