/*
 * A serializable holder for one EBYSIMZAROTA row that collects changed columns and renders them as
 * INSERT, UPDATE or log text. Each column setter records its value and a pending column name.
 * SetDegisenler turns that name into a change map entry and then clears it. The three builders
 * read only that map, and GetUpdate adds a WHERE clause on the Id field.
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
	// DESCRIPTION   : Sınıf Ebys.Lib.EbysImzaRotasiBean ait Bean Dosyası.
	#endregion Ek Bilgiler

	[Serializable()]
	public class EbysImzaRotasiBean
	{
		#region Değişkenler

		private bool _kayitVarmi;
		private bool _kayitEdildimi;
		private ServisIstek _servisKontrol = new ServisIstek();
		private string _log = "";

		private long _sonKodu;

		private string _tabloAdi = "EBYSIMZAROTA";

		private long _id;
		private long _ebysBirimId;
		private string _adi = "";
		private long _birimeBagliDigerKullanicilardaGorsun;
		private long _tur;
		private long _ilkKayitKullaniciId;
		private long _sonKayitKullaniciId;
		private DateTime? _ilkKayitTarihi;
		private DateTime? _sonKayitTarihi;
		private long _linkId;
		private bool _iptalEdildimi;
		/// <summary>
		/// Maps a column name to its new value, with one entry per column because keys are unique.
		/// </summary>
		private Dictionary<string, Object> _degisenObje = new Dictionary<string, Object>();
		/// <summary>
		/// Set by the column setters and emptied by SetDegisenler.
		/// </summary>
		private string _kolonAdi = "";
		private string _siraNo = "";
		private string _sonucAciklama = "";

		private DataTable dtEbysImzaRotasi = new DataTable("EBYSIMZAROTA"); //DATATABLE

		#endregion Değişkenler

		/// <summary>
		/// Empties the change map so a fresh instance has no pending columns.
		/// </summary>
		public EbysImzaRotasiBean()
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
			// Also marks ID as pending, so following it with SetDegisenler writes ID as a column
			// as well.
			set { _id = value; _kolonAdi = "ID"; }
		}

		public long EbysBirimID
        {
			get { return _ebysBirimId; }
			set { _ebysBirimId = value; _kolonAdi = "EBYSBIRIMID"; }
		}

		public string Adi
		{
			get { return _adi; }
			set { _adi = value; _kolonAdi = "ADI"; }
		}

		public long BirimeBagliDigerKullanicilardaGorsun
		{
			get { return _birimeBagliDigerKullanicilardaGorsun; }
			// The column name here is DIGERKULLANICILARGORSUN, which is shorter than the property
			// name.
			set { _birimeBagliDigerKullanicilardaGorsun = value; _kolonAdi = "DIGERKULLANICILARGORSUN"; }
		}

		public long Tur
		{
			get { return _tur; }
			set { _tur = value; _kolonAdi = "TUR"; }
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
		/// This property and the next two mark no column; a SetDegisenler call right after them
		/// stores under any name still pending, or stores nothing.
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

		public DataTable DtEbysImzaRotasi
		{
			get { return dtEbysImzaRotasi; }
			set { dtEbysImzaRotasi = value; }
		}
		
		#endregion Public Nitelikler

		#region Metodlar

		public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}

		/// <summary>
		/// Sets the value of an existing key to null without removing the key; unknown keys are
		/// ignored. The argument hides the field, so the pending name stays unchanged.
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
		/// Example: Tur = 3; SetDegisenler(3L) adds TUR → 3 and then clears the pending name.
		/// </summary>
		public void SetDegisenler(Object param)
		{
			_kolonAdi.ToUpper();
			// Replacing the entry instead of adding it avoids the exception Dictionary.Add raises
			// on a repeated column.
			if (_degisenObje.ContainsKey(_kolonAdi))
				_degisenObje.Remove(_kolonAdi);

			// An empty pending name, such as on a second call in a row, stores nothing.
			if (_kolonAdi.Length > 0)
				_degisenObje.Add(_kolonAdi, param);

			_kolonAdi = "";
		}

		public string GetUpdate()
		{
			String sql = "";

			sql = SqlVtIslem.GetUpdate(_degisenObje);
			// The row key is converted by ObjeDonustur.KentLong and appended as the WHERE
			// condition.
			sql = "Update EBYSIMZAROTA SET " + sql + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(this._id);

			return sql;
		}

		public string GetInsert()
		{
			String sql = "";

			// The column and value lists come from SqlVtIslem; only the table prefix is added in
			// front.
			sql = SqlVtIslem.GetInsert(_degisenObje);
			sql = "Insert INTO EBYSIMZAROTA " + sql;

			return sql;
		}

		public string GetLog()
		{
			String sql = SqlVtIslem.GetLog(_degisenObje);
			return sql;
		}

		#endregion Metodlar
	}
}
