/*
 * Represents one GENTHKPAZARYERIFISBASLIK row as typed properties, along with an attached
 * SbtVergiKalemiCL object exposed as VergiKalemi. SQL is built only from columns a caller records
 * explicitly: a property setter stores the value and leaves its upper-case column name in
 * _kolonAdi. A following SetDegisenler(value) call copies that name and value into _degisenObje
 * and clears the name. GetInsert, GetUpdate and GetLog turn that map into text through SqlVtIslem.
 * GetUpdate targets the row whose ID equals the current _id field. The status flags, Log and
 * SonucAciklama are plain holders with no logic attached.
 */
using System;
using System.Data.Common;
using Kent.Common;

namespace GenThk.Lib.CLib
{
	/// <summary>
	/// GenThkPazarYeriFisBaslikCL
	/// </summary>
	public class GenThkPazarYeriFisBaslikCL
	{
    
		#region " Ozel Degiskenler "
		private long _id=0;
		private long _fisNo=0;
		private long _sbtBolgeId=0;
		private System.Nullable<System.DateTime> _tahakkukTarihi;
		private System.Nullable<System.DateTime> _vadeTarihi;
		private int _tahakkukSekli=0;
		private long _yil=0;
		private long _donem=0;
		private long _genThkPazarYeriBaslikId=0;
		private long _sbtVergiKalemiId=0;
		/// <summary>
		/// Unit price kept as decimal; recorded in the map only through SetDegisenler, like every
		/// other column.
		/// </summary>
		private decimal _birimFiyat=0;
		private int _sabitFiyatMi=0;
		private System.Nullable<System.DateTime> _fisTarihi;
		private string _logIslemNo="";
		private long _ilkKayitKullaniciId=0;
		private long _sonKayitKullaniciId=0;
		private System.Nullable<System.DateTime> _ilkKayitTarihi;
		private System.Nullable<System.DateTime> _sonKayitTarihi;
		private long _linkId=0;
	
		/// <summary>
		/// The flags, Log and SonucAciklama are changed only by the constructor and their own
		/// setters; nothing else in this class reads them.
		/// </summary>
		private bool _kayitVarmi = false;
		private bool _kayitEdildimi = false;
		private bool _iptalEdildimi = false;
		private string _log = "";
		private string _sonucAciklama = "";
		/// <summary>
		/// Pending column name from the last setter. SetDegisenler reads it once and empties it, so
		/// each setter/SetDegisenler pair records exactly one column.
		/// </summary>
		private string _kolonAdi = "";
		private string _tabloAdi = "GENTHKPAZARYERIFISBASLIK";
		/// <summary>
		/// Column-to-value map read by all three SQL builders. Setting a property without a
		/// matching SetDegisenler call leaves that column out of the SQL.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string,object>();
	
		//Alt Nesneler
		private SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL _sbtVergiKalemiCl = new SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL();

	
		#endregion
	
		#region " Ozel SQL Komutlari "
		#endregion
	
