/*
 * Models one row of SBTVERGIKALEMIODEMEPLANI (year, plan order, tax-item id, four due dates, audit
 * fields) and builds SQL text from only the columns a caller has recorded. Each column setter
 * stores its value and arms _kolonAdi with that column's name. A following SetDegisenler(value)
 * moves name and value into _degisenObje and disarms. GetUpdate, GetInsert and GetLog hand that
 * map to SqlVtIslem, so the order is: set a property, call SetDegisenler, repeat, then ask for the
 * statement.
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
	/// Summary description for SbtVergiKalemiOdemePlaniCL
	/// </summary>
	[Serializable()]
	public class SbtVergiKalemiOdemePlaniCL 
	{
		DateTime? _vadeTarihi1 = null ;
		DateTime? _vadeTarihi2 = null ;
		DateTime? _vadeTarihi3 = null ;
		DateTime? _vadeTarihi4 = null ;
		DateTime? _ilkKayitTarihi = null ;
		DateTime? _sonKayitTarihi = null ;
		bool _kayitVarmi = false ;
		string _log="";
		/// <summary>
		/// Armed by the last column setter and reset by SetDegisenler. Setting Yili then
		/// OdemePlaniSira before one SetDegisenler call records only ODEMEPLANISIRA.
		/// </summary>
		private string _kolonAdi="";
		private string _tabloAdi = "SBTVERGIKALEMIODEMEPLANI" ;
		/// <summary>
		/// Column-to-value map of pending changes and the only input the SQL and log builders read,
		/// so a property changed without SetDegisenler is not written.
		/// </summary>
		private Dictionary<string,object> _degisenObje = new Dictionary<string, object>();
		long _id =0 ;
		int _yili =0 ;
		int _odemePlaniSira =0 ;
		long _sbtVergiKalemiId =0 ;
		SbtVergiKalemiCL _vergiKalemi = new SbtVergiKalemiCL() ;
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
        /// Settable here, so changing it redirects the table name used by both GetUpdate and
        /// GetInsert.
        /// </summary>
        public String TabloAdi
        {
            get { return _tabloAdi; }
            set { _tabloAdi = value; }
        }

        /// <summary>
        /// Replacing the map swaps what GetUpdate, GetInsert and GetLog read from then on.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

		
		/// <summary>
		/// Arms ID like any other column: if SetDegisenler follows, ID also appears in the SET or
		/// insert column list, besides the Where clause GetUpdate always adds.
		/// </summary>
		public long Id
		{
			get { return _id ;}
			set { _id = value ;

            _kolonAdi = "ID"; }
		}

		public int Yili
		{
			get { return _yili ;}
			set { _yili = value ;

            _kolonAdi = "YILI"; }
		}

		public int OdemePlaniSira
		{
			get { return _odemePlaniSira ;}
			set { _odemePlaniSira = value ;

            _kolonAdi = "ODEMEPLANISIRA"; }
		}

		public long SbtVergiKalemiId
		{
			get { return _sbtVergiKalemiId ;}
			set { _sbtVergiKalemiId = value ;

            _kolonAdi = "SBTVERGIKALEMIID"; }
		}

		/// <summary>
		/// Its setter leaves _kolonAdi alone, so the nested tax item never becomes part of the
		/// generated SQL.
		/// </summary>
		public SbtVergiKalemiCL VergiKalemi
		{
			get { return _vergiKalemi ;}
			set { _vergiKalemi = value ; }
		}

		public DateTime? VadeTarihi1
		{
			get { return _vadeTarihi1 ;}
			set { _vadeTarihi1 = value ;

            _kolonAdi = "TAKSIT1VADETARIHI"; }
		}

		public DateTime? VadeTarihi2
		{
			get { return _vadeTarihi2 ;}
			set { _vadeTarihi2 = value ;

            _kolonAdi = "TAKSIT2VADETARIHI"; }
		}

		public DateTime? VadeTarihi3
		{
			get { return _vadeTarihi3 ;}
			set { _vadeTarihi3 = value ;

            _kolonAdi = "TAKSIT3VADETARIHI"; }
		}

		public DateTime? VadeTarihi4
		{
			get { return _vadeTarihi4 ;}
			set { _vadeTarihi4 = value ;

            _kolonAdi = "TAKSIT4VADETARIHI"; }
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
        /// A new object has an empty change map and KayitVarmi false.
        /// </summary>
        public SbtVergiKalemiOdemePlaniCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps a recorded column but sets its value to null, so the column stays in the next
        /// statement. A column not yet recorded is not added. The parameter hides the field of the
        /// same name, so the armed column is left as is.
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
        /// Records the armed column with param as its value. A column recorded earlier is replaced,
        /// so each column appears once.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // If no setter ran since the last record, _kolonAdi is empty and the call adds
            // nothing.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);

            // Disarms, so a second call without a new setter records nothing.
            _kolonAdi = "";
        }

        /// <summary>
        /// SbtVergiKalemiOdemePlaniCL için Update komutunu üretmek 
        /// </summary>
        /// <returns></returns>
        public string GetUpdate()
        {
            string _sonuc = "";

            _sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            // Result has the form Update <table> SET <fragment> Where ID = <id>, with the id
            // passed through ObjeDonustur.KentLong. Id must be set first, since it defaults to 0.
            _sonuc = "Update " + _tabloAdi + " SET " + _sonuc + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();

            return _sonuc;
        }

        /// <summary>
        /// SbtVergiKalemiOdemePlaniCL için Insert komutunu üretmek 
        /// </summary>
        /// <returns></returns>
        public string GetInsert()
        {
            string _sonuc = "";
            
            _sonuc=SqlVtIslem.GetInsert(_degisenObje);
            // Puts Insert INTO and the table name in front of the column-and-value text SqlVtIslem
            // builds from the same map.
            _sonuc="Insert INTO " + _tabloAdi + " " + _sonuc;

            return _sonuc;
        }

        /// <summary>
        /// SbtVergiKalemiOdemePlaniCL için Log ifadesi üretmek 
        /// </summary>
        /// <returns></returns>
        public string GetLog()
        {
            // Log text comes from the same change map, so it covers only recorded columns.
            string _sonuc = SqlVtIslem.GetLog(_degisenObje);
           
            return _sonuc;
        }
       #endregion
    }
}
