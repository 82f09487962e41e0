/*
 * Holds one RHGUZERGAH row as a serializable object and turns edits to it into SQL text. Each
 * tracked property setter stores its value and also puts the name of its column in _kolonAdi. A
 * following SetDegisenler call files that column, with a value passed by the caller, into the
 * _degisenObje dictionary and then clears the name. GetInsert, GetUpdate and GetLog hand that
 * dictionary to SqlVtIslem and wrap the result with the table name and, for updates, the row ID.
 * Order matters: set one property, call SetDegisenler, then go on to the next, or the earlier
 * column name is overwritten before it is recorded.
 */
using System;
using System.Collections.Generic;

using BelmeRo.Lib.Vt;

using Kent.Common;

using System.Security.Cryptography;

using Numarataj.Lib.CLib;

namespace ZabitaRuhsat.Lib.CLib
{
	/// <summary>
	/// With the default serializer the whole object graph is written, including the change
	/// dictionary and the linked record objects, so each referenced field type must be serializable
	/// too.
	/// </summary>
	[Serializable()]
	public class RhGuzergahCL
    {

        /// <summary>
        /// The linked objects below have setters that leave _kolonAdi alone, so assigning them
        /// never becomes a recorded column and does not disturb a pending one.
        /// </summary>
        private NumBagimsizBolumCL bagimsizBolumBilgisi;
        private BireyKurum.Lib.CLib.BvkSicilCL sicilIlgiliMemurBilgisi;
        private BireyKurum.Lib.CLib.BvkSicilCL sicilDaireMemurBilgisi;
        private BireyKurum.Lib.CLib.BvkSicilCL sicilDuzenleyenMemurBilgisi;
        private BireyKurum.Lib.CLib.BvkSicilCL sicilOnaylayanMemurBilgisi;
		private TntRhVerilisNedenCL _veilisNedeniBilgisi;

		/// <summary>
		/// These status flags are only set and read by callers; nothing in this class changes them
		/// after construction.
		/// </summary>
		private bool _kayitVarmi = false;
		private bool _kayitEdildimi = false;
		private bool _iptalEdildimi = false;
		private string _log = "";
		private string _sonucAciklama = "";
		/// <summary>
		/// Column name of the last tracked property that was set; SetDegisenler empties it, and an
		/// empty value means no column is pending.
		/// </summary>
		private string _kolonAdi = "";
		/// <summary>
		/// Fixed table name used by GetInsert and GetUpdate; the TabloAdi property exposes it
		/// without a setter.
		/// </summary>
		private string _tabloAdi = "RHGUZERGAH";
		/// <summary>
		/// Maps column name to the value to write. It is filled only through SetDegisenler or
		/// SetDegisenlerBosalt(string), or replaced wholesale through DegisenObje.
		/// </summary>
		private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
		/// <summary>
		/// Unlike the other linked objects, which start null, this one starts as a new instance.
		/// </summary>
		private BireyKurum.Lib.CLib.BvkSicilCL sicilBilgisi = new BireyKurum.Lib.CLib.BvkSicilCL();

		private long _id = 0;
		private long _yili = 0;
		private long _kodu = 0;
		private long _tur = 0;
		/// <summary>
		/// Nullable dates stay null until set, so an unset date can be told apart from any real
		/// date.
		/// </summary>
		private DateTime? _verilisTarihi = null;
		private string _adi = "";
		private long _rhVerilisNedeniID = 0;
		private long _bvkSicilId = 0;
		private string _ikametgahAdresi = "";

		private long _numMahalleID = 0;
		private long _numCsbmID = 0;
		private long _numBinaID = 0;
		private long _numBagimsizBolumID = 0;
		private string _acikAdres = "";
		private decimal _alani = 0;
		private string _parsel = "";
		private string _ada = "";
		private string _pafta = "";
		private string _blok = "";

		private string _evTelefonu = "";
		private string _isTelefonu = "";
		private string _faxs = "";
		private string _ePosta = "";
		private string _gsmTelefon = "";
		private string _webAdresi = "";

		private string _gidecegiGuzergah = "";

		private string _plakasi = "";
		private string _markasi = "";
		private string _modeli = "";
		private string _aracTuru = "";
		private string _modelYili = "";
		private int _yolcuKapasitesi = 0;

