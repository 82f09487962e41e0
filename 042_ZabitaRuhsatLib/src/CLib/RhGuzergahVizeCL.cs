/*
 * Holds one RHGUZERGAHVIZE row and builds SQL for it from recorded edits, using the same scheme as
 * RhGuzergahCL. A tracked setter stores its value and puts its column name in _kolonAdi.
 * SetDegisenler then files that column, with a value passed by the caller, in _degisenObje.
 * GetInsert, GetUpdate and GetLog pass the dictionary to SqlVtIslem. Set one property and call
 * SetDegisenler before setting the next, or the pending column name is overwritten.
 */
using System;
using System.Collections.Generic;

using BelmeRo.Lib.Vt;
using Kent.Common;

using System.Security.Cryptography;

namespace ZabitaRuhsat.Lib.CLib
{
	[Serializable()]
	public class RhGuzergahVizeCL
	{
		private bool _kayitVarmi = false;
		private bool _kayitEdildimi = false;
		private bool _iptalEdildimi = false;
		private string _log = "";
		private string _sonucAciklama = "";
		/// <summary>
		/// Pending column from the last tracked setter; an empty value means there is nothing to
		/// record.
		/// </summary>
		private string _kolonAdi = "";
		private string _tabloAdi = "RHGUZERGAHVIZE";
		private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

		private long _id = 0;
		private long _rhGuzergahID = 0;
		private DateTime? _VizeTarihi = null;
		private DateTime? _IslemTarihi = null;
		/// <summary>
		/// The receipt amount is a decimal, so fractional amounts keep their exact digits.
		/// </summary>
		private decimal _makbuzTutari = 0;
		private DateTime? _makbuzTarihi = null;
		private string _makbuzNo = "";
		private long _bvkSicilIDDuzenleyenMemur = 0;
		private long _bvkSicilIDOnaylayanMemur = 0;
		private long _ilkKayitKullaniciId = 0;
		private long _sonKayitKullaniciId = 0;
		private DateTime? _ilkKayitTarihi = null;
		private DateTime? _sonKayitTarihi = null;
		private long _linkId = 0;


		public RhGuzergahVizeCL()
		{

			_kayitVarmi = false;
			_kayitEdildimi = false;
			_iptalEdildimi = false;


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

		public bool IptalEdildimi
		{
			get { return _iptalEdildimi; }
			set { _iptalEdildimi = value; }
		}

		public string SonucAciklama
		{
			get { return _sonucAciklama; }
			set { _sonucAciklama = value; }
		}

		public string Log
		{
			get { return _log; }
			set { _log = value; }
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

		public long Id
		{
			get { return _id; }
			set { _id = value; _kolonAdi = "ID"; }
		}

		public long RhGuzergahId
		{
			get { return _rhGuzergahID; }
			set { _rhGuzergahID = value; _kolonAdi = "RHGUZERGAHID"; }
		}

		public DateTime? VizeTarihi
		{
			get { return _VizeTarihi; }
			set { _VizeTarihi = value; _kolonAdi = "VIZETARIHI"; }
		}

		public DateTime? IslemTarihi
		{
			get { return _IslemTarihi; }
			set { _IslemTarihi = value; _kolonAdi = "ISLEMTARIHI"; }
		}

		public decimal MakbuzTutari
		{
			get { return _makbuzTutari; }
			set { _makbuzTutari = value; _kolonAdi = "MAKBUZTUTARI"; }
		}

		public DateTime? MakbuzTarihi
		{
			get { return _makbuzTarihi; }
			set { _makbuzTarihi = value; _kolonAdi = "MAKBUZTARIHI"; }
		}

		public string MakbuzNo
		{
			get { return _makbuzNo; }
			set { _makbuzNo = value; _kolonAdi = "MAKBUZNO"; }
		}

		public long BvkSicilIdDuzenleyenMemur
		{
			get { return _bvkSicilIDDuzenleyenMemur; }
			set { _bvkSicilIDDuzenleyenMemur = value; _kolonAdi = "BVKSICILIDDUZENLEYENMEMUR"; }
		}

		public long BvkSicilIdOnaylayanMemur
		{
			get { return _bvkSicilIDOnaylayanMemur; }
			set { _bvkSicilIDOnaylayanMemur = value; _kolonAdi = "BVKSICILIDONAYLAYANMEMUR"; }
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
        /// These linked objects have no column mapping; setting them leaves _kolonAdi as it is and
        /// never records a change.
        /// </summary>
        private BireyKurum.Lib.CLib.BvkSicilCL sicilDuzenleyenMemurBilgisi;
        public BireyKurum.Lib.CLib.BvkSicilCL SicilDuzenleyenMemurBilgisi
        {
            get { return sicilDuzenleyenMemurBilgisi; }
            set { sicilDuzenleyenMemurBilgisi = value; }
        }

        private BireyKurum.Lib.CLib.BvkSicilCL sicilOnaylayanMemurBilgisi;
        public BireyKurum.Lib.CLib.BvkSicilCL SicilOnaylayanMemurBilgisi
        {
            get { return sicilOnaylayanMemurBilgisi; }
            set { sicilOnaylayanMemurBilgisi = value; }
        }

        /// <summary>
        /// Drops all recorded changes, so later SQL covers only changes recorded after this call.
        /// </summary>
        public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}

		/// <summary>
		/// Sets an already recorded column's value to null and ignores columns that were not
		/// recorded; the parameter hides the field.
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
		/// Files the pending column with param and empties _kolonAdi. A repeated column replaces
		/// its earlier value, and with no pending column nothing is added.
		/// </summary>
		public void SetDegisenler(object param)
		{
			_kolonAdi.ToUpper();
			if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);

			if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);

			_kolonAdi = "";
		}

		/// <summary>
		/// The SET part comes from the recorded changes, and the row is chosen by _id whether or
		/// not ID itself was recorded.
		/// </summary>
		public string GetUpdate()
		{
			string sql = "";
			sql = SqlVtIslem.GetUpdate(_degisenObje);

			sql = "Update " + _tabloAdi + " SET " + sql + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();

			return sql;
		}

		/// <summary>
		/// Only recorded columns appear, after the fixed table name.
		/// </summary>
		public string GetInsert()
		{
			string sql = "";
			sql = SqlVtIslem.GetInsert(_degisenObje);
			sql = "Insert INTO " + _tabloAdi + " " + sql;
			return sql;
		}

		public string GetLog()
		{
			string sql = SqlVtIslem.GetLog(_degisenObje);
			return sql;
		}
	}
}
