/*
 * Holds one row of the EBYSEVRAKARAMAKRITERI table as typed properties and records which columns a
 * caller has changed, so SQL text can be built for only those columns. Each data property setter
 * stores its value and leaves its column name pending in _kolonAdi. A following SetDegisenler call
 * moves that name, with a value, into the _degisenObje dictionary and then forgets the name.
 * GetInsert, GetUpdate and GetLog hand that dictionary to SqlVtIslem, and the first two wrap the
 * result in an INSERT or UPDATE statement. The constructor and SetDegisenlerBosalt empty the
 * dictionary between uses.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using System.Xml.Serialization;
using System.ServiceModel;
using Kent.Common;

namespace Ebys.Lib.CLib
{
	/// <summary>
	/// EbysEvrakAramaKriterleriClassBean için Açıklamalar
	/// </summary> 
	[Serializable]
	public class EbysEvrakAramaKriterleriBean
	{
		#region Değişkenler Ve Özellikleri

		/// <summary>
		/// KayitVarmi, KayitEdildimi, ServisKontrol, Log and SonKodu only hold status for callers.
		/// Their setters leave _kolonAdi untouched, so these values never enter the change set.
		/// </summary>
		private bool _kayitVarmi = false;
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

		private bool _kayitEdildimi = false;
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

		private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
		public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol
		{
			get
			{
				return _servisKontrol;
			}
			set
			{
				_servisKontrol = value;
			}
		}

		private string _log = "";
		public string Log
		{
			get
			{
				return _log;
			}
			set
			{
				_log = value;
			}
		}


		private long _sonKodu = 0;
		public long SonKodu
		{
			get
			{
				return _sonKodu;
			}
			set
			{
				_sonKodu = value;
			}
		}

		/// <summary>
		/// Read-only, but GetUpdate and GetInsert spell the table name out literally, so this field
		/// does not feed the statements they build.
		/// </summary>
		private string _tabloAdi = "EBYSEVRAKARAMAKRITERI";
		public string TabloAdi
		{
			get
			{
				return _tabloAdi;
			}
		}


        /// <summary>
        /// _kolonAdi holds the column of the last data property set and stays pending until
        /// SetDegisenler consumes it. If Konu and then Sayi are set before one SetDegisenler call,
        /// only SAYI is recorded.
        /// </summary>
        private string _kolonAdi = "";
        private string _siraNo = "";

		/// <summary>
		/// Change set mapping an upper-case column name to a value. SetDegisenler fills it, and
		/// GetUpdate, GetInsert and GetLog read it. Assigning a new dictionary through the setter
		/// changes what all three of those methods see.
		/// </summary>
		private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
		public Dictionary<string, object> DegisenObje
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

		/// <summary>
		/// Setting Id also makes ID the pending column, so a SetDegisenler call right after it puts
		/// ID into the change set. GetUpdate uses _id for its WHERE clause either way.
		/// </summary>
		long _id = 0;
		public long Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
				_kolonAdi = "ID";
			}
		}
		long _ebysBirimID = 0;
		public long EbysBirimId
		{
			get
			{
				return _ebysBirimID;
			}
			set
			{
				_ebysBirimID = value;
				_kolonAdi = "EBYSBIRIMID";
			}
		}
		long _ebysBelgeTurID = 0;
		public long EbysBelgeTurId
		{
			get
			{
				return _ebysBelgeTurID;
			}
			set
			{
				_ebysBelgeTurID = value;
				_kolonAdi = "EBYSBELGETURID";
			}
		}
		long _kullaniciID = 0;
		public long KullaniciId
		{
			get
			{
				return _kullaniciID;
			}
			set
			{
				_kullaniciID = value;
				_kolonAdi = "KULLANICIID";
			}
		}
		string _adi = "";
		public string Adi
		{
			get
			{
				return _adi;
			}
			set
			{
				_adi = value;
				_kolonAdi = "ADI";
			}
		}
		long _raporNo = 0;
		public long RaporNo
		{
			get
			{
				return _raporNo;
			}
			set
			{
				_raporNo = value;
				_kolonAdi = "RAPORNO";
			}
		}
		string _aramaKriterleri = "";
		public string AramaKriterleri
		{
			get
			{
				return _aramaKriterleri;
			}
			set
			{
				_aramaKriterleri = value;
				_kolonAdi = "ARAMAKRITERLERI";
			}
		}

		/// <summary>
		/// Nullable dates start as null, and each of the paired 1 and 2 properties marks its own
		/// column. A null passed to SetDegisenler is stored like any other value.
		/// </summary>
		DateTime? _islemTarihi1 = null;
		public DateTime? IslemTarihi1
		{
			get
			{
				return _islemTarihi1;
			}
			set
			{
				_islemTarihi1 = value;
				_kolonAdi = "ISLEMTARIHI1";
			}
		}

		DateTime? _islemTarihi2 = null;
		public DateTime? IslemTarihi2
		{
			get
			{
				return _islemTarihi2;
			}
			set
			{
				_islemTarihi2 = value;
				_kolonAdi = "ISLEMTARIHI2";
			}
		}

		long _ebysSdpID = 0;
		public long EbysSdpId
		{
			get
			{
				return _ebysSdpID;
			}
			set
			{
				_ebysSdpID = value;
				_kolonAdi = "EBYSSDPID";
			}
		}
		long _kurumTipi = 0;
		public long KurumTipi
		{
			get
			{
				return _kurumTipi;
			}
			set
			{
				_kurumTipi = value;
				_kolonAdi = "KURUMTIPI";
			}
		}
		long _ebysKurumID = 0;
		public long EbysKurumId
		{
			get
			{
				return _ebysKurumID;
			}
			set
			{
				_ebysKurumID = value;
				_kolonAdi = "EBYSKURUMID";
			}
		}
		string _kurumDiger = "";
		public string KurumDiger
		{
			get
			{
				return _kurumDiger;
			}
			set
			{
				_kurumDiger = value;
				_kolonAdi = "KURUMDIGER";
			}
		}
		string _evrakNo = "";
		public string EvrakNo
		{
			get
			{
				return _evrakNo;
			}
			set
			{
				_evrakNo = value;
				_kolonAdi = "EVRAKNO";
			}
		}

		DateTime? _evrakTarihi = null;
		public DateTime? EvrakTarihi
		{
			get
			{
				return _evrakTarihi;
			}
			set
			{
				_evrakTarihi = value;
				_kolonAdi = "EVRAKTARIHI";
			}
		}
		string _konu = "";
		public string Konu
		{
			get
			{
				return _konu;
			}
			set
			{
				_konu = value;
				_kolonAdi = "KONU";
			}
		}
		long _gidisSekli = 0;
		public long GidisSekli
		{
			get
			{
				return _gidisSekli;
			}
			set
			{
				_gidisSekli = value;
				_kolonAdi = "GIDISSEKLI";
			}
		}
		long _aciliyet = 0;
		public long Aciliyet
		{
			get
			{
				return _aciliyet;
			}
			set
			{
				_aciliyet = value;
				_kolonAdi = "ACILIYET";
			}
		}
		long _gizlilik = 0;
		public long Gizlilik
		{
			get
			{
				return _gizlilik;
			}
			set
			{
				_gizlilik = value;
				_kolonAdi = "GIZLILIK";
			}
		}

		DateTime? _sayiTarihi1 = null;
		public DateTime? SayiTarihi1
		{
			get
			{
				return _sayiTarihi1;
			}
			set
			{
				_sayiTarihi1 = value;
				_kolonAdi = "SAYITARIHI1";
			}
		}

		DateTime? _sayiTarihi2 = null;
		public DateTime? SayiTarihi2
		{
			get
			{
				return _sayiTarihi2;
			}
			set
			{
				_sayiTarihi2 = value;
				_kolonAdi = "SAYITARIHI2";
			}
		}
		string _sayi = "";
		public string Sayi
		{
			get
			{
				return _sayi;
			}
			set
			{
				_sayi = value;
				_kolonAdi = "SAYI";
			}
		}
		string _icerik = "";
		public string Icerik
		{
			get
			{
				return _icerik;
			}
			set
			{
				_icerik = value;
				_kolonAdi = "ICERIK";
			}
		}
		string _aramaOzeti = "";
		public string AramaOzeti
		{
			get
			{
				return _aramaOzeti;
			}
			set
			{
				_aramaOzeti = value;
				_kolonAdi = "ARAMAOZETI";
			}
		}
		long _bilgiEdinmeKanunu = 0;
		public long BilgiEdinmeKanunu
		{
			get
			{
				return _bilgiEdinmeKanunu;
			}
			set
			{
				_bilgiEdinmeKanunu = value;
				_kolonAdi = "BILGIEDINMEKANUNU";
			}
		}
		long _telifHaklariKanunu = 0;
		public long TelifHaklariKanunu
		{
			get
			{
				return _telifHaklariKanunu;
			}
			set
			{
				_telifHaklariKanunu = value;
				_kolonAdi = "TELIFHAKLARIKANUNU";
			}
		}
		/// <summary>
		/// The column key differs from the property name: BirimlerId marks BIRIMIDLER, and
		/// HavaleEdenBirimlerId below marks HAVALEEDENBIRIMIDLER. Callers clearing a column by name
		/// must pass these keys.
		/// </summary>
		string _birimlerID = "";
		public string BirimlerId
		{
			get
			{
				return _birimlerID;
			}
			set
			{
				_birimlerID = value;
				_kolonAdi = "BIRIMIDLER";
			}
		}
		string _havaleEdenBirimlerID = "";
		public string HavaleEdenBirimlerId
		{
			get
			{
				return _havaleEdenBirimlerID;
			}
			set
			{
				_havaleEdenBirimlerID = value;
				_kolonAdi = "HAVALEEDENBIRIMIDLER";
			}
		}
		long _geregiBilgi = 0;
		public long GeregiBilgi
		{
			get
			{
				return _geregiBilgi;
			}
			set
			{
				_geregiBilgi = value;
				_kolonAdi = "GEREGIBILGI";
			}
		}

		DateTime? _havaleTarihi1 = null;
		public DateTime? HavaleTarihi1
		{
			get
			{
				return _havaleTarihi1;
			}
			set
			{
				_havaleTarihi1 = value;
				_kolonAdi = "HAVALETARIHI1";
			}
		}

		DateTime? _havaleTarihi2 = null;
		public DateTime? HavaleTarihi2
		{
			get
			{
				return _havaleTarihi2;
			}
			set
			{
				_havaleTarihi2 = value;
				_kolonAdi = "HAVALETARIHI2";
			}
		}

		DateTime? _imzaTarihi1 = null;
		public DateTime? ImzaTarihi1
		{
			get
			{
				return _imzaTarihi1;
			}
			set
			{
				_imzaTarihi1 = value;
				_kolonAdi = "IMZATARIHI1";
			}
		}

		DateTime? _imzaTarihi2 = null;
		public DateTime? ImzaTarihi2
		{
			get
			{
				return _imzaTarihi2;
			}
			set
			{
				_imzaTarihi2 = value;
				_kolonAdi = "IMZATARIHI2";
			}
		}
		long _ilkKayitKullaniciId = 0;
		public long IlkKayitKullaniciId
		{
			get
			{
				return _ilkKayitKullaniciId;
			}
			set
			{
				_ilkKayitKullaniciId = value;
				_kolonAdi = "ILKKAYITKULLANICIID";
			}
		}
		long _sonKayitKullaniciId = 0;
		public long SonKayitKullaniciId
		{
			get
			{
				return _sonKayitKullaniciId;
			}
			set
			{
				_sonKayitKullaniciId = value;
				_kolonAdi = "SONKAYITKULLANICIID";
			}
		}

		DateTime? _ilkKayitTarihi = null;
		public DateTime? IlkKayitTarihi
		{
			get
			{
				return _ilkKayitTarihi;
			}
			set
			{
				_ilkKayitTarihi = value;
				_kolonAdi = "ILKKAYITTARIHI";
			}
		}

		DateTime? _sonKayitTarihi = null;
		public DateTime? SonKayitTarihi
		{
			get
			{
				return _sonKayitTarihi;
			}
			set
			{
				_sonKayitTarihi = value;
				_kolonAdi = "SONKAYITTARIHI";
			}
		}

		long _linkId = 0;
		public long LinkId
		{
			get
			{
				return _linkId;
			}
			set
			{
				_linkId = value;
				_kolonAdi = "LINKID";
			}
		}


		DateTime? _kontrolTarihi1 = null;
		public DateTime? KontrolTarihi1
		{
			get
			{
				return _kontrolTarihi1;
			}
			set
			{
				_kontrolTarihi1 = value;
				_kolonAdi = "KONTROLTARIHI1";
			}
		}

		DateTime? _kontrolTarihi2 = null;
		public DateTime? KontrolTarihi2
		{
			get
			{
				return _kontrolTarihi2;
			}
			set
			{
				_kontrolTarihi2 = value;
				_kolonAdi = "KONTROLTARIHI2";
			}
		}

		/// <summary>
		/// The IptalEdildimi, SiraNo and SonucAciklama setters do not set _kolonAdi. A
		/// SetDegisenler call after them records whichever column was still pending, or nothing if
		/// none was.
		/// </summary>
		private bool _iptalEdildimi = false;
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

		public string SiraNo
		{
			get
			{
				return _siraNo;
			}
			set
			{
				_siraNo = value;
			}
		}

		string _sonucAciklama = "";
		public string SonucAciklama
		{
			get
			{
				return _sonucAciklama;
			}
			set
			{
				_sonucAciklama = value;
			}
		}

		/// <summary>
		/// An empty DataTable named after the table; nothing in this class fills it or reads it.
		/// </summary>
		private DataTable dtEbysEvrakAramaKriterleri = new DataTable("EBYSEVRAKARAMAKRITERI");
		public DataTable DtEbysEvrakAramaKriterleri
		{
			get
			{
				return dtEbysEvrakAramaKriterleri;
			}
			set
			{
				dtEbysEvrakAramaKriterleri = value;
			}
		}

		#endregion

		#region New Metotları

		/// <summary>
		/// Resets the status fields, gives the bean a fresh service request object and empties the
		/// change set, so a new bean has nothing to write.
		/// </summary>
		public EbysEvrakAramaKriterleriBean()
		{
			_kayitVarmi = false;
			_kayitEdildimi = false;
			IptalEdildimi = false;
			_servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
			SonKodu = 0;
			SetDegisenlerBosalt();
		}

		#endregion

		#region Methodlar
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps an existing column in the change set but sets its value to null; a column not
        /// already present stays absent. The parameter shadows the field, so the pending column is
        /// unaffected. The name is upper-cased with the current culture before lookup, and a null
        /// name throws on ToUpper.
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
        /// Must follow a property setter. For example, Konu = "x" leaves KONU pending, and
        /// SetDegisenler("x") then stores KONU mapped to "x", replacing any earlier KONU entry. The
        /// stored value is param, not the property field, so the two can differ. With nothing
        /// pending the key is empty and nothing is added. The last line clears the pending name, so
        /// a repeated call adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

		public string GetUpdate()
		{
			string str = "";
			str = SqlVtIslem.GetUpdate(_degisenObje);
			// SqlVtIslem.GetUpdate builds the SET list from the change set. The row is chosen by
			// _id through ObjeDonustur.KentLong, whether or not ID is in the change set.
			str = "Update EBYSEVRAKARAMAKRITERI SET " + str + " Where ID = " + ObjeDonustur.KentLong(_id);
			return str;
		}

		public string GetInsert()
		{
			string str = "";
			str = SqlVtIslem.GetInsert(_degisenObje);
			// Everything after the table name comes from SqlVtIslem.GetInsert, so only columns in
			// the change set reach the statement.
			str = "Insert INTO " + "EBYSEVRAKARAMAKRITERI" + " " + str;
			return str;
		}

		public string GetLog()
		{
			// Builds the log text from the change set alone; the Log property is not read.
			string str = SqlVtIslem.GetLog(_degisenObje);
			return str;
		}
		#endregion
	}
}