		private DateTime? _gecerlilikTarihi = null;
		private long _bvkSicilIDIlgiliMemur = 0;
		private long _bvkSicilIDDaireMemur = 0;
		private long _bvkSicilIDDuzenleyenMemur = 0;
		private long _bvkSicilIDOnaylayanMemur = 0;
		private long _ruhsatIptal = 0;
        private string _iptalNedeni = "";
        private DateTime? _dilekceTarihi = null;
        private DateTime? _kararTarihi = null;
        private string _kararNo = "";

        private DateTime? _encumenTarihi = null;
        private string _encumenNo = "";

        private string _karar1 = "";
        private string _karar2 = "";
		private string _araciKullanan1 = "";
		private string _araciKullanan2 = "";
		private string _araciKullanan3 = "";
		private string _araciKullanan4 = "";
		private string _araciKullanan5 = "";
		private string _araciKullanan6 = "";
		private string _okul = "";

		private string _soforOdaUyeNo = "";
		private string _surucuBelgeAciklama = "";
		private string _rehberPersonel = "";
		private string _aciklama = "";
		private string _genelAciklama = "";

		private long _kilitleyenKullaniciID = 0;
		private string _kilitleyenKullaniciAdi = "";
		private long _kilit = 0;
		private DateTime? _kilitlemeTarihi = null;

		private long _ilkKayitKullaniciId = 0;
		private long _sonKayitKullaniciId = 0;
		private DateTime? _ilkKayitTarihi = null;
		private DateTime? _sonKayitTarihi = null;
		private long _linkId = 0;


		/// <summary>
		/// Resets the flags and clears the change dictionary, so a new object has nothing to write
		/// until SetDegisenler is called.
		/// </summary>
		public RhGuzergahCL()
		{

			_kayitVarmi = false;
			_kayitEdildimi = false;
			_iptalEdildimi = false;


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
			get { return _tabloAdi; }
		}

		/// <summary>
		/// Replacing the dictionary makes later SetDegisenler calls write into the new one;
		/// assigning null here would make them throw.
		/// </summary>
		public Dictionary<string, object> DegisenObje
		{
			get { return _degisenObje; }
			set { _degisenObje = value; }
		}

		/// <summary>
		/// Every tracked setter follows this pattern: store the value, then point _kolonAdi at its
		/// column. Setting Id and then calling SetDegisenler puts ID into the change set as well,
		/// apart from the WHERE clause that GetUpdate builds from _id.
		/// </summary>
		public long Id
		{
			get { return _id; }
			set { _id = value; _kolonAdi = "ID"; }
		}

		public long Yili
		{
			get { return _yili; }
			set { _yili = value; _kolonAdi = "YILI"; }
		}

		public long Kodu
		{
			get { return _kodu; }
			set { _kodu = value; _kolonAdi = "KODU"; }
		}

		/// <summary>
		/// Column names do not always match property names: Tur maps to KULLANIMTURU, NumMahalleId
		/// to MAHALEID and SurucuBelgeAciklama to SURUCUBELGEBILGI, so check the setter before
		/// writing a column name by hand.
		/// </summary>
		public long Tur
		{
			get { return _tur; }
			set { _tur = value; _kolonAdi = "KULLANIMTURU"; }
		}

		public DateTime? VerilisTarihi
		{
			get { return _verilisTarihi; }
			set { _verilisTarihi = value; _kolonAdi = "VERILISTARIH"; }
		}

		public string Adi
		{
			get { return _adi; }
			set { _adi = value; _kolonAdi = "ADI"; }
		}

		public long RhVerilisNedeniId
		{
			get { return _rhVerilisNedeniID; }
			set { _rhVerilisNedeniID = value; _kolonAdi = "RHVERILISNEDENID"; }
		}

		public long BvkSicilId
		{
			get { return _bvkSicilId; }
			set { _bvkSicilId = value; _kolonAdi = "BVKSICILID"; }
		}

		public string IkametgahAdresi
		{
			get { return _ikametgahAdresi; }
			set { _ikametgahAdresi = value; _kolonAdi = "IKAMETADRES"; }
		}

		public long NumMahalleId
		{
			get { return _numMahalleID; }
			set { _numMahalleID = value; _kolonAdi = "MAHALEID"; }
		}

		public long NumCsbmId
		{
			get { return _numCsbmID; }
			set { _numCsbmID = value; _kolonAdi = "CSBMID"; }
		}

		public long NumBinaId
		{
			get { return _numBinaID; }
			set { _numBinaID = value; _kolonAdi = "BINAID"; }
		}

