/*
 * Represents one EBYSIMZAROTADETAY row and builds SQL for only the columns marked as changed.
 * Setting a column property stores the value and leaves the column name pending. SetDegisenler
 * then files its argument under that name in the change map and clears the name. GetInsert,
 * GetUpdate and GetLog all work from that map, and GetUpdate is keyed on the Id field.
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
	// DESCRIPTION   : Sınıf Ebys.Lib.EbysImzaRotasiDetayBean ait Bean Dosyası.
	#endregion Ek Bilgiler

	[Serializable()]
	public class EbysImzaRotasiDetayBean
	{
		#region Değişkenler

		private bool _kayitVarmi;
		private bool _kayitEdildimi;
		private ServisIstek _servisKontrol = new ServisIstek();
		private string _log = "";

		private long _sonKodu;

		private string _tabloAdi = "EBYSIMZAROTADETAY";

		private long _id;
		private long _ebysImzaRotaId;
		private long _ebysPersonelId;
		private long _tur;
		private string _turAciklama = "";
		private string _parafUnvani = "";
		private long _personelBirimID;
		private long _sira;
		private string _personelBirimAdi = "";
		private long _ilkKayitKullaniciId;
		private long _sonKayitKullaniciId;
		private DateTime? _ilkKayitTarihi;
		private DateTime? _sonKayitTarihi;
		private long _linkId;
		private bool _iptalEdildimi;
		/// <summary>
		/// Holds one value per column name; the SQL builders use nothing else.
		/// </summary>
		private Dictionary<string, Object> _degisenObje = new Dictionary<string, Object>();
		/// <summary>
		/// Pending column from the last column setter; SetDegisenler resets it to empty.
		/// </summary>
		private string _kolonAdi = "";
		private string _siraNo = "";
		private string _sonucAciklama = "";

		private DataTable dtEbysImzaRotasiDetay = new DataTable("EBYSIMZAROTADETAY"); //DATATABLE

		#endregion Değişkenler

		/// <summary>
		/// Starts with an empty change map and all flags false.
		/// </summary>
		public EbysImzaRotasiDetayBean()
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
			// Also marks ID as pending; a SetDegisenler call right after it makes ID a written
			// column, in addition to the WHERE clause of GetUpdate.
			set { _id = value; _kolonAdi = "ID"; }
		}

		public long EbysImzaRotaId
		{
			get { return _ebysImzaRotaId; }
			set { _ebysImzaRotaId = value; _kolonAdi = "EBYSIMZAROTAID"; }
		}

		public long EbysPersonelId
		{
			get { return _ebysPersonelId; }
			set { _ebysPersonelId = value; _kolonAdi = "EBYSPERSONELID"; }
		}

		public long Tur
		{
			get { return _tur; }
			set { _tur = value; _kolonAdi = "TUR"; }
		}

		public string TurAciklama
		{
			get { return _turAciklama; }
			set { _turAciklama = value; _kolonAdi = "TURACIKLAMA"; }
		}

		public string ParafUnvani
		{
			get { return _parafUnvani; }
			set { _parafUnvani = value; _kolonAdi = "PARAFUNVANI"; }
		}

		public long PersonelBirimId
		{
			get { return _personelBirimID; }
			set { _personelBirimID = value; _kolonAdi = "PERSONELBIRIMID"; }
		}
		
		public long Sira
		{
			get { return _sira; }
			// Sira is a tracked column (SIRA), unlike SiraNo below, which marks no column.
			set { _sira = value; _kolonAdi = "SIRA"; }
		}

		public string PersonelBirimAdi
		{
			get { return _personelBirimAdi; }
			set { _personelBirimAdi = value; _kolonAdi = "PERSONELBIRIMADI"; }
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
		/// This property, SiraNo and SonucAciklama mark no column; a SetDegisenler call after them
		/// uses a name left by an earlier setter, if there is one.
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

		public DataTable DtEbysImzaRotasiDetay
		{
			get { return dtEbysImzaRotasiDetay; }
			set { dtEbysImzaRotasiDetay = value; }
		}		
		
		#endregion Public Nitelikler

		#region Metodlar

		public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}

		/// <summary>
		/// Sets an existing entry to null but keeps its key; missing keys are not added. The
		/// parameter hides the field, so the pending column does not change.
		/// </summary>
		public void SetDegisenlerBosalt(string _kolonAdi)
		{
			// Makes the lookup case-insensitive in effect; for example, "sira" finds SIRA.
			_kolonAdi = _kolonAdi.ToUpper();
			if (_degisenObje.ContainsKey(_kolonAdi))
			{
				_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, null);
			}
		}

		/// <summary>
		/// Records the argument, not the property, so pass the value just assigned: Sira = 2;
		/// SetDegisenler(2L) stores SIRA → 2.
		/// </summary>
		public void SetDegisenler(Object param)
		{
			_kolonAdi.ToUpper();
			// Removing first keeps Dictionary.Add from throwing when the same column changes
			// twice, and the newest value wins.
			if (_degisenObje.ContainsKey(_kolonAdi))
				_degisenObje.Remove(_kolonAdi);

			// Nothing is stored without a pending name, so repeated calls after one setter record
			// only the first.
			if (_kolonAdi.Length > 0)
				_degisenObje.Add(_kolonAdi, param);

			// Emptying the name means each setter yields at most one entry.
			_kolonAdi = "";
		}

		public string GetUpdate()
		{
			String sql = "";

			sql = SqlVtIslem.GetUpdate(_degisenObje);
			// Limits the update to the row whose ID equals _id, converted through
			// ObjeDonustur.KentLong.
			sql = "Update EBYSIMZAROTADETAY SET " + sql + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(this._id);

			return sql;
		}

		public string GetInsert()
		{
			String sql = "";

			// SqlVtIslem supplies the columns and values; this method adds only the INSERT INTO
			// prefix.
			sql = SqlVtIslem.GetInsert(_degisenObje);
			sql = "Insert INTO EBYSIMZAROTADETAY " + sql;

			return sql;
		}

		public string GetLog()
		{
			// The log text covers the same change map that the SQL builders use.
			String sql = SqlVtIslem.GetLog(_degisenObje);
			return sql;
		}

		#endregion Metodlar
	}
}
