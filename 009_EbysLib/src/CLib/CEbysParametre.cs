/*
 * Holds parameter and signature records as beans that track which database columns changed, and
 * turns those changes into SQL text for three tables: EBYSPARAMETRE, EBYSIMZAGECERSIZALGORITMA and
 * EBYSIMZALOG. In each bean, a column property setter stores its value and remembers the column
 * name in _kolonAdi. A following SetDegisenler(value) call files that value under the column in
 * the change dictionary and clears the pending name. GetUpdate, GetInsert and GetLog pass the
 * dictionary to SqlVtIslem; the first two wrap the result in an UPDATE by ID or an INSERT for the
 * bean's table. The two Type classes each bundle one bean, a list of beans, search fields, result
 * flags and two DataSets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using BelmeRo.Lib.Vt;


using Kent.Common;

using BelmeRo.Lib.CIstek;
using System.Data.Common;

namespace Ebys.Lib.CLib
{
    #region EbysParametreBean
    /// <summary>
    /// Holds one EBYSPARAMETRE row and tracks its changes in two steps: assign a column property,
    /// then call SetDegisenler with the value to record. Only what is recorded in _degisenObje,
    /// keyed by column name, reaches the SQL that GetUpdate and GetInsert build; field values that
    /// were set but never recorded are left out.
    /// </summary>
    [Serializable]
	public class EbysParametreBean
	{
		/// <summary>
		/// Field initializers have run before this body, so _degisenObje already exists when
		/// SetDegisenlerBosalt clears it. A new bean starts with an empty change set and SonKodu 0,
		/// and the ServisIstek made by the field initializer is replaced by another new one here.
		/// </summary>
		public EbysParametreBean()
		{
			_kayitVarmi = false;
			_kayitEdildimi = false;
			IptalEdildimi = false;
			_servisKontrol = new ServisIstek();
			
			SonKodu = 0;
			SetDegisenlerBosalt();
		}

		public bool KayitVarmi
		{
			get	{return this._kayitVarmi;}
			set {this._kayitVarmi=value;}
		}

		public bool KayitEdildimi
		{
			get	{return this._kayitEdildimi;}
			set {this._kayitEdildimi=value;}
		}
		public ServisIstek ServisKontrol
		{
		    get { return _servisKontrol;  }
		    set { _servisKontrol = value; }
		}

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
    	public long SonKodu
        {
			get	{return _sonKodu;}
			set 
            {
                _sonKodu = value;
            }
		}
		/// <summary>
		/// Read-only and backed by _tabloAdi, which holds the same name that GetUpdate and
		/// GetInsert write as literal text, so renaming the table means changing both places.
		/// </summary>
		public string TabloAdi
		{
			get	{return this._tabloAdi;}
		}

        /// <summary>
        /// Replacing the dictionary changes what SetDegisenler writes into and what the Get methods
        /// read. Assigning null makes the next SetDegisenler or SetDegisenlerBosalt call throw
        /// NullReferenceException.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }


		/// <summary>
		/// Like the column properties below it, the setter only stores the value and marks "ID" as
		/// the pending column; nothing enters the change dictionary until SetDegisenler is called.
		/// GetUpdate reads _id directly for its Where clause, whether or not it was recorded.
		/// </summary>
		public long Id
        {
			get	{return this._id;}
			set 
            {
                this._id = value;
                this._kolonAdi = "ID";
            }
		}
		public string TurkKepKullaniciAdi
        {
			get	{return this._turkKepKullaniciAdi;}
			set 
            {
                this._turkKepKullaniciAdi = value;
                this._kolonAdi = "TURKKEPKULLANICIADI";
            }
		}
		public string TurkKepSifresi
        {
			get	{return this._turkKepSifresi;}
			set 
            {
                this._turkKepSifresi = value;
                this._kolonAdi = "TURKKEPSIFRESI";
            }
		}
		public string TurkKepYetkiliKodu
        {
			get	{return this._turkKepYetkiliKodu;}
			set 
            {
                this._turkKepYetkiliKodu = value;
                this._kolonAdi = "TURKKEPYETKILIKODU";
            }
		}
		public string PttKepHesabi
        {
			get	{return this._pttKepHesabi;}
			set 
            {
                this._pttKepHesabi = value;
                this._kolonAdi = "PTTKEPHESABI";
            }
		}
		public string PttKepYetkiliTc
        {
			get	{return this._pttKepYetkiliTc;}
			set 
            {
                this._pttKepYetkiliTc = value;
                this._kolonAdi = "PTTKEPYETKILITC";
            }
		}
		public string PttKepParola
        {
			get	{return this._pttKepParola;}
			set 
            {
                this._pttKepParola = value;
                this._kolonAdi = "PTTKEPPAROLA";
            }
		}
		public string PttKepSifer
        {
			get	{return this._pttKepSifer;}
			set 
            {
                this._pttKepSifer = value;
                this._kolonAdi = "PTTKEPSIFRE";
            }
		}
		/// <summary>
		/// The array reference is stored as given, and "LOGO" becomes the pending column. Imzalogo,
		/// further down, sets no column name, so its value is not tracked this way.
		/// </summary>
		public byte[] Logo
		{
			get	{return this._logo;}
			set 
			{
                this._logo = value;
                this._kolonAdi = "LOGO";
            }
		}
		public long ImzaTur
        {
			get	{return this._imzaTur;}
			set 
            {
                this._imzaTur = value;
                this._kolonAdi = "IMZATUR";
            }
		}
		public string EImzaDogrulamaAdresi
        {
			get	{return this._eImzaDogrulamaAdresi;}
			set 
            {
                this._eImzaDogrulamaAdresi = value;
                this._kolonAdi = "EIMZADOGRULAMAADRESI";
            }
		}
		public long GidenKurumIciDisiAyniNumara
        {
			get	{return this._gidenKurumIciDisiAyniNumara;}
			set 
            {
                this._gidenKurumIciDisiAyniNumara = value;
                this._kolonAdi = "GIDENKURUMICIDISIAYNINUMARA";
            }
		}
		public long SadeceArsivAktif
        {
			get	{return this._sadeceArsivAktif;}
			set 
            {
                this._sadeceArsivAktif = value;
                this._kolonAdi = "SADECEARSIVAKTIF";
            }
		}
		public string DosyaKayitKonumu
        {
			get	{return this._dosyaKayitKonumu;}
			set 
            {
                this._dosyaKayitKonumu = value;
                this._kolonAdi = "DOSYAKAYITKONUMU";
            }
		}
		public string ArsivDosyaKayitKonumu
        {
			get	{return this._arsivDosyaKayitKonumu;}
			set 
            {
                this._arsivDosyaKayitKonumu = value;
                this._kolonAdi = "ARSIVDOSYAKAYITKONUMU";
            }
		}
		public string KaysisKullaniciKodu
        {
			get	{return this._kaysisKullaniciKodu;}
			set 
            {
                this._kaysisKullaniciKodu = value;
                this._kolonAdi = "KAYSISKULLANICIKODU";
            }
		}
		public long OlurlardaBirimOtoOnayla
        {
			get	{return this._olurlardaBirimOtoOnayla;}
			set 
            {
                this._olurlardaBirimOtoOnayla = value;
                this._kolonAdi = "OLURLARDABIRIMOTOMATIKONAY";
            }
		}
		public string KaysisKullaniciSifre
        {
			get	{return this._kaysisKullaniciSifre;}
			set 
            {
                this._kaysisKullaniciSifre = value;
                this._kolonAdi = "KAYSISKULLANICISIFRESI";
            }
		}
		public long YazismaKodu
        {
			get	{return this._yazismaKodu;}
			set 
            {
                this._yazismaKodu = value;
                this._kolonAdi = "YAZISMAKODU";
            }
		}
		public string Adres
        {
			get	{return this._adres;}
			set 
            {
                this._adres = value;
                this._kolonAdi = "ADRES";
            }
		}
		public string AdresIl
        {
			get	{return this._adresIl;}
			set 
            {
                this._adresIl = value;
                this._kolonAdi = "ADRESIL";
            }
		}
		public string AdresIlce
        {
			get	{return this._adresIlce;}
			set 
            {
                this._adresIlce = value;
                this._kolonAdi = "ADRESILCE";
            }
		}
		public string WebAdresi
        {
			get	{return this._webAdresi;}
			set 
            {
                this._webAdresi = value;
                this._kolonAdi = "WEBADRESI";
            }
		}
		public string Eposta
        {
			get	{return this._eposta;}
			set 
            {
                this._eposta = value;
                this._kolonAdi = "EPOSTA";
            }
		}
		public string Telefon
        {
			get	{return this._telefon;}
			set 
            {
                this._telefon = value;
                this._kolonAdi = "TELEFON";
            }
		}
		/// <summary>
		/// The pending column here is "FAXS", which does not follow the property's spelling.
		/// Likewise, OlurlardaBirimOtoOnayla maps to "OLURLARDABIRIMOTOMATIKONAY",
		/// DosyalariSayiAlindiktanSonraSil to "DOSYALARISAYIDANSONRASIL" and
		/// ElektronikImzadaParafOnayAktif to "ELEKTRONIKIMZAPARAFONAYAKTIF", so search by the
		/// string when tracing a column.
		/// </summary>
		public string Faks
        {
			get	{return this._faks;}
			set 
            {
                this._faks = value;
                this._kolonAdi = "FAXS";
            }
		}
		public string Slogan
        {
			get	{return this._slogan;}
			set 
            {
                this._slogan = value;
                this._kolonAdi = "SLOGAN";
            }
		}
		public long DosyalariSayiAlindiktanSonraSil
        {
			get	{return this._dosyalariSayiAlindiktanSonraSil;}
			set 
            {
                this._dosyalariSayiAlindiktanSonraSil = value;
                this._kolonAdi = "DOSYALARISAYIDANSONRASIL";
            }
		}
		public long ElektronikImzadaParafOnayAktif
        {
			get	{return this._elektronikImzadaParafOnayAktif;}
			set 
            {
                this._elektronikImzadaParafOnayAktif = value;
                this._kolonAdi = "ELEKTRONIKIMZAPARAFONAYAKTIF";
            }
		}
		public long IlkKayitKullaniciId
        {
			get	{return this._ilkKayitKullaniciId;}
			set 
            {
                this._ilkKayitKullaniciId = value;
                this._kolonAdi = "ILKKAYITKULLANICIID";
            }
		}
		public long SonKayitKullaniciId
        {
			get	{return this._sonKayitKullaniciId;}
			set 
            {
                this._sonKayitKullaniciId = value;
                this._kolonAdi = "SONKAYITKULLANICIID";
            }
		}
		/// <summary>
		/// Nullable, so SetDegisenler(null) after this setter records "ILKKAYITTARIHI" with a null
		/// value; the dictionary accepts null values.
		/// </summary>
		public DateTime? IlkKayitTarihi
        {
			get	{return this._ilkKayitTarihi;}
			set 
            {
                this._ilkKayitTarihi = value;
                this._kolonAdi = "ILKKAYITTARIHI";
            }
		}
		public DateTime? SonKayitTarihi
        {
			get	{return this._sonKayitTarihi;}
			set 
            {
                this._sonKayitTarihi = value;
                this._kolonAdi = "SONKAYITTARIHI";
            }
		}
		public long LinkId
        {
			get	{return this._linkId;}
			set 
            {
                this._linkId = value;
                this._kolonAdi = "LINKID";
            }
		}

		
		
		
		/// <summary>
		/// From here down to KullaniciBilgi, the properties set no column name and leave any
		/// pending _kolonAdi untouched. A SetDegisenler call after one of them files its value
		/// under whichever column setter ran last without being recorded, or adds nothing if no
		/// name is pending.
		/// </summary>
		public bool IptalEdildimi
		{
			get { return this._iptalEdildimi; }
			set { this._iptalEdildimi = value; }
		}

        public string SiraNo
        {
            get { return this._siraNo; }
            set { this._siraNo = value; }
        }

        public string SonucAciklama
        {
            get { return this._sonucAciklama; }
            set { this._sonucAciklama = value; }
        }

        /// <summary>
        /// Starts as an empty DataTable named "PARAMETRE", which is a different name from the
        /// EBYSPARAMETRE used in the SQL text.
        /// </summary>
        public DataTable DtParametreBilgisi
        {
            get { return dtParametreBilgisi; }
            set { dtParametreBilgisi = value; }
        }

        public byte[] Imzalogo
        {
            get { return this._imzalogo; }
            set { this._imzalogo = value; }
        }

        public long NumaraManuelVerilsin
        {
            get { return this._numaraManuelVerilsin; }
            set { this._numaraManuelVerilsin = value; }
        }

        public string KullaniciBilgi
        {
            get { return this._kullaniciBilgi; }
            set { this._kullaniciBilgi = value; }
        }

       
		/// <summary>
		/// Empties the change dictionary, so a following GetUpdate or GetInsert builds from no
		/// columns; the pending _kolonAdi is not reset.
		/// </summary>
		public void SetDegisenlerBosalt()
		{
			this._degisenObje.Clear();
		}
		/// <summary>
		/// Keeps the column's key but sets its recorded value to null, so the column stays in the
		/// change set; a name that is not already in the dictionary is ignored. The parameter hides
		/// the _kolonAdi field, so the pending column is not touched. The lookup uses the
		/// dictionary's default case-sensitive comparison, so "Logo" does not match a stored
		/// "LOGO", and a null name throws NullReferenceException.
		/// </summary>
		public void SetDegisenlerBosalt(string _kolonAdi)
		{
			_kolonAdi.ToUpper();
			if (this._degisenObje.ContainsKey(_kolonAdi))
			{
				this._degisenObje.Remove(_kolonAdi);
				this._degisenObje.Add(_kolonAdi, null);
			}
		}
		/// <summary>
		/// Records param under the column name left by the last column setter, then clears that
		/// name, so a second call without a new setter adds nothing. Any earlier entry for the
		/// column is removed first, so recording the same column twice keeps only the latest value.
		/// Example: Telefon = t then SetDegisenler(t) stores "TELEFON" → t; setting Telefon and
		/// then Faks before SetDegisenler(x) records only "FAXS" → x.
		/// </summary>
		public void SetDegisenler(object param)
		{
			_kolonAdi.ToUpper();
			if (this._degisenObje.ContainsKey(_kolonAdi)) this._degisenObje.Remove(_kolonAdi);
			if (_kolonAdi.Length > 0) this._degisenObje.Add(_kolonAdi, param);
			_kolonAdi = "";
		}

		/// <summary>
		/// The fragment that SqlVtIslem.GetUpdate produces from the change dictionary follows SET,
		/// and the row is picked by _id after conversion through ObjeDonustur.KentLong. This method
		/// does not clear the dictionary itself.
		/// </summary>
		public string GetUpdate()
		{
			
			string sql = "";
			sql = SqlVtIslem.GetUpdate(this._degisenObje);
			sql = "Update EBYSPARAMETRE SET " + sql + " Where ID = " + ObjeDonustur.KentLong(this._id).ToString() ;
			
			return sql;
		}

		/// <summary>
		/// Puts SqlVtIslem.GetInsert's output for the change dictionary straight after the table
		/// name and one space. No Id is added here, so an ID column appears only if it was set and
		/// recorded through SetDegisenler.
		/// </summary>
		public string GetInsert()
		{
			string sql = "";
			sql = SqlVtIslem.GetInsert(this._degisenObje);
			sql = "Insert INTO EBYSPARAMETRE " + sql;
			
			return sql;
		}

		/// <summary>
		/// Returns SqlVtIslem.GetLog's text for the change dictionary unchanged, without a table
		/// name.
		/// </summary>
		public string GetLog()
		{
			string sql = "";
			sql = SqlVtIslem.GetLog(this._degisenObje);
			return sql;
		}

		string _dosyaKayitKonumu = "";
		string _arsivDosyaKayitKonumu = "";
		string _eImzaDogrulamaAdresi = "";
		string _eposta = "";
		string _faks = "";
		string _slogan = "";
		string _kaysisKullaniciKodu = "";

		string _kaysisKullaniciSifre = "";
		/// <summary>
		/// Holds the pending column name: a column setter sets it, and SetDegisenler consumes it
		/// and resets it to empty. It is the only link between those two calls.
		/// </summary>
		string _kolonAdi = "";	
		string	_kullaniciBilgi = "";
		string _log = "";
		string _pttKepHesabi = "";
		string _pttKepParola = "";
		string	_pttKepSifer = "";
		string _pttKepYetkiliTc = "";

		private ServisIstek _servisKontrol = new ServisIstek();
		string _siraNo = "";
		string _sonucAciklama = "";
		string _tabloAdi = "EBYSPARAMETRE";
		string _telefon = "";
		string _turkKepKullaniciAdi = "";
		string _turkKepSifresi = "";
		string _turkKepYetkiliKodu = "";
		string _webAdresi = "";

		long _dosyalariSayiAlindiktanSonraSil; 
		long _elektronikImzadaParafOnayAktif;
		long _gidenKurumIciDisiAyniNumara;
		long _sadeceArsivAktif;
		long _id; 
		long _ilkKayitKullaniciId;
		DateTime? _ilkKayitTarihi; 
		long _imzaTur;
		byte[] _imzalogo; 
		bool _iptalEdildimi;
		private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
		bool _kayitEdildimi;
		bool _kayitVarmi;
		long _linkId; 
		byte[] _logo;
		long _numaraManuelVerilsin;
		long _olurlardaBirimOtoOnayla;
		long _sonKayitKullaniciId;
		DateTime? _sonKayitTarihi;
		long _sonKodu;
		long _yazismaKodu;
		string _adres = "";
		string _adresIl= "";
		string _adresIlce = "";

		DataTable dtParametreBilgisi = new DataTable("PARAMETRE");
	}
    #endregion

    /// <summary>
    /// Uses the same change-tracking pattern as EbysParametreBean, here for
    /// EBYSIMZAGECERSIZALGORITMA. Besides the ID, audit and LINKID columns it has an ADI column;
    /// set a column property, then call SetDegisenler to record it.
    /// </summary>
    [Serializable]
	public class EbysImzaGecersizAlgoritmaBean
	{
		public EbysImzaGecersizAlgoritmaBean()
		{
			_kayitVarmi = false;
			_kayitEdildimi = false;
			IptalEdildimi = false;
			_servisKontrol = new ServisIstek();
			
			SonKodu = 0;
			SetDegisenlerBosalt();
		}

		public bool KayitVarmi
		{
			get	{return this._kayitVarmi;}
			set {this._kayitVarmi=value;}
		}

		public bool KayitEdildimi
		{
			get	{return this._kayitEdildimi;}
			set {this._kayitEdildimi=value;}
		}
		public ServisIstek ServisKontrol
		{
		    get { return _servisKontrol;  }
		    set { _servisKontrol = value; }
		}

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
    	public long SonKodu
        {
			get	{return _sonKodu;}
			set 
            {
                _sonKodu = value;
            }
		}
		public string TabloAdi
		{
			get	{return this._tabloAdi;}
		}

        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }


		public long Id
        {
			get	{return this._id;}
			set 
            {
                this._id = value;
                this._kolonAdi = "ID";
            }
		}
		public string Adi
        {
			get	{return this._adi;}
			set 
            {
                this._adi = value;
                this._kolonAdi = "ADI";
            }
		}
		public long IlkKayitKullaniciId
        {
			get	{return this._ilkKayitKullaniciId;}
			set 
            {
                this._ilkKayitKullaniciId = value;
                this._kolonAdi = "ILKKAYITKULLANICIID";
            }
		}
		public long SonKayitKullaniciId
        {
			get	{return this._sonKayitKullaniciId;}
			set 
            {
                this._sonKayitKullaniciId = value;
                this._kolonAdi = "SONKAYITKULLANICIID";
            }
		}
		public DateTime? IlkKayitTarihi
        {
			get	{return this._ilkKayitTarihi;}
			set 
            {
                this._ilkKayitTarihi = value;
                this._kolonAdi = "ILKKAYITTARIHI";
            }
		}
		public DateTime? SonKayitTarihi
        {
			get	{return this._sonKayitTarihi;}
			set 
            {
                this._sonKayitTarihi = value;
                this._kolonAdi = "SONKAYITTARIHI";
            }
		}
		public long LinkId
        {
			get	{return this._linkId;}
			set 
            {
                this._linkId = value;
                this._kolonAdi = "LINKID";
            }
		}

		
		
		
		/// <summary>
		/// IptalEdildimi, SiraNo, SonucAciklama and DtEbysImzaGecersizAlgoritma set no column name
		/// and leave the pending one as it was.
		/// </summary>
		public bool IptalEdildimi
		{
			get { return this._iptalEdildimi; }
			set { this._iptalEdildimi = value; }
		}

	    public string SiraNo
	    {
	        get { return this._siraNo; }
	        set { this._siraNo = value; }
	    }

	    public string SonucAciklama
	    {
	        get { return this._sonucAciklama; }
	        set { this._sonucAciklama = value; }
	    }

	    public DataTable DtEbysImzaGecersizAlgoritma
        {
            get { return dtEbysImzaGecersizAlgoritma; }
            set { dtEbysImzaGecersizAlgoritma = value; }
        }

       
		public void SetDegisenlerBosalt()
		{
			this._degisenObje.Clear();
		}
		/// <summary>
		/// Turns the value of an already recorded column into null while keeping its key. Unknown
		/// names are ignored, and the lookup is case-sensitive.
		/// </summary>
		public void SetDegisenlerBosalt(string _kolonAdi)
		{
			_kolonAdi.ToUpper();
			if (this._degisenObje.ContainsKey(_kolonAdi))
			{
				this._degisenObje.Remove(_kolonAdi);
				this._degisenObje.Add(_kolonAdi, null);
			}
		}
		/// <summary>
		/// Files param under the column named by the most recent setter, replacing any earlier
		/// value for that column, then resets the pending name. If no name is pending, nothing is
		/// recorded.
		/// </summary>
		public void SetDegisenler(object param)
		{
			_kolonAdi.ToUpper();
			if (this._degisenObje.ContainsKey(_kolonAdi)) this._degisenObje.Remove(_kolonAdi);
			if (_kolonAdi.Length > 0) this._degisenObje.Add(_kolonAdi, param);
			_kolonAdi = "";
		}

		/// <summary>
		/// The table name here is literal text, separate from _tabloAdi, and the row is chosen by
		/// _id converted through ObjeDonustur.KentLong.
		/// </summary>
		public string GetUpdate()
		{
			
			string sql = "";
			sql = SqlVtIslem.GetUpdate(this._degisenObje);
			sql = "Update EBYSIMZAGECERSIZALGORITMA SET " + sql + " Where ID = " + ObjeDonustur.KentLong(this._id).ToString() ;
			
			return sql;
		}

		/// <summary>
		/// The INSERT text comes only from the columns recorded through SetDegisenler.
		/// </summary>
		public string GetInsert()
		{
			string sql = "";
			sql = SqlVtIslem.GetInsert(this._degisenObje);
			sql = "Insert INTO EBYSIMZAGECERSIZALGORITMA " + sql;
			
			return sql;
		}

		public string GetLog()
		{
			string sql = "";
			sql = SqlVtIslem.GetLog(this._degisenObje);
			return sql;
		}

        string _adi = "";
		private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
		string _kolonAdi = "";	
		string _log = "";

		private ServisIstek _servisKontrol = new ServisIstek();
		string _siraNo = "";
		string _sonucAciklama = "";
		string _tabloAdi = "EBYSIMZAGECERSIZALGORITMA";

		long _id; 
		long _ilkKayitKullaniciId;
		DateTime? _ilkKayitTarihi; 
		bool _iptalEdildimi;
		bool _kayitEdildimi;
		bool _kayitVarmi;
		long _linkId; 
		long _sonKayitKullaniciId;
		DateTime? _sonKayitTarihi;
		long _sonKodu;

		/// <summary>
		/// An empty DataTable named after the table, exposed through DtEbysImzaGecersizAlgoritma.
		/// </summary>
		DataTable dtEbysImzaGecersizAlgoritma = new DataTable("EBYSIMZAGECERSIZALGORITMA");
	}
	
	
	/// <summary>
	/// Bundles one EbysImzaGecersizAlgoritmaBean, a result flag with its text, a list of beans,
	/// search fields and two DataSets. The constructor replaces the bean, list and ServisKontrol
	/// made by the field initializers with fresh ones and resets aramaTuru, aramaKodu and aramaAdi.
	/// aramaKullaniciId keeps its initializer value of 0.
	/// </summary>
	public class EbysImzaGecersizAlgoritmaType
	{
	    public EbysImzaGecersizAlgoritmaType()
	    {
	        aramaTuru = 0;
    	    aramaKodu = 0;
    		aramaAdi = "";

    		EbysImzaGecersizAlgoritmaBilgisi = new EbysImzaGecersizAlgoritmaBean();

            Liste = new List<EbysImzaGecersizAlgoritmaBean>();
    		ServisKontrol = new ServisIstek();
	    }

		public EbysImzaGecersizAlgoritmaBean EbysImzaGecersizAlgoritmaBilgisi = new EbysImzaGecersizAlgoritmaBean();
	    public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public List<EbysImzaGecersizAlgoritmaBean> Liste = new List<EbysImzaGecersizAlgoritmaBean>();
        public ServisIstek ServisKontrol = new ServisIstek();
	    public string aramaAdi = "";

		public long aramaKodu = 0;

		public long aramaKullaniciId = 0;

		public int aramaTuru = 0;

		public DataSet grid = new DataSet();

		public DataSet gridListe = new DataSet();
	}
    /// <summary>
    /// Change-tracking bean for EBYSIMZALOG rows, adding EBYSEVRAKID, LOGACIKLAMA and LOGTARIHI
    /// columns. Recording follows the same order as in the other beans: column setter first, then
    /// SetDegisenler.
    /// </summary>
    [Serializable]
    public class EbysImzaLogBean
    {
        public EbysImzaLogBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();

            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi
        {
            get { return this._kayitVarmi; }
            set { this._kayitVarmi = value; }
        }

        public bool KayitEdildimi
        {
            get { return this._kayitEdildimi; }
            set { this._kayitEdildimi = value; }
        }
        public ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public long SonKodu
        {
            get { return _sonKodu; }
            set
            {
                _sonKodu = value;
            }
        }
        public string TabloAdi
        {
            get { return this._tabloAdi; }
        }

        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }


        public long Id
        {
            get { return this._id; }
            set
            {
                this._id = value;
                this._kolonAdi = "ID";
            }
        }
        public long EbysEvrakId
        {
            get { return this._ebysEvrakId; }
            set
            {
                this._ebysEvrakId = value;
                this._kolonAdi = "EBYSEVRAKID";
            }
        }
        public string LogAciklama
        {
            get { return this._logAciklama; }
            set
            {
                this._logAciklama = value;
                this._kolonAdi = "LOGACIKLAMA";
            }
        }
        /// <summary>
        /// Nullable, so a row can be recorded with no log date: SetDegisenler(null) after this
        /// setter files "LOGTARIHI" with a null value.
        /// </summary>
        public DateTime? LogTarihi
        {
            get { return this._logTarihi; }
            set
            {
                this._logTarihi = value;
                this._kolonAdi = "LOGTARIHI";
            }
        }
        public long IlkKayitKullaniciId
        {
            get { return this._ilkKayitKullaniciId; }
            set
            {
                this._ilkKayitKullaniciId = value;
                this._kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        public long SonKayitKullaniciId
        {
            get { return this._sonKayitKullaniciId; }
            set
            {
                this._sonKayitKullaniciId = value;
                this._kolonAdi = "SONKAYITKULLANICIID";
            }
        }
        public DateTime? IlkKayitTarihi
        {
            get { return this._ilkKayitTarihi; }
            set
            {
                this._ilkKayitTarihi = value;
                this._kolonAdi = "ILKKAYITTARIHI";
            }
        }
        public DateTime? SonKayitTarihi
        {
            get { return this._sonKayitTarihi; }
            set
            {
                this._sonKayitTarihi = value;
                this._kolonAdi = "SONKAYITTARIHI";
            }
        }
        public long LinkId
        {
            get { return this._linkId; }
            set
            {
                this._linkId = value;
                this._kolonAdi = "LINKID";
            }
        }




        /// <summary>
        /// These four properties do not name a column and leave the pending one unchanged.
        /// </summary>
        public bool IptalEdildimi
        {
            get { return this._iptalEdildimi; }
            set { this._iptalEdildimi = value; }
        }

        public string SiraNo
        {
            get { return this._siraNo; }
            set { this._siraNo = value; }
        }

        public string SonucAciklama
        {
            get { return this._sonucAciklama; }
            set { this._sonucAciklama = value; }
        }

        public DataTable DtEbysImzaLog
        {
            get { return dtEbysImzaLog; }
            set { dtEbysImzaLog = value; }
        }


        public void SetDegisenlerBosalt()
        {
            this._degisenObje.Clear();
        }
        /// <summary>
        /// Nulls the value of a column already in the change set and keeps its key; a missing name
        /// is ignored.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            if (this._degisenObje.ContainsKey(_kolonAdi))
            {
                this._degisenObje.Remove(_kolonAdi);
                this._degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Consumes the pending column name: replaces any earlier value under it, adds param when
        /// the name is non-empty, then empties the name so a repeated call records nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (this._degisenObje.ContainsKey(_kolonAdi)) this._degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) this._degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Puts SqlVtIslem.GetUpdate's fragment after SET and selects the row by the converted _id;
        /// the change dictionary is left as it is here.
        /// </summary>
        public string GetUpdate()
        {

            string sql = "";
            sql = SqlVtIslem.GetUpdate(this._degisenObje);
            sql = "Update EBYSIMZALOG SET " + sql + " Where ID = " + ObjeDonustur.KentLong(this._id).ToString();

            return sql;
        }

        /// <summary>
        /// Built from the recorded columns only; no Id is added unless Id was set and then
        /// recorded.
        /// </summary>
        public string GetInsert()
        {
            string sql = "";
            sql = SqlVtIslem.GetInsert(this._degisenObje);
            sql = "Insert INTO EBYSIMZALOG " + sql;

            return sql;
        }

        public string GetLog()
        {
            string sql = "";
            sql = SqlVtIslem.GetLog(this._degisenObje);
            return sql;
        }

        long _ebysEvrakId;
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        string _kolonAdi = "";
        string _log = "";

        private ServisIstek _servisKontrol = new ServisIstek();
        string _siraNo = "";
        string _sonucAciklama = "";
        string _tabloAdi = "EBYSIMZALOG";

        long _id;
        string _logAciklama = "";
        long _ilkKayitKullaniciId;
        DateTime? _ilkKayitTarihi;
        bool _iptalEdildimi;
        bool _kayitEdildimi;
        bool _kayitVarmi;
        long _linkId;
        DateTime? _logTarihi;
        long _sonKayitKullaniciId;
        DateTime? _sonKayitTarihi;
        long _sonKodu;

        DataTable dtEbysImzaLog = new DataTable("EBYSIMZALOG");
    }


    /// <summary>
    /// Same bundle as EbysImzaGecersizAlgoritmaType, for log records. The constructor swaps in a
    /// fresh EbysImzaLogBean, an empty list and a new ServisIstek, and resets the search fields
    /// except aramaKullaniciId, which stays at its initializer value of 0.
    /// </summary>
    public class EbysImzaLogType
    {
        public EbysImzaLogType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            EbysImzaLogBilgisi = new EbysImzaLogBean();

            Liste = new List<EbysImzaLogBean>();
            ServisKontrol = new ServisIstek();
        }

        public EbysImzaLogBean EbysImzaLogBilgisi = new EbysImzaLogBean();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public List<EbysImzaLogBean> Liste = new List<EbysImzaLogBean>();
        public ServisIstek ServisKontrol = new ServisIstek();
        public string aramaAdi = "";

        public long aramaKodu = 0;

        public long aramaKullaniciId = 0;

        public int aramaTuru = 0;

        /// <summary>
        /// grid and gridListe start as empty DataSets with no tables, and nothing shown here fills
        /// them.
        /// </summary>
        public DataSet grid = new DataSet();


        public DataSet gridListe = new DataSet();
    }
    
}
