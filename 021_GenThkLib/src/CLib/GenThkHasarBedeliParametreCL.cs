/*
 * Holds one row of the GENTHKHASARBEDELIPARAMETRE table as typed properties and tracks which
 * columns should go into generated SQL. Each property setter stores its value and remembers its
 * upper-case column name in _kolonAdi. A following SetDegisenler(value) call moves that name and
 * the given value into the _degisenObje map, then clears the pending name. GetInsert, GetUpdate
 * and GetLog pass that map to SqlVtIslem; GetInsert and GetUpdate then wrap the returned text with
 * the table name, and GetUpdate adds a WHERE on ID. The map holds the value passed to
 * SetDegisenler, which need not match the property's stored value.
 */
using System;
using System.Data.Common;
using Kent.Common;

namespace GenThk.Lib.CLib
{
	/// <summary>
	/// GenThkHasarBedeliParametreCL
	/// </summary>
	public class GenThkHasarBedeliParametreCL
	{
    
		#region " Ozel Degiskenler "
		private long _id=0;
		private string _yazismaNo="";
		private string _birimAdi="";
		private string _servisAdi="";
		private string _tahsilatinYapilacagiYerler="";
		private string _onaylayanUnvan="";
		private string _onaylayan="";
		private string _logIslemNo="";
		private long _ilkKayitKullaniciId=0;
		private long _sonKayitKullaniciId=0;
		private System.Nullable<System.DateTime> _ilkKayitTarihi;
		private System.Nullable<System.DateTime> _sonKayitTarihi;
		private long _linkId=0;
	
		/// <summary>
		/// These three flags and Log are written only by the constructor and their own setters; no
		/// other member of this class reads them.
		/// </summary>
		private bool _kayitVarmi = false;
		private bool _kayitEdildimi = false;
		private bool _iptalEdildimi = false;
		private string _log = "";
		/// <summary>
		/// Column name left by the most recent property setter. SetDegisenler consumes it and
		/// resets it to "", so a value is recorded only when SetDegisenler directly follows a
		/// setter.
		/// </summary>
		private string _kolonAdi = "";
		/// <summary>
		/// Table name placed into GetInsert and GetUpdate; it can only be read from outside,
		/// through TabloAdi.
		/// </summary>
		private string _tabloAdi = "GENTHKHASARBEDELIPARAMETRE";
		/// <summary>
		/// Column name to value to write. The three SQL builders read only this map, so a property
		/// changed without a matching SetDegisenler call is left out of the SQL.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string,object>();
	
	
		#endregion
	
		#region " Ozel SQL Komutlari "
		#endregion
	
		#region " Yapici Komutlar "
		/// <summary>
		/// The map is already empty from its initializer, so the Clear in SetDegisenlerBosalt
		/// leaves a new object with no tracked columns.
		/// </summary>
		public GenThkHasarBedeliParametreCL()
		{
			_kayitVarmi = false;
			_kayitEdildimi = false;
			_iptalEdildimi = false;
			SetDegisenlerBosalt();
    }
    #endregion


    #region " Genel Ozellikler "
    public bool KayitVarmi
    {
        get
        {
            return _kayitVarmi;
        }
        set
        {
            _kayitVarmi = value;
        }

    }
    public bool KayitEdildimi
    {
        get
        {
            return _kayitEdildimi;
        }
        set
        {
            _kayitEdildimi = value;
        }

    }
    public bool IptalEdildimi
    {
        get
        {
            return _iptalEdildimi;
        }
        set
        {
            _iptalEdildimi = value;
        }

    }
    public string Log
    {
        get
        {
            return _log;
        }
        set
        {
            _log= value;
        }

    }
    public string TabloAdi
    {
        get
        {
            return _tabloAdi;
        }

    }
    /// <summary>
    /// Assigning replaces the whole map, so later SetDegisenler calls and the SQL builders work on
    /// the caller's dictionary.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, object> DegisenObje
    {
        get
        {
            return _degisenObje;
        }
        set
        {
            _degisenObje = value;
        }

    }
    #endregion

    #region " Ozel Degiskenler "
    public long Id
    {
        get
        {
            return _id;
        }
        // Each setter below only stores the value and names its column; none touches _degisenObje.
        // Example: Id = 5 followed by SetDegisenler(5) adds the entry "ID" → 5.
        set
        {
        	   _id= value;
			   _kolonAdi="ID";
        }
    }

    public string YazismaNo
    {
        get
        {
            return _yazismaNo;
        }
        set
        {
        	   _yazismaNo= value;
			   _kolonAdi="YAZISMANO";
        }
    }

    public string BirimAdi
    {
        get
        {
            return _birimAdi;
        }
        set
        {
        	   _birimAdi= value;
			   _kolonAdi="BIRIMADI";
        }
    }

    public string ServisAdi
    {
        get
        {
            return _servisAdi;
        }
        set
        {
        	   _servisAdi= value;
			   _kolonAdi="SERVISADI";
        }
    }

