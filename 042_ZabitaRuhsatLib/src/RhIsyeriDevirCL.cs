/*
 * Holds one RHISYERIDEVIR row, with a workplace id, two sicil ids, receipt fields and staff ids,
 * and builds SQL text from the columns changed on it. Column setters stage a name in _kolonAdi,
 * and SetDegisenler records that name with a value in _degisenObje. GetInsert, GetUpdate and
 * GetLog read only the recorded map. The four linked BvkSicilCL records are held alongside but are
 * not tied to the id columns.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BireyKurum.Lib.CLib;

using Kent.Common;
using BelmeRo.Lib;


namespace ZabitaRuhsat.Lib
{
	namespace CLib
	{
		[Serializable]
		public class RhIsyeriDevirCL
		{
			#region Tanimlamalar

			#region "Devir"
			/// <summary>
			/// These linked records start null and are never staged. Assigning one does not change
			/// the matching id column, so BvkSicilIdDevirEden must be set and recorded separately.
			/// </summary>
			BvkSicilCL _devirEdenSicilBilgisi = null;
			BvkSicilCL _devirAlanSicilBilgisi = null;
			#endregion

			#region "Personel"
			BvkSicilCL sicilDuzenleyenMemurBilgisi = null;
			BvkSicilCL sicilOnaylayanMemurBilgisi = null;
			#endregion

			#region Tarihler

			DateTime? _devirTarihi = null;
			DateTime? _makbuzTarihi = null;
			#endregion
			#region Islem Bilgisi
			bool _kayitVarmi = false;
			bool _kayitEdildimi = false;
			bool _iptalEdildimi = false;
			DateTime? _ilkKayitTarihi = null;
			DateTime? _sonKayitTarihi = null;

			string _log = "";
			string _sonucAciklama = "";
			/// <summary>
			/// The column name waiting for the next SetDegisenler call; it is empty when nothing is
			/// staged.
			/// </summary>
			string _kolonAdi = "";
			string _tabloAdi = "RHISYERIDEVIR";
			/// <summary>
			/// Pending column-to-value pairs, with at most one entry per upper-case column name.
			/// </summary>
			Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

			#endregion
			/// <summary>
			/// Used directly by GetUpdate's WHERE clause, so it must hold the row key before that
			/// call.
			/// </summary>
			long _id = 0;
			long _rhIsyeriID = 0;
			long _bvkSicilIDDevirEden = 0;
			long _bvkSicilIDDevirAlan = 0;
			/// <summary>
			/// The field name begins with a dotted capital İ, while the staged column name is plain
			/// ISYERIUNVANI.
			/// </summary>
			String _İsyeriUnvani = "";
			Decimal _makbuzTutari = 0;
			String _makbuzNo = "";
			long _bvkSicilIDDuzenleyenMemur = 0;
			long _bvkSicilIDOnaylayanMemur = 0;
			String _belgeler = "";
			String _aciklama = "";
			long _ilkKayitKullaniciId = 0;
			long _sonKayitKullaniciId = 0;
			long _linkId = 0;

			#endregion
			/// <summary>
			/// Leaves the object with false flags and no recorded changes.
			/// </summary>
			public RhIsyeriDevirCL()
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
			/// Swapping the map redirects later recording; a null map makes the change methods
			/// throw.
			/// </summary>
			public Dictionary<string, object> DegisenObje {
				set { _degisenObje = value; }
				get { return _degisenObje; }
			}


			/// <summary>
			/// Each column setter stores its value and stages one column name, overwriting any name
			/// not yet recorded. Setting MakbuzNo and then Aciklama before SetDegisenler("x")
			/// records only ACIKLAMA = "x".
			/// </summary>
			public long Id {
				set
				{
					_id = value;
					_kolonAdi = "ID";
				}
				get { return _id; }
			}
			public long RhIsyeriId {
				set
				{
					_rhIsyeriID = value;
					_kolonAdi = "RHISYERIID";
				}
				get { return _rhIsyeriID; }
			}
			public long BvkSicilIdDevirEden {
				set
				{
					_bvkSicilIDDevirEden = value;
					_kolonAdi = "BVKSICILIDDEVIREDEN";
				}
				get { return _bvkSicilIDDevirEden; }
			}
			public long BvkSicilIdDevirAlan {
				set
				{
					_bvkSicilIDDevirAlan = value;
					_kolonAdi = "BVKSICILIDDEVIRALAN";
				}
				get { return _bvkSicilIDDevirAlan; }
			}

			public DateTime? DevirTarihi {
				set
				{
					_devirTarihi = value;
					_kolonAdi = "DEVIRTARIHI";
				}
				get { return _devirTarihi; }
			}
			public String IsyeriUnvani {
				set
				{
					_İsyeriUnvani = value;
					_kolonAdi = "ISYERIUNVANI";
				}
				get { return _İsyeriUnvani; }
			}
			/// <summary>
			/// A decimal amount, recorded like any other column only when SetDegisenler follows the
			/// setter.
			/// </summary>
			public Decimal MakbuzTutari {
				set
				{
					_makbuzTutari = value;
					_kolonAdi = "MAKBUZTUTARI";
				}
				get { return _makbuzTutari; }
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
			public String Belgeler {
				set
				{
					_belgeler = value;
					_kolonAdi = "BELGELER";
				}
				get { return _belgeler; }
			}
			public String Aciklama {
				set
				{
					_aciklama = value;
					_kolonAdi = "ACIKLAMA";
				}
				get { return _aciklama; }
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

			#region "Personel"
			public BvkSicilCL SicilDuzenleyenMemurBilgisi {
				set { sicilDuzenleyenMemurBilgisi = value; }
				get { return sicilDuzenleyenMemurBilgisi; }
			}
			public BvkSicilCL SicilOnaylayanMemurBilgisi {
				set { sicilOnaylayanMemurBilgisi = value; }
				get { return sicilOnaylayanMemurBilgisi; }
			}
			#endregion
			#region "Devir"
			/// <summary>
			/// The setter stages no column, so a SetDegisenler call after it records whichever
			/// column was staged before.
			/// </summary>
			public BvkSicilCL DevirEdenSicilBilgisi {
				set { _devirEdenSicilBilgisi = value; }
				get { return _devirEdenSicilBilgisi; }
			}
			public BvkSicilCL DevirAlanSicilBilgisi {
				set { _devirAlanSicilBilgisi = value; }
				get { return _devirAlanSicilBilgisi; }
			}

			#endregion
			#endregion

			#region Genel kulanimlar

			/// <summary>
			/// Removes every recorded change, including any nulled keys.
			/// </summary>
			public void SetDegisenlerBosalt()
			{
				_degisenObje.Clear();
			}
			/// <summary>
			/// Nulls the value of an already-recorded column and keeps its key. A column not in the
			/// map is not added. Invariant uppercasing lets "belgeler" match BELGELER, and the
			/// parameter hides the field, so the stage is untouched.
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
			/// Records param under the staged column, replacing an older entry, then resets the
			/// stage. The value stored is param itself, not the property's value. With nothing
			/// staged, no entry is added.
			/// </summary>
			public void SetDegisenler(object param)
			{
				_kolonAdi = _kolonAdi.ToUpper();
				if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
				if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
				_kolonAdi = "";
			}

			/// <summary>
			/// Joins SqlVtIslem.GetUpdate's text over the map between the table name and a WHERE on
			/// _id converted by ObjeDonustur.KentLong. The map is not cleared afterwards.
			/// </summary>
			public string GetUpdate()
			{
				string script = "";
				script = SqlVtIslem.GetUpdate(_degisenObje);
				script = "Update " + _tabloAdi + " SET " + script + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
				return script;
			}

			/// <summary>
			/// Only recorded columns are included, so a column whose setter was not followed by
			/// SetDegisenler is absent from the insert.
			/// </summary>
			public string GetInsert()
			{
				string script = "";
				script = SqlVtIslem.GetInsert(_degisenObje);
				script = "Insert INTO " + _tabloAdi + " " + script;
				return script;
			}

			/// <summary>
			/// Returns SqlVtIslem.GetLog's text for the current change map without touching the Log
			/// property.
			/// </summary>
			public string GetLog()
			{
				string script = SqlVtIslem.GetLog(_degisenObje);
				return script;
			}
			#endregion

		}
	}
}
