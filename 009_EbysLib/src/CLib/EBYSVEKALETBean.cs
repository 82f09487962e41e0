/*
 * Maps one EBYSVEKALET row to a serializable object whose changed columns become INSERT, UPDATE or
 * log text. A tracked setter saves its value and leaves its column name pending. SetDegisenler
 * then files the given value under that name in the change map and clears the name. GetInsert,
 * GetUpdate and GetLog read only the change map, and GetUpdate takes the row key from the Id
 * field. DtEbysVekalet is a result table supplied by callers, which this class never fills.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;

namespace Ebys.Lib.CLib
{
	#region Ek Bilgiler
	// DESCRIPTION   : Sınıf Ebys.Lib.EbysVekaletBean ait Bean Dosyası.
	#endregion Ek Bilgiler

	[Serializable()]
	public class EbysVekaletBean
	{
		#region Değişkenler

		private bool _kayitVarmi;
		private bool _kayitEdildimi;
		private ServisIstek _servisKontrol = new ServisIstek();
		private string _log = "";

		private long _sonKodu;

		/// <summary>
		/// Read-only; GetInsert and GetUpdate repeat this name as a literal.
		/// </summary>
		private string _tabloAdi = "EBYSVEKALET";

		private long _id;
		private long _verenPersonelID;
		private long _alanPersonelID;
		private long _verenBirimID;
		private DateTime? _baslamaTarihi;
		private DateTime? _bitisaTarihi;
		private string _balamaSaati = "";
		private string _bitisSaati = "";
		private string _aciklama = "";
		private DateTime? _iptalTarihi;
		private string _iptalSaati = "";
		private string _iptalAciklama = "";
		private DateTime? _gormeTarihi;
		private string _gormeSaati = "";
		private long _vekaletVerenKullaniciId;
		private long _ilkKayitKullaniciId;
		private long _sonKayitKullaniciId;
		private DateTime? _ilkKayitTarihi;
		private DateTime? _sonKayitTarihi;
		private long _linkId;
		private bool _iptalEdildimi;
		/// <summary>
		/// The change map read by the SQL builders, with one entry per column; the constructor
		/// clears it.
		/// </summary>
		private Dictionary<string, Object> _degisenObje = new Dictionary<string, Object>();
		/// <summary>
		/// Name of the column whose setter ran last and has not yet been consumed by SetDegisenler.
		/// </summary>
		private string _kolonAdi = "";
		private string _siraNo = "";
		private string _sonucAciklama = "";

		private DataTable dtEbysVekalet = new DataTable("EBYSVEKALET"); //DATATABLE

		#endregion Değişkenler

		/// <summary>
		/// Leaves no change pending, so an untouched instance yields SQL built from an empty change
		/// map.
		/// </summary>
		public EbysVekaletBean()
		{
			_kayitVarmi = false;
			_kayitEdildimi = false;
			IptalEdildimi = false;
			_servisKontrol = new ServisIstek();
			SonKodu = 0;
			SetDegisenlerBosalt();
		}

		#region Public Nitelikler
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

		public String Log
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

		public Dictionary<string, Object> DegisenObje
		{
			get { return _degisenObje; }
			set { _degisenObje = value; }
		}

		public long Id
		{
			get { return _id; }
			// Also marks ID as pending; a SetDegisenler call here adds ID to the written columns,
			// apart from the WHERE clause that GetUpdate builds.
			set { _id = value; _kolonAdi = "ID"; }
		}

		public long VerenPersonelId
		{
			get { return _verenPersonelID; }
			set { _verenPersonelID = value; _kolonAdi = "VERENPERSONELID"; }
		}

		public long AlanPersonelId
		{
			get { return _alanPersonelID; }
			set { _alanPersonelID = value; _kolonAdi = "ALANPERSONELID"; }
		}

		public long VerenBirimId
		{
			get { return _verenBirimID; }
			// The property and column names differ here: the value is recorded under
			// VERENPERSONELBIRIMID.
			set { _verenBirimID = value; _kolonAdi = "VERENPERSONELBIRIMID"; }
		}

		public DateTime? BaslamaTarihi
		{
			get { return _baslamaTarihi; }
			set { _baslamaTarihi = value; _kolonAdi = "BASLAMATARIHI"; }
		}

		public DateTime? BitisaTarihi
		{
			get { return _bitisaTarihi; }
			// Recorded under BITISTARIHI, not under a name derived from the property.
			set { _bitisaTarihi = value; _kolonAdi = "BITISTARIHI"; }
		}

		public string BalamaSaati
		{
			get { return _balamaSaati; }
			// Recorded under BASLAMASAATI.
			set { _balamaSaati = value; _kolonAdi = "BASLAMASAATI"; }
		}

		public string BitisSaati
		{
			get { return _bitisSaati; }
			set { _bitisSaati = value; _kolonAdi = "BITISSAATI"; }
		}

		public string Aciklama
		{
			get { return _aciklama; }
			set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
		}

		public DateTime? IptalTarihi
		{
			get { return _iptalTarihi; }
			set { _iptalTarihi = value; _kolonAdi = "IPTALTARIHI"; }
		}

		public string IptalSaati
		{
			get { return _iptalSaati; }
			set { _iptalSaati = value; _kolonAdi = "IPTALSAATI"; }
		}

		public string IptalAciklama
		{
			get { return _iptalAciklama; }
			set { _iptalAciklama = value; _kolonAdi = "IPTALACIKLAMA"; }
		}

		public DateTime? GormeTarihi
		{
			get { return _gormeTarihi; }
			set { _gormeTarihi = value; _kolonAdi = "GORMETARIHI"; }
		}

		public string GormeSaati
		{
			get { return _gormeSaati; }
			set { _gormeSaati = value; _kolonAdi = "GORMESAATI"; }
		}

		public long VekaletVerenKullaniciId
		{
			get { return _vekaletVerenKullaniciId; }
			set { _vekaletVerenKullaniciId = value; _kolonAdi = "VEKALETVERENKULLANICIID"; }
		}

		public long IlkKayitKullaniciId
		{
			get { return _ilkKayitKullaniciId; }
			set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
		}

		public long SonKayitKullaniciId
		{
			get { return _sonKayitKullaniciId; }
			set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
		}

		public DateTime? IlkKayitTarihi
		{
			get { return _ilkKayitTarihi; }
			set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
		}

		public DateTime? SonKayitTarihi
		{
			get { return _sonKayitTarihi; }
			set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
		}

		public long LinkId
		{
			get { return _linkId; }
			set { _linkId = value; _kolonAdi = "LINKID"; }
		}

		/// <summary>
		/// This property, SiraNo and SonucAciklama mark no column. A SetDegisenler call after them
		/// reuses whatever name an earlier setter left pending, or stores nothing.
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
		public string SonucAciklama
		{
			get { return _sonucAciklama; }
			set { _sonucAciklama = value; }
		}

		public DataTable DtEbysVekalet
		{
			get { return dtEbysVekalet; }
			set { dtEbysVekalet = value; }
		}


		#endregion Public Nitelikler

		#region Metodlar

		public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}

		/// <summary>
		/// Keeps an existing key but sets its value to null; absent keys stay absent. The parameter
		/// shadows the pending-column field, which this method leaves alone.
		/// </summary>
		public void SetDegisenlerBosalt(string _kolonAdi)
		{
			// Callers may pass lower or mixed case; for example, "aciklama" matches ACIKLAMA.
			_kolonAdi = _kolonAdi.ToUpper();
			if (_degisenObje.ContainsKey(_kolonAdi))
			{
				_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, null);
			}
		}

		/// <summary>
		/// Pair each call with the setter just before it: Aciklama = a; SetDegisenler(a) stores a
		/// under ACIKLAMA.
		/// </summary>
		public void SetDegisenler(Object param)
		{
			_kolonAdi.ToUpper();
			// Dropping the old entry lets a repeated change overwrite it, since Add would throw on
			// a duplicate key.
			if (_degisenObje.ContainsKey(_kolonAdi))
				_degisenObje.Remove(_kolonAdi);

			if (_kolonAdi.Length > 0)
				_degisenObje.Add(_kolonAdi, param);

			// Clearing the name means a second call without a setter in between records nothing.
			_kolonAdi = "";
		}

		public string GetUpdate()
		{
			String sql = "";

			sql = SqlVtIslem.GetUpdate(_degisenObje);
			// Sets only the changed columns and targets only the row whose ID equals this object's
			// _id.
			sql = "Update EBYSVEKALET SET " + sql + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(this._id);

			return sql;
		}

		public string GetInsert()
		{
			String sql = "";

			// The table prefix is the only part added here; the columns and values come from
			// SqlVtIslem.
			sql = SqlVtIslem.GetInsert(_degisenObje);
			sql = "Insert INTO EBYSVEKALET " + sql;

			return sql;
		}

		public string GetLog()
		{
			// Uses the same change map as the SQL builders, so it describes the same columns.
			String sql = SqlVtIslem.GetLog(_degisenObje);
			return sql;
		}

		#endregion Metodlar
	}
}