    public string TahsilatinYapilacagiYerler
    {
        get
        {
            return _tahsilatinYapilacagiYerler;
        }
        set
        {
        	   _tahsilatinYapilacagiYerler= value;
			   _kolonAdi="TAHSILATINTAPILACAGIYERLER";
        }
    }

    public string OnaylayanUnvan
    {
        get
        {
            return _onaylayanUnvan;
        }
        set
        {
        	   _onaylayanUnvan= value;
			   _kolonAdi="ONAYLAYANUNVAN";
        }
    }

    public string Onaylayan
    {
        get
        {
            return _onaylayan;
        }
        set
        {
        	   _onaylayan= value;
			   _kolonAdi="ONAYLAYAN";
        }
    }

    public string LogIslemNo
    {
        get
        {
            return _logIslemNo;
        }
        set
        {
        	   _logIslemNo= value;
			   _kolonAdi="LOGISLEMNO";
        }
    }

    public long IlkKayitKullaniciId
    {
        get
        {
            return _ilkKayitKullaniciId;
        }
        set
        {
        	   _ilkKayitKullaniciId= value;
			   _kolonAdi="ILKKAYITKULLANICIID";
        }
    }

    public long SonKayitKullaniciId
    {
        get
        {
            return _sonKayitKullaniciId;
        }
        set
        {
        	   _sonKayitKullaniciId= value;
			   _kolonAdi="SONKAYITKULLANICIID";
        }
    }

    public System.Nullable<System.DateTime> IlkKayitTarihi
    {
        get
        {
            return _ilkKayitTarihi;
        }
        set
        {
        	   _ilkKayitTarihi= value;
			   _kolonAdi="ILKKAYITTARIHI";
        }
    }

    public System.Nullable<System.DateTime> SonKayitTarihi
    {
        get
        {
            return _sonKayitTarihi;
        }
        set
        {
        	   _sonKayitTarihi= value;
			   _kolonAdi="SONKAYITTARIHI";
        }
    }

    public long LinkId
    {
        get
        {
            return _linkId;
        }
        set
        {
        	   _linkId= value;
			   _kolonAdi="LINKID";
        }
    }

    #endregion

    #region " Public Nesneler "
    public void SetDegisenlerBosalt()
        {
        	_degisenObje.Clear();
        }
    /// <summary>
    /// The parameter hides the field of the same name, so the pending column name is untouched.
    /// Upper-casing matches the setters' upper-case keys under the map's case-sensitive default
    /// comparer, e.g. "birimadi" finds "BIRIMADI".
    /// </summary>
    public void SetDegisenlerBosalt(string _kolonAdi)
    {
        _kolonAdi = _kolonAdi.ToUpper();
        // An absent column is not added; an existing one keeps its key but its value becomes null.
        // Remove runs first because Dictionary.Add throws on an existing key.
        if (_degisenObje.ContainsKey(_kolonAdi)) 
        { 
            _degisenObje.Remove(_kolonAdi); 
            _degisenObje.Add(_kolonAdi, null); 
        }
    }
    public void SetDegisenler(object param)
    {
        _kolonAdi.ToUpper();
        // Removing first lets a column be recorded twice without Add throwing on the duplicate
        // key; the newer param wins.
        if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
        // An empty pending name, as after a previous SetDegisenler or with no setter called since
        // construction, records nothing.
        if (_kolonAdi.Length>0) _degisenObje.Add(_kolonAdi, param);
        // With the name cleared, a second SetDegisenler call with no setter in between does
        // nothing.
        _kolonAdi = "";
    }
    /// <summary>
    /// Same steps as SetDegisenlerBosalt(string): an existing column's value is set to null and
    /// unknown names are ignored.
    /// </summary>
    public void GetBosalt(string _kolonAdi)
    {
        _kolonAdi = _kolonAdi.ToUpper();
        if (_degisenObje.ContainsKey(_kolonAdi)) 
        { 
            _degisenObje.Remove(_kolonAdi); 
            _degisenObje.Add(_kolonAdi, null); 
        }
    }

    /// <summary>
    /// Builds "Update GENTHKHASARBEDELIPARAMETRE SET &lt;SqlVtIslem.GetUpdate text&gt; Where ID =
    /// &lt;Id via ObjeDonustur.KentLong&gt;". The WHERE reads the _id field directly, so Id must
    /// hold the row's key even if "ID" was never recorded in the map.
    /// </summary>
    public string GetUpdate()
    {
        string result = "";
        result = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
        result = "Update " + _tabloAdi + " SET " + result + " Where " + "ID" + " = " + ObjeDonustur.KentLong(_id);
        return result;
    }
    /// <summary>
    /// The result is "Insert INTO ", then the table name, then whatever SqlVtIslem.GetInsert builds
    /// from the tracked columns. Id appears only if it was recorded through SetDegisenler.
    /// </summary>
    public string GetInsert()
    {
        string result = "";
        result = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
        result = "Insert INTO " + _tabloAdi + " " + result;
        return result;
    }
    /// <summary>
    /// Returns SqlVtIslem.GetLog's text for the tracked columns as is, with no table name added.
    /// </summary>
    public string GetLog()
    {
        string result = "";
        result = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
        return result;
    }

    #endregion
    }
}
