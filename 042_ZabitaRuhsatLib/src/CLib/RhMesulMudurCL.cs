/*
 * Holds one RHMESULMUDUR row together with its linked workplace and staff records, and turns the
 * columns changed on it into SQL text. Each column setter stores its value and stages the column's
 * name in _kolonAdi. A following SetDegisenler call moves that name, paired with a value, into
 * _degisenObje and clears the stage. GetInsert, GetUpdate and GetLog build their text from that
 * map alone, so a column whose setter was not followed by SetDegisenler is left out. The flag,
 * text and linked-object properties stage nothing.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BireyKurum.Lib.CLib;
using Kent.Common;
using BelmeRo.Lib;

namespace ZabitaRuhsat.Lib.CLib
{
	[Serializable]
	public class RhMesulMudurCL
	{
		#region Tanimlamalar

		#region "Isyeri"
		/// <summary>
		/// The linked workplace record is null until assigned, and its setter stages no column.
		/// </summary>
		RhIsyeriCL _isyeriRuhsatBilgisi = null;
		#endregion

		#region "Personel"
		/// <summary>
		/// These staff links start as empty instances, so their getters return a non-null object
		/// before anything is assigned.
		/// </summary>
		BvkSicilCL sicilMesulMudurBilgisi = new BvkSicilCL();
		BvkSicilCL sicilIlgiliMemurBilgisi = new BvkSicilCL();
		BvkSicilCL sicilDaireMemurBilgisi = new BvkSicilCL();


		BvkSicilCL sicilDuzenleyenMemurBilgisi = new BvkSicilCL();
		BvkSicilCL sicilOnaylayanMemurBilgisi = new BvkSicilCL();
		#endregion

		#region Tarihler
		DateTime? _verilisTarihi = null;
		DateTime? _dilekceTarihi = null;
		DateTime? _kararTarihi = null;
		DateTime? _makbuzTarihi = null;
		#endregion

		#region Islem Bilgisi
		bool _kayitVarmi = false;
		bool _kayitEdildimi = false;
		bool _iptalEdildimi = false;
		DateTime? _ilkKayitTarihi = null;
		DateTime? _sonKayitTarihi = null;

		String _log = "";
		String _sonucAciklama = "";
		/// <summary>
		/// Holds the column name staged by the most recent column setter; SetDegisenler consumes it
		/// and resets it to empty.
		/// </summary>
		String _kolonAdi = "";
		String _tabloAdi = "RHMESULMUDUR";
		/// <summary>
		/// Maps pending column names to values. Keys are upper case, and a column appears at most
		/// once because SetDegisenler removes an old entry before adding a new one.
		/// </summary>
		Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

		#endregion

		/// <summary>
		/// GetUpdate reads this field directly for its WHERE clause, whether or not Id was staged.
		/// </summary>
		long _id = 0;
		long _kodu = 0;
		long _yili = 0;
		long _rhIsyeriID = 0;
		long _bvkSicilID = 0;
		String _mesulMudurAdresi = "";
		String _faliyetAciklama = "";
		long _ruhsatIptal = 0;
		String _iptalNedeni = "";
		String _kararNo = "";
		Decimal _harcTutari = 0;
		String _makbuzNo = "";
		long _bvkSicilIDIlgiliMemur = 0;
		long _bvkSicilIDDaireMemur = 0;
		long _bvkSicilIDDuzenleyenMemur = 0;
		long _bvkSicilIDOnaylayanMemur = 0;
		long _bvkBeyanID = 0;
		long _ilkKayitKullaniciId = 0;
		long _sonKayitKullaniciId = 0;
		long _linkId = 0;

		#endregion
		#region Yapici Fonksiyonlar
		/// <summary>
		/// The flags are reset and the change map is emptied, so a new object starts with no
		/// recorded changes.
		/// </summary>
		public RhMesulMudurCL()
		{
			_kayitVarmi = false;
			_kayitEdildimi = false;
			_iptalEdildimi = false;

			SetDegisenlerBosalt();
		}
		#endregion
		#region Ozellikler
		#region "Temel Bilgiler"
		public bool KayitVarmi
		{
			set { _kayitVarmi = value; }
			get { return _kayitVarmi; }
		}
		public bool KayitEdildimi {
			set { _kayitEdildimi = value; }
			get { return _kayitEdildimi; }
		}
		public bool IptalEdildimi {
			set { _iptalEdildimi = value; }
			get { return _iptalEdildimi; }
		}


		public String SonucAciklama
		{
			set { _sonucAciklama = value; }
			get { return _sonucAciklama; }
		}
		public String Log
		{
			set { _log = value; }
			get { return _log; }
		}

		public string TabloAdi {
			get {
				return _tabloAdi;
			}
		}
		/// <summary>
		/// Replacing the map sends later SetDegisenler calls to the new instance; assigning null
		/// makes the change methods throw NullReferenceException.
		/// </summary>
		public Dictionary<string, object> DegisenObje {
			set { _degisenObje = value; }
			get { return _degisenObje; }
		}
		/// <summary>
		/// Every column setter below follows the same pattern: store the value, then stage the
		/// column name. The stage holds only one name, so a second setter before SetDegisenler
		/// overwrites it. For example, setting Kodu, then Yili, then calling SetDegisenler(5)
		/// records YILI = 5 and drops KODU.
		/// </summary>
		public long Id {
			set
			{
				_id = value;
				_kolonAdi = "ID";
			}
			get { return _id; }
		}
		public long Kodu {
			set
			{
				_kodu = value;
				_kolonAdi = "KODU";
			}
			get { return _kodu; }
		}
		public long Yili {
			set
			{
				_yili = value;
				_kolonAdi = "YILI";
			}
			get { return _yili; }
		}
		/// <summary>
		/// Null is accepted, and passing null to SetDegisenler records the column with a null
		/// value.
		/// </summary>
		public DateTime? VerilisTarihi {
			set
			{
				_verilisTarihi = value;
				_kolonAdi = "VERILISTARIH";
			}
			get { return _verilisTarihi; }
		}
		public long RhIsyeriId {
			set
			{
				_rhIsyeriID = value;
				_kolonAdi = "RHISYERIID";
			}
			get { return _rhIsyeriID; }
		}
		public long BvkSicilId {
			set
			{
				_bvkSicilID = value;
				_kolonAdi = "BVKSICILID";
			}
			get { return _bvkSicilID; }
		}
		public String MesulMudurAdresi {
			set
			{
				_mesulMudurAdresi = value;
				_kolonAdi = "MESULMUDURADRES";
			}
			get { return _mesulMudurAdresi; }
		}
		public String FaliyetAciklama {
			set
			{
				_faliyetAciklama = value;
				_kolonAdi = "FALIYETACIKLAMA";
			}
			get { return _faliyetAciklama; }
		}
		public long RuhsatIptal {
			set
			{
				_ruhsatIptal = value;
				_kolonAdi = "RUHSATIPTAL";
			}
			get { return _ruhsatIptal; }
		}
		public String IptalNedeni {
			set
			{
				_iptalNedeni = value;
				_kolonAdi = "IPTALNEDENI";
			}
			get { return _iptalNedeni; }
		}
		public DateTime? DilekceTarihi {
			set
			{
				_dilekceTarihi = value;
				_kolonAdi = "DILEKCETARIHI";
			}
			get { return _dilekceTarihi; }
		}
		public DateTime? KararTarihi {
			set
			{
				_kararTarihi = value;
				_kolonAdi = "KARARTARIHI";
			}
			get { return _kararTarihi; }
		}
		public String KararNo {
			set
			{
				_kararNo = value;
				_kolonAdi = "KARARNO";
			}
			get { return _kararNo; }
		}
		public Decimal HarcTutari {
			set
			{
				_harcTutari = value;
				_kolonAdi = "HARCTUTARI";
			}
			get { return _harcTutari; }
		}
		public DateTime? MakbuzTarihi {
			set
			{
				_makbuzTarihi = value;
				_kolonAdi = "MAKBUZTARIHI";
			}
			get { return _makbuzTarihi; }
		}
		public String MakbuzNo {
			set
			{
				_makbuzNo = value;
				_kolonAdi = "MAKBUZNO";
			}
			get { return _makbuzNo; }
		}
		public long BvkBeyanId {
			set
			{
				_bvkBeyanID = value;
				_kolonAdi = "BVKBEYANID";
			}
			get { return _bvkBeyanID; }
		}
		public long BvkSicilIdIlgiliMemur {
			set
			{
				_bvkSicilIDIlgiliMemur = value;
				_kolonAdi = "BVKSICILIDILGILIMEMUR";
			}
			get { return _bvkSicilIDIlgiliMemur; }
		}
		public long BvkSicilIdDaireMemur {
			set
			{
				_bvkSicilIDDaireMemur = value;
				_kolonAdi = "BVKSICILIDDAIREMEMUR";
			}
			get { return _bvkSicilIDDaireMemur; }
		}
		public long BvkSicilIdDuzenleyenMemur {
			set
			{
				_bvkSicilIDDuzenleyenMemur = value;
				_kolonAdi = "BVKSICILIDDUZENLEYENMEMUR";
			}
			get { return _bvkSicilIDDuzenleyenMemur; }
		}
		public long BvkSicilIdOnaylayanMemur {
			set
			{
				_bvkSicilIDOnaylayanMemur = value;
				_kolonAdi = "BVKSICILIDONAYLAYANMEMUR";
			}
			get { return _bvkSicilIDOnaylayanMemur; }
		}

		public long IlkKayitKullaniciId {
			set
			{
				_ilkKayitKullaniciId = value;
				_kolonAdi = "ILKKAYITKULLANICIID";
			}
			get { return _ilkKayitKullaniciId; }
		}
		public long SonKayitKullaniciId {
			set
			{
				_sonKayitKullaniciId = value;
				_kolonAdi = "SONKAYITKULLANICIID";
			}
			get { return _sonKayitKullaniciId; }
		}
		public DateTime? IlkKayitTarihi {
			set
			{
				_ilkKayitTarihi = value;
				_kolonAdi = "ILKKAYITTARIHI";
			}
			get { return _ilkKayitTarihi; }
		}
		public DateTime? SonKayitTarihi {
			set
			{
				_sonKayitTarihi = value;
				_kolonAdi = "SONKAYITTARIHI";
			}
			get { return _sonKayitTarihi; }
		}
		public long LinkId {
			set
			{
				_linkId = value;
				_kolonAdi = "LINKID";
			}
			get { return _linkId; }
		}
		#endregion

		#region "Isyeri"
		/// <summary>
		/// Linked-object properties leave _kolonAdi untouched, so a SetDegisenler call made after
		/// one of them still uses whatever column was staged before.
		/// </summary>
		public RhIsyeriCL IsyeriRuhsatBilgisi {
			set { _isyeriRuhsatBilgisi = value; }
			get { return _isyeriRuhsatBilgisi; }
		}
		#endregion

		#region "Personel"
		public BvkSicilCL SicilIlgiliMemurBilgisi {
			set { sicilIlgiliMemurBilgisi = value; }
			get { return sicilIlgiliMemurBilgisi; }
		}
		public BvkSicilCL SicilDaireMemurBilgisi {
			set { sicilDaireMemurBilgisi = value; }
			get { return sicilDaireMemurBilgisi; }
		}
		public BvkSicilCL SicilDuzenleyenMemurBilgisi {
			set { sicilDuzenleyenMemurBilgisi = value; }
			get { return sicilDuzenleyenMemurBilgisi; }
		}
		public BvkSicilCL SicilOnaylayanMemurBilgisi {
			set { sicilOnaylayanMemurBilgisi = value; }
			get { return sicilOnaylayanMemurBilgisi; }
		}

		#endregion

		#region "Mesul Mudur"
		public BvkSicilCL SicilMesulMudurBilgisi {
			set { sicilMesulMudurBilgisi = value; }
			get { return sicilMesulMudurBilgisi; }
		}

		#endregion
		#endregion
		#region Genel kulanimlar

		/// <summary>
		/// Drops every recorded change; the overload below keeps the key and nulls its value
		/// instead.
		/// </summary>
		public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}
		/// <summary>
		/// Keeps a column in the map but sets its value to null; a column not already present is
		/// not added. The parameter hides the field of the same name, so the staged column is left
		/// as it was. Invariant uppercasing lets "makbuzno" match the key MAKBUZNO.
		/// </summary>
		public void SetDegisenlerBosalt(string _kolonAdi)
		{
			_kolonAdi = _kolonAdi.ToUpperInvariant();
			if (_degisenObje.ContainsKey(_kolonAdi))
			{
				_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, null);
			}
		}

		/// <summary>
		/// Records param under the staged column, replacing any earlier value for that column, then
		/// clears the stage. param is stored as given and need not equal the property's value. With
		/// nothing staged, the length check skips the add, so the call only resets the stage.
		/// </summary>
		public void SetDegisenler(object param)
		{
			_kolonAdi = _kolonAdi.ToUpper();
			if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
			if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
			_kolonAdi = "";
		}

		/// <summary>
		/// The SET list comes from SqlVtIslem.GetUpdate over the change map, and the row is chosen
		/// by _id passed through ObjeDonustur.KentLong. The map is not cleared here, so calling
		/// this again repeats the same changes.
		/// </summary>
		public string GetUpdate()
		{
			string script = "";
			script = SqlVtIslem.GetUpdate(_degisenObje);
			script = "Update " + _tabloAdi + " SET " + script + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
			return script;
		}

		/// <summary>
		/// Prefixes the text that SqlVtIslem.GetInsert builds from the change map with the table
		/// name. Only recorded columns take part, so Id is inserted only if it was recorded.
		/// </summary>
		public string GetInsert()
		{
			string script = "";
			script = SqlVtIslem.GetInsert(_degisenObje);
			script = "Insert INTO " + _tabloAdi + " " + script;
			return script;
		}

		/// <summary>
		/// Returns SqlVtIslem.GetLog's text for the change map unchanged; it does not write to the
		/// Log property.
		/// </summary>
		public string GetLog()
		{
			string script = SqlVtIslem.GetLog(_degisenObje);
			return script;
		}
		#endregion

	}
}
