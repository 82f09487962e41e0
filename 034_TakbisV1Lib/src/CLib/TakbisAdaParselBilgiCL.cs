/*
 * Holds one row of the TAKBISADAPARSELBILGILER table and records which columns a caller changed,
 * so that SQL text covers just those columns. Each column-backed setter stores its value and
 * leaves that column's name pending in _kolonAdi. The caller must then call SetDegisenler with the
 * value, which moves the name and value into _degisenObje and clears _kolonAdi. GetInsert,
 * GetUpdate and GetLog read only _degisenObje, so a property set without a following SetDegisenler
 * call never reaches the generated text.
 */
namespace TakbisV1.Lib.CLib
{
    public class TakbisAdaParselBilgiCL
    {
    	private System.Nullable<System.DateTime> _ilkKayitTarihi;
    	private System.Nullable<System.DateTime> _sonKayitTarihi;
    	private bool _kayitVarmi = false;
    	private bool _kayitEdildimi = false;
    	private bool _iptalEdildimi = false;
    	private string _log = "";
    	private string _sonucAciklama = "";
    	/// <summary>
    	/// Holds only the column of the most recent column-backed setter. If a second setter runs
    	/// before SetDegisenler, its name overwrites the first, and the value is recorded under the
    	/// second column.
    	/// </summary>
    	private string _kolonAdi = "";
    	private string _tabloAdi = "TAKBISADAPARSELBILGILER";
    	/// <summary>
    	/// Maps column name to new value; SetDegisenler upper-cases keys before adding them, and
    	/// each column appears at most once.
    	/// </summary>
    	private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object> ();
    	
    	private long _id = 0;
    	private long _tasinmazid = 0;
    	private long _takbsisMahalleid = 0;
    	private long _numcsbmId = 0;
    	private string _nitelik = "";
    	private string _mevkii = "";
    	private string _pafta = "";
    	private long _ada = 0;
    	private string _parsel = "";
    	private decimal _alani = 0;
    	private string _durum = "";
    	private string _logIslemNo = "";
    	private long _ilkKayitKullaniciId = 0;
    	private long _sonKayitKullaniciId = 0;
    	private long _linkId = 0;
    	private long _uavtLog = 0;
    	public TakbisAdaParselBilgiCL ()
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
        
        /// <summary>
        /// Replacing the dictionary here makes later SetDegisenler calls and the SQL builders use
        /// the new instance.
        /// </summary>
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
    	public long Tasinmazid
    	{
    	    get {return _tasinmazid;}
    	    set {_tasinmazid = value;_kolonAdi="TASINMAZID";}
    	}
    	public long TakbsisMahalleId
    	{
    	    get {return _takbsisMahalleid;}
    	    set {_takbsisMahalleid = value;_kolonAdi="TAKBISMAHALLEID";}
    	}
    	public long NumcsbmId
    	{
    	    get {return _numcsbmId;}
    	    set {_numcsbmId = value;_kolonAdi="NUMCSBMID";}
    	}
    	public string Nitelik
    	{
    	    get {return _nitelik;}
    	    set {_nitelik = value;_kolonAdi="NITELIK";}
    	}
    	public string Mevkii
    	{
    	    get {return _mevkii;}
    	    set {_mevkii = value;_kolonAdi="MEVKII";}
    	}
    	public string Pafta
    	{
    	    get {return _pafta;}
    	    set {_pafta = value;_kolonAdi="PAFTA";}
    	}
    	public long Ada
    	{
    	    get {return _ada;}
    	    set {_ada = value;_kolonAdi="ADA";}
    	}
    	public string Parsel
    	{
    	    get {return _parsel;}
    	    set {_parsel = value;_kolonAdi="PARSEL";}
    	}
    	public decimal Alani
    	{
    	    get {return _alani;}
    	    // The property is named Alani, but it records the column ALAN.
    	    set {_alani = value;_kolonAdi="ALAN";}
    	}
    	public string Durum
    	{
    	    get {return _durum;}
    	    set {_durum = value;_kolonAdi="DURUM";}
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
        /// Like the status flags above, this setter records no column name, so UavtLog is never
        /// committed to _degisenObje under a column of its own.
        /// </summary>
        public long UavtLog 
        {
            get { return _uavtLog; }
            set { _uavtLog = value; }
        }

        public void SetDegisenlerBosalt ()
        {
            _degisenObje.Clear ();
        }
        /// <summary>
        /// The parameter hides the _kolonAdi field, so this overload leaves the pending name alone.
        /// It only nulls an entry that already exists; an unknown column is ignored.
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
        /// Example: after Ada = 105, SetDegisenler(105) stores ADA -&gt; 105 and resets _kolonAdi
        /// to empty. Calling it again adds nothing, because an empty name fails the length check.
        /// Any existing key is removed first so that Add cannot throw on a duplicate.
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
		/// Builds the SET part from all recorded changes via SqlVtIslem.GetUpdate. It targets the
		/// row whose ID equals the current _id, whether or not ID itself was recorded as a change.
		/// </summary>
		public string GetUpdate()
		{
		    string varDeger = "";
		    varDeger = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate (_degisenObje);
		    varDeger = "Update " + _tabloAdi + " SET "+ varDeger + " Where ID = " + Kent.Common.ObjeDonustur.KentLong (_id) ;
			return varDeger;
		}
		/// <summary>
		/// Prefixes the column/value text from SqlVtIslem.GetInsert with the table name; only
		/// recorded columns are included.
		/// </summary>
		public string GetInsert()
		{
		    string varDeger = "";
		    varDeger = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert (_degisenObje);
		    varDeger = "Insert INTO " + _tabloAdi + " "+ varDeger;
			return varDeger;
		}
		public string GetLog()
		{
		    string varDeger = BelmeRo.Lib.Vt.SqlVtIslem.GetLog (_degisenObje);
			return varDeger;
		}
    }
}
