/*
 * Models one GENTHKPAZARYERITANDETAY row, with a BvkSicilCL object attached as BvkSicil, and
 * records which columns should be written. Property setters store values and name their column in
 * _kolonAdi. A SetDegisenler(value) call right after a setter moves that name and the given value
 * into _degisenObje and clears the name. GetInsert, GetUpdate and GetLog build their text from
 * that map through SqlVtIslem. GetUpdate adds a WHERE on the current _id. The status flags, Log
 * and SonucAciklama are simple holders with no logic attached.
 */
using System;
using System.Data.Common;
using Kent.Common;

namespace GenThk.Lib.CLib
{
	/// <summary>
	/// GenThkPazarYeriTanitimDetayCL
	/// </summary>
	public class GenThkPazarYeriTanitimDetayCL
	{
    
		#region " Ozel Degiskenler "
		private long _id=0;
		private long _genThkPazarYeriBaslikId=0;
		private string _grupKodu="";
		private long _alanKodu=0;
		/// <summary>
		/// Area held as decimal; written to SQL only if recorded via SetDegisenler after AlanM2 is
		/// set.
		/// </summary>
		private decimal _alanM2=0;
		private long _bvkSicilId=0;
		private string _logIslemNo="";
		private long _ilkKayitKullaniciId=0;
		private long _sonKayitKullaniciId=0;
		private System.Nullable<System.DateTime> _ilkKayitTarihi;
		private System.Nullable<System.DateTime> _sonKayitTarihi;
		private long _linkId=0;
	
		/// <summary>
		/// These flags, Log and SonucAciklama change only through the constructor and their own
		/// setters; nothing else here reads them.
		/// </summary>
		private bool _kayitVarmi = false;
		private bool _kayitEdildimi = false;
		private bool _iptalEdildimi = false;
		private string _log = "";
		private string _sonucAciklama = "";
		/// <summary>
		/// Column name left by the last setter; SetDegisenler uses it once and empties it.
		/// </summary>
		private string _kolonAdi = "";
		private string _tabloAdi = "GENTHKPAZARYERITANDETAY";
		/// <summary>
		/// Column-to-value map that the SQL builders read; properties changed without SetDegisenler
		/// are not in it.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string,object>();
	
		//Alt Nesneler
		private BireyKurum.Lib.CLib.BvkSicilCL _bvkSicil = new BireyKurum.Lib.CLib.BvkSicilCL();

	
		#endregion
	
		#region " Ozel SQL Komutlari "
		#endregion
	
		#region " Yapici Komutlar "
		/// <summary>
		/// The map starts empty from its initializer, so the Clear leaves a new object with no
		/// tracked columns.
		/// </summary>
		public GenThkPazarYeriTanitimDetayCL()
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
    /// Setting this replaces the map used by SetDegisenler and all three SQL builders.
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

    #region " Class Var Nesneler "
    /// <summary>
    /// Each instance creates its own BvkSicilCL; nothing in this class keeps it in step with
    /// BvkSicilId.
    /// </summary>
    public BireyKurum.Lib.CLib.BvkSicilCL BvkSicil
    {
        get
        {
            return _bvkSicil;
        }
        set
        {
               _bvkSicil = value;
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
        // Setters store the value and set _kolonAdi only. Example: AlanKodu = 3 then
        // SetDegisenler(3) adds "ALANKODU" → 3 to the map.
        set
        {
        	   _id= value;
			   _kolonAdi="ID";
        }
    }

    /// <summary>
    /// Backed by _genThkPazarYeriBaslikId and recorded under GENTHKPAZARYERITANBASLIKID, which is
    /// also the column GenThkPazarYeriTanitimBaslikCL's table name is built around.
    /// </summary>
    public long GenThkPazarYeriBaslikId
    {
        get
        {
            return _genThkPazarYeriBaslikId;
        }
        set
        {
        	   _genThkPazarYeriBaslikId= value;
			   _kolonAdi="GENTHKPAZARYERITANBASLIKID";
        }
    }

    public string GrupKodu
    {
        get
        {
            return _grupKodu;
        }
        set
        {
        	   _grupKodu= value;
			   _kolonAdi="GRUPKODU";
        }
    }

    public long AlanKodu
    {
        get
        {
            return _alanKodu;
        }
        set
        {
        	   _alanKodu= value;
			   _kolonAdi="ALANKODU";
        }
    }

    public decimal AlanM2
    {
        get
        {
            return _alanM2;
        }
        set
        {
        	   _alanM2= value;
			   _kolonAdi="ALANM2";
        }
    }

    public long BvkSicilId
    {
        get
        {
            return _bvkSicilId;
        }
        set
        {
        	   _bvkSicilId= value;
			   _kolonAdi="BVKSICILID";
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
    /// The parameter hides the field, so the pending column name stays as it is. The argument is
    /// upper-cased to match the setters' keys, since the map compares case-sensitively.
    /// </summary>
    public void SetDegisenlerBosalt(string _kolonAdi)
    {
        _kolonAdi = _kolonAdi.ToUpper();
        // An existing column is kept with a null value; an unknown one is not added. Remove comes
        // before Add because Add throws on a duplicate key.
        if (_degisenObje.ContainsKey(_kolonAdi)) 
        { 
            _degisenObje.Remove(_kolonAdi); 
            _degisenObje.Add(_kolonAdi, null); 
        }
    }
    public void SetDegisenler(object param)
    {
        _kolonAdi.ToUpper();
        // Dropping the old entry first lets a column be recorded again, with the later param
        // replacing the earlier one.
        if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
        // An empty pending name records nothing; this happens when no setter has run since
        // construction or since the last call.
        if (_kolonAdi.Length>0) _degisenObje.Add(_kolonAdi, param);
        // Clearing the name means a second call without a new setter adds nothing.
        _kolonAdi = "";
    }
    /// <summary>
    /// Same behaviour as SetDegisenlerBosalt(string): a tracked column is nulled and unknown names
    /// are ignored.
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
    /// Result shape: "Update GENTHKPAZARYERITANDETAY SET &lt;SqlVtIslem.GetUpdate text&gt; Where ID
    /// = &lt;_id via ObjeDonustur.KentLong&gt;". Id must hold the row key because the WHERE reads
    /// the field, not the map.
    /// </summary>
    public string GetUpdate()
    {
        string result = "";
        result = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
        result = "Update " + _tabloAdi + " SET " + result + " Where " + "ID" + " = " + ObjeDonustur.KentLong(_id);
        return result;
    }
    /// <summary>
    /// Prefixes SqlVtIslem.GetInsert's text with "Insert INTO " and the table name.
    /// </summary>
    public string GetInsert()
    {
        string result = "";
        result = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
        result = "Insert INTO " + _tabloAdi + " " + result;
        return result;
    }
    /// <summary>
    /// Returns SqlVtIslem.GetLog's text for the tracked columns, with no table name added.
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