		public long NumBagimsizBolumId
		{
			get { return _numBagimsizBolumID; }
			set { _numBagimsizBolumID = value; _kolonAdi = "BAGIMSIZBOLUMID"; }
		}

		public string AcikAdres
		{
			get { return _acikAdres; }
			set { _acikAdres = value; _kolonAdi = "ACIKADRES"; }
		}

		public decimal Alani
		{
			get { return _alani; }
			set { _alani = value; _kolonAdi = "ALANI"; }
		}

		public string Parsel
		{
			get { return _parsel; }
			set { _parsel = value; _kolonAdi = "PARSEL"; }
		}

		public string Ada
		{
			get { return _ada; }
			set { _ada = value; _kolonAdi = "ADA"; }
		}

		public string Pafta
		{
			get { return _pafta; }
			set { _pafta = value; _kolonAdi = "PAFTA"; }
		}

		public string Blok
		{
			get { return _blok; }
			set { _blok = value; _kolonAdi = "BLOK"; }
		}

		public string EvTelefonu
		{
			get { return _evTelefonu; }
			set { _evTelefonu = value; _kolonAdi = "EVTEL"; }
		}

		public string IsTelefonu
		{
			get { return _isTelefonu; }
			set { _isTelefonu = value; _kolonAdi = "ISTEL"; }
		}

		public string Faxs
		{
			get { return _faxs; }
			set { _faxs = value; _kolonAdi = "FAKS"; }
		}

		public string EPosta
		{
			get { return _ePosta; }
			set { _ePosta = value; _kolonAdi = "EPOSTA"; }
		}

		public string GsmTelefon
		{
			get { return _gsmTelefon; }
			set { _gsmTelefon = value; _kolonAdi = "GSM"; }
		}

		public string WebAdresi
		{
			get { return _webAdresi; }
			set { _webAdresi = value; _kolonAdi = "WEB"; }
		}

		public string GidecegiGuzergah
		{
			get { return _gidecegiGuzergah; }
			set { _gidecegiGuzergah = value; _kolonAdi = "GUZERGAH"; }
		}

		public string Plakasi
		{
			get { return _plakasi; }
			set { _plakasi = value; _kolonAdi = "PLAKASI"; }
		}

		public string Markasi
		{
			get { return _markasi; }
			set { _markasi = value; _kolonAdi = "MARKASI"; }
		}

		public string Modeli
		{
			get { return _modeli; }
			set { _modeli = value; _kolonAdi = "MODELI"; }
		}

		public string AracTuru
		{
			get { return _aracTuru; }
			set { _aracTuru = value; _kolonAdi = "ARACTURU"; }
		}

		public string ModelYili
		{
			get { return _modelYili; }
			set { _modelYili = value; _kolonAdi = "MODELYILI"; }
		}

		public int YolcuKapasitesi
		{
			get { return _yolcuKapasitesi; }
			set { _yolcuKapasitesi = value; _kolonAdi = "YOLCUKAPASITE"; }
		}

		public DateTime? GecerlilikTarihi
		{
			get { return _gecerlilikTarihi; }
			set { _gecerlilikTarihi = value; _kolonAdi = "GECERLILIKTARIHI"; }
		}

		public long BvkSicilIdIlgiliMemur
		{
			get { return _bvkSicilIDIlgiliMemur; }
			set { _bvkSicilIDIlgiliMemur = value; _kolonAdi = "BVKSICILIDILGILIMEMUR"; }
		}

		public long BvkSicilIdDaireMemur
		{
			get { return _bvkSicilIDDaireMemur; }
			set { _bvkSicilIDDaireMemur = value; _kolonAdi = "BVKSICILIDDAIREMEMUR"; }
		}

		public long BvkSicilIdDuzenleyenMemur
		{
			get { return _bvkSicilIDDuzenleyenMemur; }
			set { _bvkSicilIDDuzenleyenMemur = value; _kolonAdi = "BVKSICILIDDUZENLEYENMEMUR"; }
		}

		public long BvkSicilIdOnaylayanMemur
		{
			get { return _bvkSicilIDOnaylayanMemur; }
			set { _bvkSicilIDOnaylayanMemur = value; _kolonAdi = "BVKSICILIDONAYLAYANMEMUR"; }
		}

		public long RuhsatIptal
		{
			get { return _ruhsatIptal; }
			set { _ruhsatIptal = value; _kolonAdi = "RUHSATIPTAL"; }
		}

		public string IptalNedeni
		{
			get { return _iptalNedeni; }
			set { _iptalNedeni = value; _kolonAdi = "IPTALNEDENI"; }
		}