		#region " Yapici Komutlar "
		/// <summary>
		/// The map starts empty from its initializer; the Clear call keeps that true and the flags
		/// start false.
		/// </summary>
		public GenThkPazarYeriFisBaslikCL()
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
    /// Replacing the map makes SetDegisenler and the SQL builders use the supplied dictionary from
    /// then on.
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
    /// Each instance creates its own SbtVergiKalemiCL. Nothing here links this object to
    /// SbtVergiKalemiId, so setting one does not change the other.
    /// </summary>
    public SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL VergiKalemi
    {
        get
        {
            return _sbtVergiKalemiCl;
        }
        set
        {
               _sbtVergiKalemiCl = value;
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
        // Setters such as this one store the value and set _kolonAdi only; none of them adds
        // anything to _degisenObje. Example: Yil = 2 then SetDegisenler(2) adds "YIL" → 2.
        set
        {
        	   _id= value;
			   _kolonAdi="ID";
        }
    }

    public long FisNo
    {
        get
        {
            return _fisNo;
        }
        set
        {
        	   _fisNo= value;
			   _kolonAdi="FISNO";
        }
    }

    public long SbtBolgeId
    {
        get
        {
            return _sbtBolgeId;
        }
        set
        {
        	   _sbtBolgeId= value;
			   _kolonAdi="SBTBOLGEID";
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

    public long Yil
    {
        get
        {
            return _yil;
        }
        set
        {
        	   _yil= value;
			   _kolonAdi="YIL";
        }
    }

    public long Donem
    {
        get
        {
            return _donem;
        }
        set
        {
        	   _donem= value;
			   _kolonAdi="DONEM";
        }
    }

    /// <summary>
    /// Backed by _genThkPazarYeriBaslikId and recorded under the column GENTHKPAZARYERITANBASLIKID,
    /// so the property name, field and key all differ.
    /// </summary>
    public long GenThkPazarYeriTanitimBaslikId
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

    public long SbtVergiKalemiId
    {
        get
        {
            return _sbtVergiKalemiId;
        }
        set
        {
        	   _sbtVergiKalemiId= value;
			   _kolonAdi="SBTVERGIKALEMIID";
        }
    }

    public decimal BirimFiyat
    {
        get
        {
            return _birimFiyat;
        }
        set
        {
        	   _birimFiyat= value;
			   _kolonAdi="BIRIMFIYAT";
        }
    }

    public int SabitFiyatMi
    {
        get
        {
            return _sabitFiyatMi;
        }
        set
        {
        	   _sabitFiyatMi= value;
			   _kolonAdi="SABITFIYATMI";
        }
    }

    public System.Nullable<System.DateTime> TahakkukTarihi
    {
        get
        {
            return _tahakkukTarihi;
        }
        set
        {
        	   _tahakkukTarihi= value;
			   _kolonAdi="TAHAKKUKTARIHI";
        }
    }

    public System.Nullable<System.DateTime> VadeTarihi
    {
        get
        {
            return _vadeTarihi;
        }
        set
        {
        	   _vadeTarihi= value;
			   _kolonAdi="VADETARIHI";
        }
    }

    public System.Nullable<System.DateTime> FisTarihi
    {
        get
        {
            return _fisTarihi;
        }
        set
        {
        	   _fisTarihi= value;
			   _kolonAdi="FISTARIHI";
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
    /// The argument hides the field of the same name, so the pending column is left alone. It is
    /// upper-cased to match the setters' keys because the map compares keys case-sensitively.
    /// </summary>
    public void SetDegisenlerBosalt(string _kolonAdi)
    {
        _kolonAdi = _kolonAdi.ToUpper();
        // A known column keeps its key with a null value; an unknown name adds nothing. The Remove
        // must precede Add, which throws on an existing key.
        if (_degisenObje.ContainsKey(_kolonAdi)) 
        { 
            _degisenObje.Remove(_kolonAdi); 
            _degisenObje.Add(_kolonAdi, null); 
        }
    }
    public void SetDegisenler(object param)
    {
        _kolonAdi.ToUpper();
        // Removing first means a column recorded twice keeps only the later param instead of Add
        // throwing.
        if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
        // Without a setter since the last SetDegisenler or since construction, the name is empty
        // and nothing is recorded.
        if (_kolonAdi.Length>0) _degisenObje.Add(_kolonAdi, param);
        // Emptying the name makes repeated SetDegisenler calls without a new setter do nothing.
        _kolonAdi = "";
    }
    /// <summary>
    /// Same behaviour as SetDegisenlerBosalt(string): a tracked column's value becomes null and
    /// untracked names are ignored.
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
    /// Result shape: "Update GENTHKPAZARYERIFISBASLIK SET &lt;SqlVtIslem.GetUpdate text&gt; Where
    /// ID = &lt;_id via ObjeDonustur.KentLong&gt;". The key comes from the field, not from the map,
    /// so Id must already hold the target row's key.
    /// </summary>
    public string GetUpdate()
    {
        string result = "";
        result = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
        result = "Update " + _tabloAdi + " SET " + result + " Where " + "ID" + " = " + ObjeDonustur.KentLong(_id);
        return result;
    }
    /// <summary>
    /// Prefixes SqlVtIslem.GetInsert's text with "Insert INTO " and the table name; only columns
    /// recorded through SetDegisenler are passed in.
    /// </summary>
    public string GetInsert()
    {
        string result = "";
        result = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
        result = "Insert INTO " + _tabloAdi + " " + result;
        return result;
    }
    /// <summary>
    /// Passes the map to SqlVtIslem.GetLog and returns that text unchanged.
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
