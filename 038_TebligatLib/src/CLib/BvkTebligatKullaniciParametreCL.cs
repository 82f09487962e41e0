/*
 * Holds one row of the BVKTEBLIGATKULPARAMETRE table as typed fields and turns the columns a
 * caller records as changed into SQL text. Each column property setter stores its value and leaves
 * that column's name pending in _kolonAdi. A following SetDegisenler(value) call moves that name
 * and the passed value into the _degisenObje change set and clears the pending name. GetInsert,
 * GetUpdate and GetLog hand only that change set to SqlVtIslem, so field values that were never
 * recorded this way do not reach the generated text. The KayitVarmi, KayitEdildimi and
 * IptalEdildimi flags are only stored here; no method in this class reads them.
 */
namespace Tebligat.Lib.CLib
{
	using System;
	using System.Data.SqlClient;
	using System.Collections.Generic;
	using BelmeRo.Lib.Vt;
	using Kent.Common;

	/// <summary>
	/// BOS BVKTEBLIGATKULPARAMETRE için Temel Sınıf Tanımlama
	/// </summary>
	[System.SerializableAttribute()]
	public class BvkTebligatKullaniciParametreCL
	{
		/// <summary>
		/// These three flags are reset by the constructor and otherwise only pass through their
		/// properties; none of them affects the SQL built below.
		/// </summary>
		private bool _kayitVarmi = false;
		private bool _kayitEdildimi = false;
		private bool _iptalEdildimi = false;
		/// <summary>
		/// Free text held for callers; GetLog neither reads nor writes it and builds its output
		/// from the change set instead.
		/// </summary>
		private string _log = null;
		/// <summary>
		/// Exposed only through TabloAdi; GetUpdate and GetInsert spell the table name as their own
		/// literal, so changing this string does not change the generated SQL.
		/// </summary>
		private string _tabloAdi = "BVKTEBLIGATKULPARAMETRE";
		/// <summary>
		/// Change set keyed by column name, filled by SetDegisenler and nulled by
		/// SetDegisenlerBosalt(string). Being a Dictionary, it holds each column at most once, so
		/// recording a column twice keeps only the latest value.
		/// </summary>
		private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
		/// <summary>
		/// Name of the column whose setter ran last and is waiting for SetDegisenler. It is null
		/// until the first column setter runs and becomes an empty string after each SetDegisenler
		/// call.
		/// </summary>
		private string _kolonAdi = null;
		/// <summary>
		/// Read by GetUpdate for its WHERE clause whether or not ID was ever recorded in the change
		/// set.
		/// </summary>
		private long _id;
		private long _belgeTipi;
		private long _servisKullaniciId;
		/// <summary>
		/// These text columns start as empty strings, while the signer, IBAN and similar fields
		/// start as null, so reading an unset field gives either value depending on which one it
		/// is.
		/// </summary>
		private string _mudurluk = "";
		private string _turu = "";
		private string _duzenleyen = "";
		private string _duzenleyenUnvan = "";
		private string _tebligEden = "";
		private string _tebligEdenUnvan = "";
		private string _imza1AdSoyad;
		private string _imza1Unvan;
		private string _imza2AdSoyad;
		private string _imza2Unvan;
		private string _imza3AdSoyad;
		private string _imza3Unvan;
		private string _imza4AdSoyad;
		private string _imza4nvan;
		private string _imza5AdSoyad;
		private string _imza5Unvan;
		private string _imza6AdSoyad;
		private string _imza6Unvan;
		private string _tahMemuruAdiSoyadi;
		private string _tahMemmurUnvani;
		private string _tahSefiAdiSoyadi;
		private string _tahSefiUnvani;
		private string _mudurAdiSoyadi;
		private string _mudurUnvani;
		private string _maliHizMudurAdiSoyadi;
		private string _maliHizMudurUnvani;
		private string _zarfIcerikAdi;
		private string _iletisimBilgileri;
		private string _onaylayan = "";
		private string _onaylayanUnvan = "";
		private string _aciklama = "";
		private string _noktaVurusluYazici = "";
		private string _iban1;
		private string _iban2;
		private string _iban3;
		/// <summary>
		/// This field has no leading underscore, unlike its neighbours; it backs AdresZorunluDegil,
		/// which records under ADRESZORUNLUDEGIL.
		/// </summary>
		private long adresZorunluDegil;
		private string _logIslemNo;
		private long _ilkKayitKullaniciId;
		private long _sonKayitKullaniciId;
		/// <summary>
		/// Nullable so that a missing date can be held; both dates start as null.
		/// </summary>
		private DateTime? _ilkKayitTarihi = null;
		private DateTime? _sonKayitTarihi = null;
		private long _linkId;