        public DateTime? DilekceTarihi
        {
            get { return _dilekceTarihi; }
            set { _dilekceTarihi = value; _kolonAdi = "DILEKCETARIHI"; }
        }

        public DateTime? KararTarihi
        {
            get { return _kararTarihi; }
            set { _kararTarihi = value; _kolonAdi = "KARARTARIHI"; }
        }

        public string KararNo
        {
            get { return _kararNo; }
            set { _kararNo = value; _kolonAdi = "KARARNO"; }
        }

        public DateTime? EncumenTarihi
        {
            get { return _encumenTarihi; }
            set { _encumenTarihi = value; _kolonAdi = "ENCUMENTARIHI"; }
        }

        public string EncumenNo
        {
            get { return _encumenNo; }
            set { _encumenNo = value; _kolonAdi = "ENCUMENNO"; }
        }

        public string Karar1
		{
			get { return _karar1; }
			set { _karar1 = value; _kolonAdi = "KARAR1"; }
		}

		public string Karar2
		{
			get { return _karar2; }
			set { _karar2 = value; _kolonAdi = "KARAR2"; }
		}

		/// <summary>
		/// AraciKullanan1 to AraciKullanan6 map to ARACKULANAN1 to ARACKULANAN6, spelled exactly as
		/// in the setters.
		/// </summary>
		public string AraciKullanan1
		{
			get { return _araciKullanan1; }
			set { _araciKullanan1 = value; _kolonAdi = "ARACKULANAN1"; }
		}

		public string AraciKullanan2
		{
			get { return _araciKullanan2; }
			set { _araciKullanan2 = value; _kolonAdi = "ARACKULANAN2"; }
		}

		public string AraciKullanan3
		{
			get { return _araciKullanan3; }
			set { _araciKullanan3 = value; _kolonAdi = "ARACKULANAN3"; }
		}

		public string AraciKullanan4
		{
			get { return _araciKullanan4; }
			set { _araciKullanan4 = value; _kolonAdi = "ARACKULANAN4"; }
		}

		public string AraciKullanan5
		{
			get { return _araciKullanan5; }
			set { _araciKullanan5 = value; _kolonAdi = "ARACKULANAN5"; }
		}

		public string AraciKullanan6
		{
			get { return _araciKullanan6; }
			set { _araciKullanan6 = value; _kolonAdi = "ARACKULANAN6"; }
		}

		public string Okul
		{
			get { return _okul; }
			set { _okul = value; _kolonAdi = "OKUL"; }
		}

		public string SoforOdaUyeNo
		{
			get { return _soforOdaUyeNo; }
			set { _soforOdaUyeNo = value; _kolonAdi = "SOFORODAUYENO"; }
		}

		public string SurucuBelgeAciklama
		{
			get { return _surucuBelgeAciklama; }
			set { _surucuBelgeAciklama = value; _kolonAdi = "SURUCUBELGEBILGI"; }
		}

		public string RehberPersonel
		{
			get { return _rehberPersonel; }
			set { _rehberPersonel = value; _kolonAdi = "REHBERPERSONEL"; }
		}

		public string Aciklama
		{
			get { return _aciklama; }
			set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
		}

		public string GenelAciklama
		{
			get { return _genelAciklama; }
			set { _genelAciklama = value; _kolonAdi = "GENELACIKLAMA"; }
		}

		public long KilitleyenKullaniciId
		{
			get { return _kilitleyenKullaniciID; }
			set { _kilitleyenKullaniciID = value; _kolonAdi = "KILITKULLANICIID"; }
		}

		public long Kilit
		{
			get { return _kilit; }
			set { _kilit = value; _kolonAdi = "KILIT"; }
		}

		public DateTime? KilitlemeTarihi
		{
			get { return _kilitlemeTarihi; }
			set { _kilitlemeTarihi = value; _kolonAdi = "KILITTARIH"; }
		}

		/// <summary>
		/// Setting this or the following linked objects leaves any pending column in _kolonAdi
		/// untouched.
		/// </summary>
		public BireyKurum.Lib.CLib.BvkSicilCL SicilBilgisi
		{
			get { return sicilBilgisi; }
			set { sicilBilgisi = value; }
		}

		public NumBagimsizBolumCL BagimsizBolumBilgisi
		{
			get { return bagimsizBolumBilgisi; }
			set { bagimsizBolumBilgisi = value; }
		}

