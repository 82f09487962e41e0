/*
 * Holds one RHSABITLER row, carrying staff ids, several numeric settings, SMS fields and a byte
 * array, and builds SQL text from the columns changed on it. Column setters stage a column name,
 * and SetDegisenler pairs that name with a value in _degisenObje. GetInsert, GetUpdate and GetLog
 * read only that map. The linked workplace and staff properties start as null and are never
 * staged.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BireyKurum.Lib.CLib;
using BelmeRo.Lib;

using Kent.Common;


namespace ZabitaRuhsat.Lib.CLib
{
	[Serializable]
	public class RhSabitlerCL
	{
		#region Tanimlamalar

		#region "Isyeri"
		RhIsyeriCL _isyeriRuhsatBilgisi = null;
		#endregion


		#region "Personel"
		/// <summary>
		/// Unlike the responsible manager class, these staff links start null, so callers must
		/// check them before reading their members.
		/// </summary>
		BvkSicilCL sicilIlgiliMemurBilgisi = null;
		BvkSicilCL sicilDaireMemurBilgisi = null;


		BvkSicilCL sicilDuzenleyenMemurBilgisi = null;
		BvkSicilCL sicilOnaylayanMemurBilgisi = null;
		#endregion


		#region Dosyalar
		/// <summary>
		/// The byte content exposed through Blob; it reaches SQL only through the change map, like
		/// any other column.
		/// </summary>
		byte[] blob = null;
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
		/// The staged column name, set by the last column setter and cleared by SetDegisenler.
		/// </summary>
		String _kolonAdi = "";
		String _tabloAdi = "RHSABITLER";
		Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

		#endregion
		/// <summary>
		/// GetUpdate takes the row key from this field directly, not from the change map.
		/// </summary>
		long _id = 0;
		String _deneme = "";
		long _bvkSicilIDIlgiliMemur = 0;
		long _bvkSicilIDDaireMemur = 0;
		long _bvkSicilIDDuzenleyenMemur = 0;
		long _bvkSicilIDOnaylayanMemur = 0;
		long _canliMuzikHeryilArtisYok = 0;
		long _tatilGunleriHeryilArtisYok = 0;
		long _mesulMudurGunleriHeryilArtisYok = 0;
		long _smsAktif = 0;
		String _smsSablon = "";
		long _ilkKayitKullaniciId = 0;
		long _sonKayitKullaniciId = 0;
		long _linkId = 0;

		#endregion
		/// <summary>
		/// Starts with all flags false and an empty change map.
		/// </summary>
		public RhSabitlerCL()
		{
			_kayitVarmi = false;
			_kayitEdildimi = false;
			_iptalEdildimi = false;

			SetDegisenlerBosalt();
		}
		#region Ozellikler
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
		/// Whatever map is assigned here receives later SetDegisenler calls; null makes the change
		/// methods throw.
		/// </summary>
		public Dictionary<string, object> DegisenObje {
			set { _degisenObje = value; }
			get { return _degisenObje; }
		}


		/// <summary>
		/// Each column setter stages one name, and only SetDegisenler records it. Setting SmsAktif
		/// to 1 and then calling SetDegisenler(1) records SMSAKTIF = 1; a second SetDegisenler call
		/// with nothing staged records nothing.
		/// </summary>
		public long Id {
			set
			{
				_id = value;
				_kolonAdi = "ID";
			}
			get { return _id; }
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
		/// <summary>
		/// The underscore in this column name is kept as written, since uppercasing leaves it
		/// unchanged.
		/// </summary>
		public long CanliMuzikHeryilArtisYok {
			set
			{
				_canliMuzikHeryilArtisYok = value;
				_kolonAdi = "CANLIMUZIK_HERYILARTISYOK";
			}
			get { return _canliMuzikHeryilArtisYok; }
		}
		public long TatilGunleriHeryilArtisYok {
			set
			{
				_tatilGunleriHeryilArtisYok = value;
				_kolonAdi = "TATILGUNLERI_HERYILARTISYOK";
			}
			get { return _tatilGunleriHeryilArtisYok; }
		}
		public long MesulMudurGunleriHeryilArtisYok {
			set
			{
				_mesulMudurGunleriHeryilArtisYok = value;
				_kolonAdi = "MESULMUDUR_HERYILARTISYOK";
			}
			get { return _mesulMudurGunleriHeryilArtisYok; }
		}
		public long SmsAktif {
			set
			{
				_smsAktif = value;
				_kolonAdi = "SMSAKTIF";
			}
			get { return _smsAktif; }
		}
		public String SmsSablon {
			set
			{
				_smsSablon = value;
				_kolonAdi = "SMSSABLON";
			}
			get { return _smsSablon; }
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

		#region Bagliliklar
		#region "Is yeri"
		/// <summary>
		/// Linked-object setters leave the staged column untouched, so they do not disturb a
		/// pending SetDegisenler.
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
		#region "Dosyalar"
		/// <summary>
		/// Stages the column name exactly as written here, not a name derived from the property.
		/// </summary>
		public byte[] Blob {
			set
			{
				blob = value;
				_kolonAdi = "C";
			}
			get { return blob; }
		}
		#endregion

		#endregion

		#endregion
		#region Genel kulanimlar

		/// <summary>
		/// Empties the change map, so the next GetInsert or GetUpdate starts from no columns.
		/// </summary>
		public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}
		/// <summary>
		/// Sets an existing key's value to null without removing the key; unknown columns are
		/// ignored. The parameter hides the field, so the pending stage survives this call.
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
		/// Moves the staged column and param into the map, replacing an older value for the same
		/// column, then clears the stage so the next call needs a fresh setter.
		/// </summary>
		public void SetDegisenler(object param)
		{
			_kolonAdi = _kolonAdi.ToUpper();
			if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
			if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
			_kolonAdi = "";
		}

		/// <summary>
		/// The map is left intact afterwards; call SetDegisenlerBosalt() before staging an
		/// unrelated set of changes.
		/// </summary>
		public string GetUpdate()
		{
			string script = "";
			script = SqlVtIslem.GetUpdate(_degisenObje);
			script = "Update " + _tabloAdi + " SET " + script + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
			return script;
		}

		/// <summary>
		/// Builds "Insert INTO RHSABITLER " followed by SqlVtIslem.GetInsert's text over the
		/// recorded columns.
		/// </summary>
		public string GetInsert()
		{
			string script = "";
			script = SqlVtIslem.GetInsert(_degisenObje);
			script = "Insert INTO " + _tabloAdi + " " + script;
			return script;
		}

		/// <summary>
		/// Delegates to SqlVtIslem.GetLog with the same change map that the SQL builders use.
		/// </summary>
		public string GetLog()
		{
			string script = SqlVtIslem.GetLog(_degisenObje);
			return script;
		}
		#endregion

	}
}
