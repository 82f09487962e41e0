/*
 * Models one SBTYAPISINIFI row (code, name, audit fields) and produces update and insert SQL from
 * the columns a caller has recorded. A column setter arms _kolonAdi with its column name, and
 * SetDegisenler(value) then stores that pair in _degisenObje and disarms. GetUpdate and GetInsert
 * build their text only from that map, with the table name fixed in the code.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Kent.Common;

using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CLib
{
	/// <summary>
	/// Summary description for SbtYapiSinifiCL
	/// </summary>
	[Serializable()]
	public class SbtYapiSinifiCL 
	{
		DateTime? _ilkKayitTarihi = null ;
		DateTime? _sonKayitTarihi = null ;
		bool _kayitVarmi = false ;
		/// <summary>
		/// Column name left by the last column setter, consumed and emptied by SetDegisenler.
		/// </summary>
		private string _kolonAdi="";
		/// <summary>
		/// Recorded column changes that GetUpdate and GetInsert turn into SQL.
		/// </summary>
		private Dictionary<string,object> _degisenObje = new Dictionary<string, object>();
		long _id =0 ;
		long _kodu =0 ;
		string _adi ="";
		string _logIslemNo ="";
		long _ilkKayitKullaniciId =0 ;
		long _sonKayitKullaniciId =0 ;
		long _linkId =0 ;

		/// <summary>
		/// indicates if the stream/object exists in the db 
		/// </summary>
		public bool KayitVarmi
		{
			get { return _kayitVarmi ; }
			set { _kayitVarmi =value ; } 
		}

        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

		
		/// <summary>
		/// Recording Id puts ID in the column list. GetUpdate uses _id separately in its Where
		/// clause.
		/// </summary>
		public long Id
		{
			get { return _id ;}
			set { _id = value ;

            _kolonAdi = "ID"; }
		}

		public long Kodu
		{
			get { return _kodu ;}
			set { _kodu = value ;

            _kolonAdi = "KODU"; }
		}

		public string Adi
		{
			get { return _adi ;}
			set { _adi = value ;

            _kolonAdi = "ADI"; }
		}

		public string LogIslemNo
		{
			get { return _logIslemNo ;}
			set { _logIslemNo = value ;

            _kolonAdi = "LOGISLEMNO"; }
		}

		public long IlkKayitKullaniciId
		{
			get { return _ilkKayitKullaniciId ;}
			set { _ilkKayitKullaniciId = value ;

            _kolonAdi = "ILKKAYITKULLANICIID"; }
		}

		public long SonKayitKullaniciId
		{
			get { return _sonKayitKullaniciId ;}
			set { _sonKayitKullaniciId = value ;

            _kolonAdi = "SONKAYITKULLANICIID"; }
		}

		public DateTime? IlkKayitTarihi
		{
			get { return _ilkKayitTarihi ;}
			set { _ilkKayitTarihi = value ;

            _kolonAdi = "ILKKAYITTARIHI"; }
		}

		public DateTime? SonKayitTarihi
		{
			get { return _sonKayitTarihi ;}
			set { _sonKayitTarihi = value ;

            _kolonAdi = "SONKAYITTARIHI"; }
		}

		public long LinkId
		{
			get { return _linkId ;}
			set { _linkId = value ;

            _kolonAdi = "LINKID"; }
		}

		#region METHODS
        /// <summary>
        /// A new object has no recorded changes and KayitVarmi false.
        /// </summary>
        public SbtYapiSinifiCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The name is upper-cased with the invariant culture before lookup, so "adi" matches the
        /// ADI key from the Adi setter. A matching entry stays with a null value, and a missing one
        /// is not added.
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
        /// Records the armed column with param, replacing any earlier value for it. It does nothing
        /// when no setter ran since the last call.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);

            _kolonAdi = "";
        }

        /// <summary>
        /// SbtYapiSinifiCL için Update komutunu üretmek 
        /// </summary>
        /// <returns></returns>
        public string GetUpdate()
        {
            string _sonuc = "";

            _sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            // Result is Update SBTYAPISINIFI SET <fragment> Where ID = <id>, the id converted by
            // ObjeDonustur.KentLong.
            _sonuc = "Update SBTYAPISINIFI SET " + _sonuc + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();

            return _sonuc;
        }

        /// <summary>
        /// SbtYapiSinifiCL için Insert komutunu üretmek 
        /// </summary>
        /// <returns></returns>
        public string GetInsert()
        {
            string _sonuc = "";
            
            _sonuc=SqlVtIslem.GetInsert(_degisenObje);
            // Insert INTO SBTYAPISINIFI followed by the SqlVtIslem text for the recorded columns.
            _sonuc="Insert INTO SBTYAPISINIFI " + _sonuc;

            return _sonuc;
        }
       #endregion
    }
}
