/*
 * Holds a TAKBISGENELPARAMETRE row and is marked Serializable. It uses the same pending-column
 * scheme as the other record classes. A column-backed setter stores its value and names its column
 * in _kolonAdi, SetDegisenler moves that name and a value into _degisenObje, and the Get methods
 * turn the dictionary into INSERT, UPDATE or log text. Several property names differ from their
 * columns, so the names written in the setters, not the property names, decide which columns
 * appear.
 */
namespace TakbisV1.Lib.CLib
{
    [System.Serializable]
    public class TakbisParametreCL 
    {
    	/// <summary>
    	/// _logIslemNo has no initializer, so it is null until assigned, unlike the empty-string
    	/// defaults of the other string fields.
    	/// </summary>
    	private string _logIslemNo;
    	private System.Nullable<System.DateTime> _ilkKayitTarihi;
    	private System.Nullable<System.DateTime> _sonKayitTarihi;
    	private bool _kayitVarmi = false;
    	private bool _kayitEdildimi = false;
    	private bool _iptalEdildimi = false;
    	private string _log = "";
    	private string _kolonAdi = "";
    	private string _tabloAdi = "TAKBISGENELPARAMETRE";
    	private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object> ();
    	
    	private long _id = 0;
    	private long _IlId = 0;
    	private long _IlceId = 0;
    	/// <summary>
    	/// Megsisvarmi, HaritaTuru and RaporTipi are int rather than long, and they default to 0.
    	/// </summary>
    	private int _megsisvarmi = 0;
    	private string _IlAdi = "";
    	private string _IlceAdi = "";
    	private int _haritaTuru = 0;
    	private int _raporTipi = 0;
    	private long _ilkKayitKullaniciId = 0;
    	private long _sonKayitKullaniciId = 0;
    	private long _linkId = 0;
    	public TakbisParametreCL ()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt ();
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
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
    	
    	public string TabloAdi
    	{
    	    get {return _tabloAdi;}
    	}
        
        public System.Collections.Generic.Dictionary<string, object> DegisenObje
    	{
    	    get {return _degisenObje;}
    	    set {_degisenObje = value;}
    	}
    	public long Id
    	{
    	    get {return _id;}
    	    set {_id = value;_kolonAdi="ID";}
    	}
    	/// <summary>
    	/// IlId maps to the column TAKBISILID, not ILID; IlceId, IlAdi and IlceAdi likewise carry
    	/// the TAKBIS prefix in their columns.
    	/// </summary>
    	public long IlId
    	{
    	    get {return _IlId;}
    	    set {_IlId = value;_kolonAdi="TAKBISILID";}
    	}
    	public long IlceId
    	{
    	    get {return _IlceId;}
    	    set {_IlceId = value;_kolonAdi="TAKBISILCEID";}
    	}
    	public int Megsisvarmi
    	{
    	    get {return _megsisvarmi;}
    	    set {_megsisvarmi = value;_kolonAdi="MEGSISVARMI";}
    	}
    	public string IlAdi
    	{
    	    get {return _IlAdi;}
    	    set {_IlAdi = value;_kolonAdi="TAKBISILADI";}
    	}
    	public string IlceAdi
    	{
    	    get {return _IlceAdi;}
    	    set {_IlceAdi = value;_kolonAdi="TAKBISILCEADI";}
    	}
    	public int HaritaTuru
    	{
    	    get {return _haritaTuru;}
    	    set {_haritaTuru = value;_kolonAdi="HARITATURU";}
    }
    public int RaporTipi
    {
        get { return _raporTipi; }
        set { _raporTipi = value; _kolonAdi = "RAPORTIPI"; }
    }
    public string LogIslemNo
    	{
    	    get {return _logIslemNo;}
    	    set {_logIslemNo = value;_kolonAdi="LOGISLEMNO";}
    	}
    	public long IlkKayitKullaniciId
    	{
    	    get {return _ilkKayitKullaniciId;}
    	    set {_ilkKayitKullaniciId = value;_kolonAdi="ILKKAYITKULLANICIID";}
    	}
    	public long SonKayitKullaniciId
    	{
    	    get {return _sonKayitKullaniciId;}
    	    set {_sonKayitKullaniciId = value;_kolonAdi="SONKAYITKULLANICIID";}
    	}
    	public System.Nullable<System.DateTime> IlkKayitTarihi
    	{
    	    get {return _ilkKayitTarihi;}
    	    set {_ilkKayitTarihi = value;_kolonAdi="ILKKAYITTARIHI";}
    	}
    	public System.Nullable<System.DateTime> SonKayitTarihi
    	{
    	    get {return _sonKayitTarihi;}
    	    set {_sonKayitTarihi = value;_kolonAdi="SONKAYITTARIHI";}
    	}
    	public long LinkId
    	{
    	    get {return _linkId;}
    	    set {_linkId = value;_kolonAdi="LINKID";}
    	}

        /// <summary>
        /// Called by the constructor; calling it again lets the same object start a fresh set of
        /// changes.
        /// </summary>
        public void SetDegisenlerBosalt ()
        {
            _degisenObje.Clear ();
        }
        /// <summary>
        /// Nulls an existing entry for the given column, matched by upper-casing the argument;
        /// absent columns stay absent.
        /// </summary>
        public void SetDegisenlerBosalt (string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper ();
            if (_degisenObje.ContainsKey (_kolonAdi)) {
                _degisenObje.Remove (_kolonAdi);
                _degisenObje.Add (_kolonAdi, null);
            }
        }
        /// <summary>
        /// Example: IlAdi = "X" leaves TAKBISILADI pending, and SetDegisenler("X") then stores
        /// TAKBISILADI -&gt; X. Only param is stored, so the value recorded need not match the one
        /// the setter just kept.
        /// </summary>
        public void SetDegisenler (object param)
        {
            _kolonAdi = _kolonAdi.ToUpper ();
            if (_degisenObje.ContainsKey (_kolonAdi))
                _degisenObje.Remove (_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add (_kolonAdi, param);
            _kolonAdi = "";
        }
    	
		/// <summary>
		/// Produces "Update TAKBISGENELPARAMETRE SET ", then the helper's text, then " Where ID = "
		/// followed by the converted _id.
		/// </summary>
		public string GetUpdate()
		{
		    string varDeger = "";
		    varDeger = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate (_degisenObje);
		    varDeger = "Update " + _tabloAdi + " SET "+ varDeger + " Where ID = " + Kent.Common.ObjeDonustur.KentLong (_id) ;
			return varDeger;
		}
		public string GetInsert()
		{
		    string varDeger = "";
		    varDeger = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert (_degisenObje);
		    varDeger = "Insert INTO " + _tabloAdi + " "+ varDeger;
			return varDeger;
		}
		/// <summary>
		/// Returns SqlVtIslem.GetLog's text for the same dictionary without adding the table name.
		/// </summary>
		public string GetLog()
		{
		    string varDeger = BelmeRo.Lib.Vt.SqlVtIslem.GetLog (_degisenObje);
			return varDeger;
		}
    }
}