		/// <summary>
		/// BOS BVKTEBLIGATKULPARAMETRE için Temel Sınıf Tanımlama Objesi
		/// </summary>
		public BvkTebligatKullaniciParametreCL()
		{
			// The initializers already give these values; the constructor repeats them and empties
			// the change set, so a new object has nothing recorded to write.
			_kayitVarmi = false;
			_kayitEdildimi = false;
			_iptalEdildimi = false;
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
			// Unlike the column setters, this setter leaves _kolonAdi alone, so a following
			// SetDegisenler still records whichever column was set before it.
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
			// Replacing the dictionary makes every Set and Get method work on the new instance;
			// assigning null makes their first dictionary call fail.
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
				// Setting Id changes the key in GetUpdate's WHERE clause and also marks ID as
				// pending, so a following SetDegisenler puts ID into the SET or INSERT column list
				// as well.
				this._id = value;
				_kolonAdi = "ID";
			}
		}
		/// <summary>
		/// BELGETIPI
		/// 
		/// </summary>
		public long BelgeTipi
		{
			get
			{
				return this._belgeTipi;
			}
			set
			{
				this._belgeTipi = value;
				// Every column setter follows this pattern: it stores the value and then names the
				// column, so the next SetDegisenler(value) can record it. The value passed to
				// SetDegisenler is what gets written, not the field.
				_kolonAdi = "BELGETIPI";
			}
		}
		/// <summary>
		/// MUDURLUK
		/// 
		/// </summary>
		public string Mudurluk
		{
			get
			{
				return this._mudurluk;
			}
			set
			{
				this._mudurluk = value;
				_kolonAdi = "MUDURLUK";
			}
		}
		/// <summary>
		/// TURU
		/// 
		/// </summary>
		public string Turu
		{
			get
			{
				return this._turu;
			}
			set
			{
				this._turu = value;
				_kolonAdi = "TURU";
			}
		}
		/// <summary>
		/// SERVISKULLANICIID
		/// 
		/// </summary>
		public long ServisKullaniciId
		{
			get
			{
				return this._servisKullaniciId;
			}
			set
			{
				this._servisKullaniciId = value;
				_kolonAdi = "SERVISKULLANICIID";
			}
		}
		/// <summary>
		/// DUZENLEYEN
		/// 
		/// </summary>
		public string Duzenleyen
		{
			get
			{
				return this._duzenleyen;
			}
			set
			{
				this._duzenleyen = value;
				_kolonAdi = "DUZENLEYEN";
			}
		}
		/// <summary>
		/// DUZENLEYENUNVAN
		/// 
		/// </summary>
		public string DuzenleyenUnvan
		{
			get
			{
				return this._duzenleyenUnvan;
			}
			set
			{
				this._duzenleyenUnvan = value;
				_kolonAdi = "DUZENLEYENUNVAN";
			}
		}
		/// <summary>
		/// TEBLIGEDEN
		/// 
		/// </summary>
		public string TebligEden
		{
			get
			{
				return this._tebligEden;
			}
			set
			{
				this._tebligEden = value;
				_kolonAdi = "TEBLIGEDEN";
			}
		}
		/// <summary>
		/// TEBLIGEDENUNVAN
		/// 
		/// </summary>
		public string TebligEdenUnvan
		{
			get
			{
				return this._tebligEdenUnvan;
			}
			set
			{
				this._tebligEdenUnvan = value;
				_kolonAdi = "TEBLIGEDENUNVAN";
			}
		}
		/// <summary>
		/// ONAYLAYAN
		/// 
		/// </summary>
		public string Onaylayan
		{
			get
			{
				return this._onaylayan;
			}
			set
			{
				this._onaylayan = value;
				_kolonAdi = "ONAYLAYAN";
			}
		}
		/// <summary>
		/// ONAYLAYANUNVAN
		/// 
		/// </summary>
		public string OnaylayanUnvan
		{
			get
			{
				return this._onaylayanUnvan;
			}
			set
			{
				this._onaylayanUnvan = value;
				_kolonAdi = "ONAYLAYANUNVAN";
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
				// The property is Aciklama, but the name left pending is ACIKLAMA1, so a recorded
				// change targets the ACIKLAMA1 column.
				_kolonAdi = "ACIKLAMA1";
			}
		}
		/// <summary>
		/// NOKTAVURUSLUYAZICI
		/// 
		/// </summary>
		public string NoktaVurusluYazici
		{
			get
			{
				return this._noktaVurusluYazici;
			}
			set
			{
				this._noktaVurusluYazici = value;
				_kolonAdi = "NOKTAVURUSLUYAZICI";
			}
		}
		/// <summary>
		/// IMZA1ADSOYAD
		/// 
		/// </summary>
		public string Imza1AdSoyad
		{
			get
			{
				return this._imza1AdSoyad;
			}
			set
			{
				this._imza1AdSoyad = value;
				_kolonAdi = "IMZA1ADSOYAD";
			}
		}
		/// <summary>
		/// IMZA1UNVAN
		/// 
		/// </summary>
		public string Imza1Unvan
		{
			get
			{
				return this._imza1Unvan;
			}
			set
			{
				this._imza1Unvan = value;
				_kolonAdi = "IMZA1UNVAN";
			}
		}
		/// <summary>
		/// IMZA2ADSOYAD
		/// 
		/// </summary>
		public string Imza2AdSoyad
		{
			get
			{
				return this._imza2AdSoyad;
			}
			set
			{
				this._imza2AdSoyad = value;
				_kolonAdi = "IMZA2ADSOYAD";
			}
		}
		/// <summary>
		/// IMZA2UNVAN
		/// 
		/// </summary>
		public string Imza2Unvan
		{
			get
			{
				return this._imza2Unvan;
			}
			set
			{
				this._imza2Unvan = value;
				_kolonAdi = "IMZA2UNVAN";
			}
		}
		/// <summary>
		/// IMZA3ADSOYAD
		/// 
		/// </summary>
		public string Imza3AdSoyad
		{
			get
			{
				return this._imza3AdSoyad;
			}
			set
			{
				this._imza3AdSoyad = value;
				_kolonAdi = "IMZA3ADSOYAD";
			}
		}
		/// <summary>
		/// IMZA3UNVAN
		/// 
		/// </summary>
		public string Imza3Unvan
		{
			get
			{
				return this._imza3Unvan;
			}
			set
			{
				this._imza3Unvan = value;
				_kolonAdi = "IMZA3UNVAN";
			}
		}
		/// <summary>
		/// IMZA4ADSOYAD
		/// 
		/// </summary>
		public string Imza4AdSoyad
		{
			get
			{
				return this._imza4AdSoyad;
			}
			set
			{
				this._imza4AdSoyad = value;
				_kolonAdi = "IMZA4ADSOYAD";
			}
		}
		/// <summary>
		/// imza4nvan
		/// 
		/// </summary>
		public string Imza4Nvan
		{
			get
			{
				return this._imza4nvan;
			}
			set
			{
				this._imza4nvan = value;
				// Recorded under IMZA4UNVAN although the property is Imza4Nvan and its field is
				// _imza4nvan.
				_kolonAdi = "IMZA4UNVAN";
			}
		}
		/// <summary>
		/// IMZA5ADSOYAD
		/// 
		/// </summary>
		public string Imza5AdSoyad
		{
			get
			{
				return this._imza5AdSoyad;
			}
			set
			{
				this._imza5AdSoyad = value;
				_kolonAdi = "IMZA5ADSOYAD";
			}
		}
		/// <summary>
		/// IMZA5UNVAN
		/// 
		/// </summary>
		public string Imza5Unvan
		{
			get
			{
				return this._imza5Unvan;
			}
			set
			{
				this._imza5Unvan = value;
				_kolonAdi = "IMZA5UNVAN";
			}
		}
		/// <summary>
		/// IMZA6ADSOYAD
		/// 
		/// </summary>
		public string Imza6AdSoyad
		{
			get
			{
				return this._imza6AdSoyad;
			}
			set
			{
				this._imza6AdSoyad = value;
				_kolonAdi = "IMZA6ADSOYAD";
			}
		}
		/// <summary>
		/// IMZA6UNVAN
		/// 
		/// </summary>
		public string Imza6Unvan
		{
			get
			{
				return this._imza6Unvan;
			}
			set
			{
				this._imza6Unvan = value;
				_kolonAdi = "IMZA6UNVAN";
			}
		}
		/// <summary>
		/// TAHMEMURADSOYAD
		/// 
		/// </summary>
		public string TahMemuruAdSoyad
		{
			get
			{
				return this._tahMemuruAdiSoyadi;
			}
			set
			{
				this._tahMemuruAdiSoyadi = value;
				_kolonAdi = "TAHMEMURADSOYAD";
			}
		}
		/// <summary>
		/// TAHMEMURUNVAN
		/// 
		/// </summary>
		public string TahMemuruUnvani
		{
			get
			{
				return this._tahMemmurUnvani;
			}
			set
			{
				this._tahMemmurUnvani = value;
				_kolonAdi = "TAHMEMURUNVAN";
			}
		}
		/// <summary>
		/// TAHSEFIADSOYAD
		/// 
		/// </summary>
		public string TahSefiAdSoyad
		{
			get
			{
				return this._tahSefiAdiSoyadi;
			}
			set
			{
				this._tahSefiAdiSoyadi = value;
				_kolonAdi = "TAHSEFIADSOYAD";
			}
		}
		/// <summary>
		/// TAHSEFIUNVANI
		/// 
		/// </summary>
		public string TahSefiUnvani
		{
			get
			{
				return this._tahSefiUnvani;
			}
			set
			{
				this._tahSefiUnvani = value;
				_kolonAdi = "TAHSEFIUNVANI";
			}
		}
		/// <summary>
		/// MUDURADSOYAD
		/// 
		/// </summary>
		public string MudurAdSoyad
		{
			get
			{
				return this._mudurAdiSoyadi;
			}
			set
			{
				this._mudurAdiSoyadi = value;
				_kolonAdi = "MUDURADSOYAD";
			}
		}
		/// <summary>
		/// MUDURUNVANI
		/// 
		/// </summary>
		public string MudurUnvani
		{
			get
			{
				return this._mudurUnvani;
			}
			set
			{
				this._mudurUnvani = value;
				_kolonAdi = "MUDURUNVANI";
			}
		}
		/// <summary>
		/// MALIHIZMUDURADSOYAD
		/// 
		/// </summary>
		public string MaliHizAdSoyad
		{
			get
			{
				return this._maliHizMudurAdiSoyadi;
			}
			set
			{
				this._maliHizMudurAdiSoyadi = value;
				// The column name set here, MALIHIZMUDURADSOYAD, is what reaches the change set,
				// not the property name MaliHizAdSoyad.
				_kolonAdi = "MALIHIZMUDURADSOYAD";
			}
		}
		/// <summary>
		/// MALIHIZMUDURUNVANI
		/// 
		/// </summary>
		public string MaliHizUnvani
		{
			get
			{
				return this._maliHizMudurUnvani;
			}
			set
			{
				this._maliHizMudurUnvani = value;
				_kolonAdi = "MALIHIZMUDURUNVANI";
			}
		}
		/// <summary>
		/// ZARFICERIKADI
		/// 
		/// </summary>
		public string ZarfIcerikAdi
		{
			get
			{
				return this._zarfIcerikAdi;
			}
			set
			{
				this._zarfIcerikAdi = value;
				_kolonAdi = "ZARFICERIKADI";
			}
		}
		/// <summary>
		/// ILETISIMBILGILERI
		/// 
		/// </summary>
		public string IletisimBilgileri
		{
			get
			{
				return this._iletisimBilgileri;
			}
			set
			{
				this._iletisimBilgileri = value;
				_kolonAdi = "ILETISIMBILGILERI";
			}
		}
		/// <summary>
		/// IBAN1
		/// 
		/// </summary>
		public string Iban1
		{
			get
			{
				return this._iban1;
			}
			set
			{
				this._iban1 = value;
				_kolonAdi = "IBAN1";
			}
		}
		/// <summary>
		/// IBAN2
		/// 
		/// </summary>
		public string Iban2
		{
			get
			{
				return this._iban2;
			}
			set
			{
				this._iban2 = value;
				_kolonAdi = "IBAN2";
			}
		}
		/// <summary>
		/// IBAN3
		/// 
		/// </summary>
		public string Iban3
		{
			get
			{
				return this._iban3;
			}
			set
			{
				this._iban3 = value;
				_kolonAdi = "IBAN3";
			}
		}
		/// <summary>
		/// ADRESZORUNLUDEGIL
		/// 
		/// </summary>
		public long AdresZorunluDegil
		{
			get
			{
				return this.adresZorunluDegil;
			}
			set
			{
				this.adresZorunluDegil = value;
				_kolonAdi = "ADRESZORUNLUDEGIL";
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
		/// Empties the whole change set but leaves every field value as it is, so the Get methods
		/// carry no columns until new ones are recorded.
		/// </summary>
		public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}
		/// <summary>
		/// Keeps a column that is already in the change set but sets its value to null; a column
		/// that is not present is not added. The parameter hides the _kolonAdi field, so the
		/// pending name is not touched, and the lookup is case-sensitive, so "IBAN1" and "iban1"
		/// are different keys.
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
		/// Must follow a column setter. The pending name becomes the key and param becomes the
		/// value. Example: set Iban1 to x, then call SetDegisenler(x), and the change set holds
		/// "IBAN1" with x while _kolonAdi is empty. On a new object, before any column setter has
		/// run, _kolonAdi is null and this call throws NullReferenceException.
		/// </summary>
		public void SetDegisenler(Object param)
		{
			_kolonAdi.ToUpper();
			// Removing the old entry first lets Add succeed when the column was recorded before;
			// Add alone throws on a duplicate key.
			if (_degisenObje.ContainsKey(_kolonAdi))
				_degisenObje.Remove(_kolonAdi);
			// Skips the empty name left by the previous call, so calling SetDegisenler twice with
			// no setter in between records nothing the second time.
			if (_kolonAdi.Length > 0)
				_degisenObje.Add(_kolonAdi, param);
			// Clearing the pending name ties each recorded value to exactly one setter call.
			_kolonAdi = "";
		}
		/// <summary>
		/// Update için hazır komutu oluşturuyor. Parametre alt yapısı da mevcuttur.
		/// </summary>
		/// <returns>SqlVtKomut Türünde hazır komut döner.</returns>
		public string GetUpdate()
		{
			string countval = "";
			// SqlVtIslem builds the SET part from the recorded columns alone; fields that were set
			// but not recorded are left out.
			countval = SqlVtIslem.GetUpdate(_degisenObje);
			// Produces "Update BVKTEBLIGATKULPARAMETRE SET " followed by that part, then " Where
			// ID = " and the _id value after ObjeDonustur.KentLong and ToString.
			countval = "Update " + "BVKTEBLIGATKULPARAMETRE" + " SET " + countval + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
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
			// No key is appended here, unlike GetUpdate: the row's ID is written only if ID was
			// recorded in the change set.
			countval = "Insert INTO " + "BVKTEBLIGATKULPARAMETRE" + " " + countval;
			return countval;
		}
		public string GetLog()
		{
			string countval = "";
			// Returns SqlVtIslem's rendering of the change set only; neither the table name nor
			// _id is added.
			countval = SqlVtIslem.GetLog(_degisenObje);
			return countval;
		}
	}
}
