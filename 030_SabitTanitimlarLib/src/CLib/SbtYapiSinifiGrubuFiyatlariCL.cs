/*
 * Models one SBTYAPISINIFIGRUBUFIYATLARI row: a price for a year, structure class and structure
 * group, plus audit fields. A column setter arms _kolonAdi, and SetDegisenler(value) records that
 * column with the value in _degisenObje. GetUpdate, GetInsert and GetLog build their text from
 * that map alone. The nested YapiSinifi and YapiGrubu objects are only carried along and never
 * reach the SQL.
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
	/// Summary description for SbtYapiSinifiGrubuFiyatlariCL
	/// </summary>
	[Serializable()]
	public class SbtYapiSinifiGrubuFiyatlariCL 
	{
		DateTime? _ilkKayitTarihi = null ;
		DateTime? _sonKayitTarihi = null ;
		bool _kayitVarmi = false ;
		string _log="";
		/// <summary>
		/// Set by the last column setter and emptied after SetDegisenler records it. Two setters
		/// before one record keep only the second.
		/// </summary>
		private string _kolonAdi="";
		private string _tabloAdi = "SBTYAPISINIFIGRUBUFIYATLARI" ;
		/// <summary>
		/// Pending column-to-value map that all three builders read.
		/// </summary>
		private Dictionary<string,object> _degisenObje = new Dictionary<string, object>();
		long _id =0 ;
		long _yili =0 ;
		long _yapiSinifiId =0 ;
		long _yapiGrubuId =0 ;
		/// <summary>
		/// Nested objects start as fresh instances, so they are never null unless a caller assigns
		/// null.
		/// </summary>
		SbtYapiSinifiCL _yapiSinifi = new SbtYapiSinifiCL() ;
		SbtYapiGrubuCL _yapiGrubu = new SbtYapiGrubuCL() ;
		decimal _fiyati =0 ;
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
		public String Log
		{
			get { return _log; }
            set { _log = value; }
        }

        /// <summary>
        /// Read-only, so GetUpdate and GetInsert always target SBTYAPISINIFIGRUBUFIYATLARI.
        /// </summary>
        public String TabloAdi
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
			get { return _id ;}
			set { _id = value ;

            _kolonAdi = "ID"; }
		}

		public long Yili
		{
			get { return _yili ;}
			set { _yili = value ;

            _kolonAdi = "YILI"; }
		}

		/// <summary>
		/// The property name differs from its column: recording it writes SBTYAPISINIFIID, and
		/// YapiGrubuId likewise writes SBTYAPIGRUBUID.
		/// </summary>
		public long YapiSinifiId
		{
			get { return _yapiSinifiId ;}
			set { _yapiSinifiId = value ;

            _kolonAdi = "SBTYAPISINIFIID"; }
		}

		public long YapiGrubuId
		{
			get { return _yapiGrubuId ;}
			set { _yapiGrubuId = value ;

            _kolonAdi = "SBTYAPIGRUBUID"; }
		}

		/// <summary>
		/// Like YapiGrubu, its setter arms no column, so it is never written.
		/// </summary>
		public SbtYapiSinifiCL YapiSinifi
		{
			get { return _yapiSinifi ;}
			set { _yapiSinifi = value ; }
		}

		public SbtYapiGrubuCL YapiGrubu
		{
			get { return _yapiGrubu ;}
			set { _yapiGrubu = value ; }
		}

		public decimal Fiyati
		{
			get { return _fiyati ;}
			set { _fiyati = value ;

            _kolonAdi = "FIYATI"; }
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
        /// Begins with an empty change map and KayitVarmi false.
        /// </summary>
        public SbtYapiSinifiGrubuFiyatlariCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Invariant upper-casing lets a lower-case name match keys such as FIYATI. A recorded
        /// column's value becomes null and an unrecorded one is ignored.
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
        /// Stores the armed column with param and replaces an earlier entry for the same column.
        /// With nothing armed it adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);

            _kolonAdi = "";
        }

        /// <summary>
        /// SbtYapiSinifiGrubuFiyatlariCL için Update komutunu üretmek 
        /// </summary>
        /// <returns></returns>
        public string GetUpdate()
        {
            string _sonuc = "";

            _sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            // Produces Update <table> SET <fragment> Where ID = <id>. Id must hold the target
            // row's id, since it defaults to 0.
            _sonuc = "Update " + _tabloAdi + " SET " + _sonuc + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();

            return _sonuc;
        }

        /// <summary>
        /// SbtYapiSinifiGrubuFiyatlariCL için Insert komutunu üretmek 
        /// </summary>
        /// <returns></returns>
        public string GetInsert()
        {
            string _sonuc = "";
            
            _sonuc=SqlVtIslem.GetInsert(_degisenObje);
            // Prefixes Insert INTO and the table name to SqlVtIslem's column-and-value text.
            _sonuc="Insert INTO " + _tabloAdi + " " + _sonuc;

            return _sonuc;
        }

        /// <summary>
        /// SbtYapiSinifiGrubuFiyatlariCL için Log ifadesi üretmek 
        /// </summary>
        /// <returns></returns>
        public string GetLog()
        {
            // Log text is built from the same recorded columns as the SQL.
            string _sonuc = SqlVtIslem.GetLog(_degisenObje);
           
            return _sonuc;
        }
       #endregion
    }
}