        public BireyKurum.Lib.CLib.BvkSicilCL SicilIlgiliMemurBilgisi
        {
            get { return sicilIlgiliMemurBilgisi; }
            set { sicilIlgiliMemurBilgisi = value; }
        }

        public BireyKurum.Lib.CLib.BvkSicilCL SicilDaireMemurBilgisi
        {
            get { return sicilDaireMemurBilgisi; }
            set { sicilDaireMemurBilgisi = value; }
        }

        public BireyKurum.Lib.CLib.BvkSicilCL SicilDuzenleyenMemurBilgisi
        {
            get { return sicilDuzenleyenMemurBilgisi; }
            set { sicilDuzenleyenMemurBilgisi = value; }
        }

        public BireyKurum.Lib.CLib.BvkSicilCL SicilOnaylayanMemurBilgisi
        {
            get { return sicilOnaylayanMemurBilgisi; }
            set { sicilOnaylayanMemurBilgisi = value; }
        }

        /// <summary>
        /// Unlike KilitleyenKullaniciId, this name has no column mapping and is never recorded as a
        /// change.
        /// </summary>
        public string KilitleyenKullaniciAdi
		{
			get { return _kilitleyenKullaniciAdi; }
			set { _kilitleyenKullaniciAdi = value; }
		}

		public TntRhVerilisNedenCL VeilisNedeniBilgisi
		{
			get { return _veilisNedeniBilgisi; }
			set { _veilisNedeniBilgisi = value; }
		}

		public long IlkKayitKullaniciId
		{
			get { return _ilkKayitKullaniciId; }
			set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
		}

		public long SonKayitKullaniciId
		{
			get { return _sonKayitKullaniciId; }
			set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
		}

		public DateTime? IlkKayitTarihi
		{
			get { return _ilkKayitTarihi; }
			set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
		}

		public DateTime? SonKayitTarihi
		{
			get { return _sonKayitTarihi; }
			set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
		}

		public long LinkId
		{
			get { return _linkId; }
			set { _linkId = value; _kolonAdi = "LINKID"; }
		}

		/// <summary>
		/// Drops every recorded change, so a later GetInsert or GetUpdate covers only changes
		/// recorded after this call.
		/// </summary>
		public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}

		/// <summary>
		/// Keeps an already recorded column but sets its value to null; a column not yet recorded
		/// stays absent. The parameter hides the field, so the pending column in _kolonAdi is
		/// unaffected. Lookup uses the key exactly as passed, because the dictionary uses the
		/// default ordinal, case-sensitive comparer.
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
		/// Records the pending column from the last tracked setter; the stored value is param from
		/// the caller, not the property. Example: Plakasi = "34 AB 12" sets _kolonAdi to PLAKASI,
		/// then SetDegisenler("34 AB 12") stores PLAKASI -&gt; "34 AB 12" and empties _kolonAdi. A
		/// second call without a new setter finds an empty name and adds nothing.
		/// </summary>
		public void SetDegisenler(object param)
		{
			_kolonAdi.ToUpper();
			// Removing the key first lets a repeated column replace its earlier value, where Add
			// would throw on a duplicate key.
			if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);

			if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);

			// Clearing the name stops a stray extra call from recording the same column again.
			_kolonAdi = "";
		}

		/// <summary>
		/// Builds the UPDATE text. SqlVtIslem.GetUpdate turns the recorded changes into the SET
		/// part, and the row is chosen by _id converted through ObjeDonustur.KentLong; with Id 15
		/// the text ends in "Where ID = 15".
		/// </summary>
		public string GetUpdate()
		{
			string sql = "";
			sql = SqlVtIslem.GetUpdate(_degisenObje);

			sql = "Update " + _tabloAdi + " SET " + sql + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();

			return sql;
		}

		/// <summary>
		/// Builds the INSERT text by putting the table name in front of whatever
		/// SqlVtIslem.GetInsert produces from the recorded changes; only recorded columns take
		/// part.
		/// </summary>
		public string GetInsert()
		{
			string sql = "";
			sql = SqlVtIslem.GetInsert(_degisenObje);
			sql = "Insert INTO " + _tabloAdi + " " + sql;
			return sql;
		}

		/// <summary>
		/// Returns the SqlVtIslem.GetLog output for the recorded changes, unchanged.
		/// </summary>
		public string GetLog()
		{
			string sql = SqlVtIslem.GetLog(_degisenObje);
			return sql;
		}
	}
}
