/*
 * Carries one GENTHKPAZARYERITANBASLIK row and a record of which columns to write. A property
 * setter stores its value and leaves its column name in _kolonAdi. SetDegisenler(value) then
 * stores that name with the given value in _degisenObje and clears the name, so each recorded
 * column needs a setter followed by SetDegisenler. GetInsert and GetUpdate wrap SqlVtIslem's text
 * for the map with the table name, and GetUpdate adds a WHERE on the _id field. GetLog returns
 * SqlVtIslem's log text for the same map.
 */
using System;
using System.Data.Common;
using Kent.Common;

namespace GenThk.Lib.CLib
{
	/// <summary>
	/// GenThkPazarYeriTanitimBaslikCL
	/// </summary>
	public class GenThkPazarYeriTanitimBaslikCL
	{
    
		#region " Ozel Degiskenler "
		private long _id=0;
		private long _kodu=0;
		private string _adi="";
		private int _tahakkukSekli=0;
		private long _pazarYeriSayisi=0;
		private string _logIslemNo="";
		private long _ilkKayitKullaniciId=0;
		private long _sonKayitKullaniciId=0;
		private System.Nullable<System.DateTime> _ilkKayitTarihi;
		private System.Nullable<System.DateTime> _sonKayitTarihi;
		private long _linkId=0;
	
		/// <summary>
		/// Flags, Log and SonucAciklama are changed only by the constructor and their setters; no
		/// other code in this class reads them.
		/// </summary>
		private bool _kayitVarmi = false;
		private bool _kayitEdildimi = false;
		private bool _iptalEdildimi = false;
		private string _log = "";
		private string _sonucAciklama = "";
		/// <summary>
		/// Set by each property setter and cleared by SetDegisenler after use; an empty value means
		/// no column is waiting to be recorded.
		/// </summary>
		private string _kolonAdi = "";
		private string _tabloAdi = "GENTHKPAZARYERITANBASLIK";
		/// <summary>
		/// Holds column name to value for the SQL builders; only entries added through
		/// SetDegisenler, or nulled by the string overloads, appear in the output.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string,object>();
	
	
		#endregion
	
		#region " Ozel SQL Komutlari "
		#endregion
	
		#region " Yapici Komutlar "
		/// <summary>
		/// The map is empty from its initializer, so a new object has no tracked columns.
		/// </summary>
		public GenThkPazarYeriTanitimBaslikCL()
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
    public string SonucAciklama
    {
        get
        {
            return _sonucAciklama;
        }
        set
        {
            _sonucAciklama= value;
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
    /// The setter swaps in a caller-supplied dictionary, which all later tracking and SQL building
    /// then use.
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
        // Setters record the column name, not the value, in the map. Example: Kodu = 7 followed by
        // SetDegisenler(7) adds "KODU" → 7.
        set
        {
        	   _id= value;
			   _kolonAdi="ID";
        }
    }

    public long Kodu
    {
        get
        {
            return _kodu;
        }
        set
        {
        	   _kodu= value;
			   _kolonAdi="KODU";
        }
    }

    public string Adi
    {
        get
        {
            return _adi;
        }
        set
        {
        	   _adi= value;
			   _kolonAdi="ADI";
        }
    }

    public int TahakkukSekli
    {
        get
        {
            return _tahakkukSekli;
        }
        set
        {
        	   _tahakkukSekli= value;
			   _kolonAdi="TAHAKKUKSEKLI";
        }
    }

    public long PazarYeriSayisi
    {
        get
        {
            return _pazarYeriSayisi;
        }
        set
        {
        	   _pazarYeriSayisi= value;
			   _kolonAdi="PAZARYERISAYISI";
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
    /// The parameter hides the field, so the pending name is untouched. Upper-casing lets a
    /// lower-case name such as "adi" match the setter's key "ADI" under the case-sensitive default
    /// comparer.
    /// </summary>
    public void SetDegisenlerBosalt(string _kolonAdi)
    {
        _kolonAdi = _kolonAdi.ToUpper();
        // Only an existing key is nulled; an unknown name is not added. Remove precedes Add
        // because Add throws on an existing key.
        if (_degisenObje.ContainsKey(_kolonAdi)) 
        { 
            _degisenObje.Remove(_kolonAdi); 
            _degisenObje.Add(_kolonAdi, null); 
        }
    }
    public void SetDegisenler(object param)
    {
        _kolonAdi.ToUpper();
        // The earlier value is dropped first, so recording the same column twice keeps the later
        // param.
        if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
        // With no setter since the last call or since construction, the name is empty and nothing
        // is added.
        if (_kolonAdi.Length>0) _degisenObje.Add(_kolonAdi, param);
        // Clearing the name turns a repeated call without a new setter into a no-op.
        _kolonAdi = "";
    }
    /// <summary>
    /// Behaves like SetDegisenlerBosalt(string).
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
    /// Produces "Update GENTHKPAZARYERITANBASLIK SET &lt;SqlVtIslem.GetUpdate text&gt; Where ID =
    /// &lt;_id via ObjeDonustur.KentLong&gt;"; the WHERE uses the field, so Id must be set even if
    /// it is not in the map.
    /// </summary>
    public string GetUpdate()
    {
        string result = "";
        result = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
        result = "Update " + _tabloAdi + " SET " + result + " Where " + "ID" + " = " + ObjeDonustur.KentLong(_id);
        return result;
    }
    /// <summary>
    /// "Insert INTO " plus the table name plus SqlVtIslem.GetInsert's text for the tracked columns.
    /// </summary>
    public string GetInsert()
    {
        string result = "";
        result = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
        result = "Insert INTO " + _tabloAdi + " " + result;
        return result;
    }
    public string GetLog()
    {
        string result = "";
        result = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
        return result;
    }

    #endregion
    }
}
