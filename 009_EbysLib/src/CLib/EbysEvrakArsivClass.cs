/*
 * Defines two types for the EBYSEVRAKARSIV table. EbysEvrakArsivBean tracks changes the same way
 * as the bean above: each data setter leaves its column pending, and SetDegisenler copies that
 * name and a value into _degisenObje. GetInsert, GetUpdate and GetLog then build text from that
 * dictionary through SqlVtIslem. EbysEvrakArsivType is a plain container that bundles search
 * criteria, result DataSets, one bean, a list of beans and an outcome flag with its message.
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
	///  EbysEvrakArsivClassBean için Açıklamalar
	/// </summary> 
	[Serializable]
	public class EbysEvrakArsivBean
	{
		#region Değişkenler Ve Özellikleri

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
		/// GetUpdate and GetInsert repeat this name literally instead of reading this field.
		/// </summary>
		private string _tabloAdi = "EBYSEVRAKARSIV";
		public string TabloAdi
		{
			get
			{
				return _tabloAdi;
			}
		}


        /// <summary>
        /// Pending column name, set by data setters and cleared by SetDegisenler. A second setter
        /// before SetDegisenler overwrites it.
        /// </summary>
        private string _kolonAdi = "";
        private string _siraNo = "";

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
		/// Setting Id also makes ID pending. GetUpdate always targets the row whose ID equals _id.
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
		long _ebysEvrakID = 0;
		public long EbysEvrakId
		{
			get
			{
				return _ebysEvrakID;
			}
			set
			{
				_ebysEvrakID = value;
				_kolonAdi = "EBYSEVRAKID";
			}
		}
		long _ebysPersonelID = 0;
		public long EbysPersonelId
		{
			get
			{
				return _ebysPersonelID;
			}
			set
			{
				_ebysPersonelID = value;
				_kolonAdi = "EBYSPERSONELID";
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
		long _ebysArsivKonumID = 0;
		public long EbysArsivKonumId
		{
			get
			{
				return _ebysArsivKonumID;
			}
			set
			{
				_ebysArsivKonumID = value;
				_kolonAdi = "EBYSARSIVKONUMID";
			}
		}
        /// <summary>
        /// Marks EBYSEVRAKHAVALEBIRIMID, a key that does not follow the property name. Clearing
        /// this column by name needs that exact key.
        /// </summary>
        long _ebysEvrakBirimHavaleID = 0;
        public long EbysEvrakBirimHavaleID
        {
            get
            {
                return _ebysEvrakBirimHavaleID;
            }
            set
            {
                _ebysEvrakBirimHavaleID = value;
                _kolonAdi = "EBYSEVRAKHAVALEBIRIMID";
            }
        }
        long _ebysEvrakZimmetPersonelID = 0;
        public long EbysEvrakZimmetPersonelID
        {
            get
            {
                return _ebysEvrakZimmetPersonelID;
            }
            set
            {
                _ebysEvrakZimmetPersonelID = value;
                _kolonAdi = "EBYSEVRAKZIMMETPERSONELID";
            }
        }

		string _islemSaati = "";
		public string IslemSaati
		{
			get
			{
				return _islemSaati;
			}
			set
			{
				_islemSaati = value;
				_kolonAdi = "ISLEMSAATI";
			}
		}

        /// <summary>
        /// The Tasima and TasimaEskiKonumId setters mark no column, so these values never reach the
        /// change set. TasimaAciklamasi below does, under the key TASIMAACIKLAMA.
        /// </summary>
        private long _tasima = 0;
        public long Tasima
        {
            get
            {
                return _tasima;
            }
            set
            {
                _tasima = value;
            }
        }

        long tasimaEskiKonumID = 0;
        public long TasimaEskiKonumId
        {
            get
            {
                return tasimaEskiKonumID;
            }
            set
            {
                tasimaEskiKonumID = value;
            }

        }

        string _tasimaAciklamasi = "";
		public string TasimaAciklamasi
		{
			get
			{
				return _tasimaAciklamasi;
			}
			set
			{
				_tasimaAciklamasi = value;
				_kolonAdi = "TASIMAACIKLAMA";
			}
		}

		long _topluArsiveKaldirma = 0;
		public long TopluArsiveKaldirma
		{
			get
			{
				return _topluArsiveKaldirma;
			}
			set
			{
				_topluArsiveKaldirma = value;
				_kolonAdi = "TOPLUARSIVEKALDIRMA";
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


		/// <summary>
		/// The IptalEdildimi, SiraNo and SonucAciklama setters leave _kolonAdi alone. A
		/// SetDegisenler call after them stores a value under any column still pending.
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

		private DataTable dtEbysEvrakArsiv = new DataTable("EBYSEVRAKARSIV");
		public DataTable DtEbysEvrakArsiv
		{
			get
			{
				return dtEbysEvrakArsiv;
			}
			set
			{
				dtEbysEvrakArsiv = value;
			}
		}

		#endregion

		#region New Metotları

		/// <summary>
		/// Starts with false flags, a new service request object and an empty change set.
		/// </summary>
		public EbysEvrakArsivBean()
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
        /// Nulls the value of a column already in the change set and ignores a column that is
        /// absent. The name is upper-cased with the current culture, and a null name throws.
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
        /// For example, EbysArsivKonumId = 5 followed by SetDegisenler(5) stores EBYSARSIVKONUMID
        /// mapped to 5 and clears the pending name. Without a preceding setter, nothing is added.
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
			// The WHERE clause comes from _id, not from the change set.
			str = "Update EBYSEVRAKARSIV SET " + str + " Where ID = " + ObjeDonustur.KentLong(_id);
			return str;
		}

		public string GetInsert()
		{
			string str = "";
			str = SqlVtIslem.GetInsert(_degisenObje);
			// Only the columns collected in the change set appear in the statement.
			str = "Insert INTO " + "EBYSEVRAKARSIV" + " " + str;
			return str;
		}

		public string GetLog()
		{
			string str = SqlVtIslem.GetLog(_degisenObje);
			return str;
		}
		#endregion
	}

	/// <summary>
	/// Public fields only; nothing in this class reads them.
	/// </summary>
	public class EbysEvrakArsivType
	{
		//---------------------------------
		//ARAMA VE LİSTELEME KURALI
		public long aramaKodu = 0;
		public long aramaBirim = 0;
		public int aramaTuru = 0; //0 -kod arama,1 - Ad arama
		public string aramaAdi = "";
		public long aramaYil = 0;
		public long aramaEvrakID = 0;
		public long aramaBirimHavaleID = 0;
		public long aramaBirimID = 0;
		public long aramaArsivKonumID = 0;
		//---------------------------------
		public System.Data.DataSet grid = new System.Data.DataSet();
		public System.Data.DataSet gridListe = new System.Data.DataSet();
		public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
		/// <summary>
		/// Holds one bean for single-record work and Liste for many; the constructor replaces both
		/// with fresh instances.
		/// </summary>
		public EbysEvrakArsivBean EbysEvrakArsivBilgisi = new EbysEvrakArsivBean();
		public List<EbysEvrakArsivBean> Liste = new List<EbysEvrakArsivBean>();

		public bool IslemSonuc = false;
		public string IslemSonucAciklama = "";

		/// <summary>
		/// Resets the first five criteria. aramaEvrakID, aramaBirimHavaleID, aramaBirimID and
		/// aramaArsivKonumID keep their field-initializer zeros. The initializer-created bean, list
		/// and service object are replaced with new ones, while grid and gridListe are kept.
		/// </summary>
		public EbysEvrakArsivType()
		{
			aramaTuru = 0;
			aramaBirim = 0;
			aramaKodu = 0;
			aramaAdi = "";
			aramaYil = 0;
			EbysEvrakArsivBilgisi = new EbysEvrakArsivBean();
			Liste = new List<EbysEvrakArsivBean>();
			ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
		}
	}

}
