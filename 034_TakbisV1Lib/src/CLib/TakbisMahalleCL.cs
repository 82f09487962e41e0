/*
 * Tracks edits to one TAKBISMAHALLE row so that the insert, update and log text cover only the
 * changed columns. Setting any column-backed property stores the value and leaves that column's
 * name pending in _kolonAdi. A following SetDegisenler(value) call commits the pair to
 * _degisenObje, and the three Get methods read nothing but that dictionary. The status flags,
 * SonucAciklama, Log and UavtLog sit outside this scheme.
 */
namespace TakbisV1.Lib.CLib
{
    public class TakbisMahalleCL
    {
    	private System.Nullable<System.DateTime> _ilkKayitTarihi;
    	private System.Nullable<System.DateTime> _sonKayitTarihi;
    	private bool _kayitVarmi = false;
    	private bool _kayitEdildimi = false;
    	private bool _iptalEdildimi = false;
    	private string _log = "";
    	private string _sonucAciklama = "";
    	/// <summary>
    	/// Pending column name from the last column-backed setter. SetDegisenler consumes and
    	/// clears it, so each setter needs its own SetDegisenler call before the next setter runs.
    	/// </summary>
    	private string _kolonAdi = "";
        private string _tabloAdi = "TAKBISMAHALLE";
    	private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
    	
    	private long _id = 0;
    	private long _Kodu = 0;
    	private string _adi = "";
    	private string _durum = "";
    	private long _ilkKayitKullaniciId = 0;
    	private long _sonKayitKullaniciId = 0;
    	private long _linkId = 0;
        private long _uavtLog = 0;

        public TakbisMahalleCL ()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            // Clears the change list so that a new object starts with nothing to write.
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
    	public long Kodu
    	{
    	    get {return _Kodu;}
    	    // The field is _Kodu and the column is KODU; for example, Kodu = 12 followed by
    	    // SetDegisenler(12) records KODU -> 12.
    	    set {_Kodu = value;_kolonAdi="KODU";}
    	}
    	public string Adi
    	{
    	    get {return _adi;}
    	    set {_adi = value;_kolonAdi="ADI";}
    	}
    	public string Durum
    	{
    	    get {return _durum;}
    	    set {_durum = value;_kolonAdi="DURUM";}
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
        /// This setter records no column name, so UavtLog cannot be committed to _degisenObje under
        /// a column of its own.
        /// </summary>
        public long UavtLog
        {
            get { return _uavtLog; }
            set { _uavtLog = value; }
        }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Sets an already recorded column's value to null, upper-casing the given name first so
        /// that "adi" matches ADI; the parameter hides the field of the same name.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Upper-cases the pending name, drops any earlier value under it, adds the new value only
        /// when a name is pending, and then clears the name.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
    	
		/// <summary>
		/// WHERE ID uses the _id field at call time, so Id must hold the target row before the
		/// statement is built.
		/// </summary>
		public string GetUpdate()
		{
		    string varDeger = "";
		    varDeger = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate (_degisenObje);
		    varDeger = "Update " + _tabloAdi + " SET "+ varDeger + " Where ID = " + Kent.Common.ObjeDonustur.KentLong (_id) ;
			return varDeger;
		}
		/// <summary>
		/// With no recorded changes, the INSERT is built from an empty dictionary, and whatever
		/// SqlVtIslem.GetInsert returns in that case decides the text.
		/// </summary>
		public string GetInsert()
		{
		    string varDeger = "";
		    varDeger = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert (_degisenObje);
		    varDeger = "Insert INTO " + _tabloAdi + " "+ varDeger;
			return varDeger;
		}
		/// <summary>
		/// Returns the helper's log text for the same dictionary without adding the table name.
		/// </summary>
		public string GetLog()
		{
		    string varDeger = BelmeRo.Lib.Vt.SqlVtIslem.GetLog (_degisenObje);
			return varDeger;
		}
    }
}
