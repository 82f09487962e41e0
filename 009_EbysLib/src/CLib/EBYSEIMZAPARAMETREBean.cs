/*
 * Holds one row of the EBYSEIMZAPARAMETRE table as a serializable object and turns the columns a
 * caller marks as changed into INSERT, UPDATE and log text. Each tracked setter stores its value
 * and leaves its column name pending. A following SetDegisenler call files a value into the change
 * map under that name and then empties the pending name. GetInsert, GetUpdate and GetLog read only
 * that change map, so a property set without SetDegisenler never reaches the SQL. DtAlgoritma also
 * serves a fixed lookup of five RSA digest choices, built the first time it is read.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;

namespace Ebys.Lib.CLib
{
	#region Ek Bilgiler
	// DESCRIPTION   : Sınıf Ebys.Lib.EbysEImzaParametreBean ait Bean Dosyası.
	#endregion Ek Bilgiler

	[Serializable()]
	public class EbysEImzaParametreBean
	{
		#region Değişkenler

		private bool _kayitVarmi;
		private bool _kayitEdildimi;
		private ServisIstek _servisKontrol = new ServisIstek();
		private string _log = "";

		private long _sonKodu;

		/// <summary>
		/// Read-only through TabloAdi; GetInsert and GetUpdate repeat this table name as a literal.
		/// </summary>
		private string _tabloAdi = "EBYSEIMZAPARAMETRE";

		/// <summary>
		/// Maps an upper-case column name to the value to write; dictionary keys are unique, so a
		/// column appears at most once here.
		/// </summary>
		private Dictionary<string, Object> _degisenObje = new Dictionary<string, Object>();
		private long _id;
		private string _zamanDamgasiUrl = "";
		private string _zamanDamgasiKullaniciAdi = "";
		private string _zamanDamgasiParola = "";
		private long _algoritma;
		/// <summary>
		/// Column name left by the last tracked setter; SetDegisenler consumes it and resets it to
		/// empty. Setters that do not touch it, such as SiraNo, leave any earlier name pending.
		/// </summary>
		private string _kolonAdi = "";
		private string _siraNo = "";
		private string _sonucAciklama = "";		
        private string _adres = "";
        private string _sehir = "";
        private string _ilce = "";
        private string _ulke = "";   
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId;
        private bool _iptalEdildimi;
        /// <summary>
        /// This table and the ones below are handed to callers; DtAlgoritma is the only one that
        /// fills its own contents.
        /// </summary>
        private DataTable dtEbysEImzaParametre = new DataTable("EbysEImzaParametre"); //DATATABLE
        private DataTable dtAlgoritma = new DataTable("ALGORITMA"); //DATATABLE  
        private DataTable dtSecilenAlgoritma = new DataTable("ALGORITMA"); //DATATABLE  

        private DataTable dtBlackListAlgoritmaListesi = new DataTable("ALGORITMA"); //DATATABLE  
        private DataTable dtBlackListSertifikaListesi = new DataTable("ALGORITMA"); //DATATABLE  
        private DataTable dtGecersizAlgoritmaListesi = new DataTable("ALGORITMA"); //DATATABLE  

        private byte[] _logo;

		#endregion Değişkenler

		/// <summary>
		/// Starts with every flag false, SonKodu zero and an empty change map, so a new instance
		/// yields no columns until SetDegisenler is called.
		/// </summary>
		public EbysEImzaParametreBean()
		{
			_kayitVarmi = false;
			_kayitEdildimi = false;
			IptalEdildimi = false;
			_servisKontrol = new ServisIstek();
			SonKodu = 0;
			SetDegisenlerBosalt();
		}

		#region Public Nitelikler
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

		public ServisIstek ServisKontrol
		{
			get { return _servisKontrol; }
			set { _servisKontrol = value; }
		}

		public String Log
		{
			get { return _log; }
			set { _log = value; }
		}

		public long SonKodu
		{
			get { return _sonKodu; }
			set { _sonKodu = value; }
		}

		public string TabloAdi
		{
			get { return _tabloAdi; }
		}

		public Dictionary<string, Object> DegisenObje
		{
			get { return _degisenObje; }
			set { _degisenObje = value; }
		}

		/// <summary>
		/// Also marks ID as pending, so a SetDegisenler call right after it writes ID into the
		/// change map; GetUpdate reads _id directly for its WHERE clause either way.
		/// </summary>
		public long Id
		{
			get { return _id; }
			set { _id = value; _kolonAdi = "ID"; }
		}

		public string ZamanDamgasiUrl
		{
			get { return _zamanDamgasiUrl; }
			set { _zamanDamgasiUrl = value; _kolonAdi = "ZAMANDAMGASIURL"; }
		}

		public string ZamanDamgasiKullaniciAdi
		{
			get { return _zamanDamgasiKullaniciAdi; }
			set { _zamanDamgasiKullaniciAdi = value; _kolonAdi = "ZAMANDAMGASIKULLANICIADI"; }
		}

		public string ZamanDamgasiParola
		{
			get { return _zamanDamgasiParola; }
			set { _zamanDamgasiParola = value; _kolonAdi = "ZAMANDAMGASIPAROLA"; }
		}

		public long Algoritma
		{
			get { return _algoritma; }
			set { _algoritma = value; _kolonAdi = "ALGORITMA"; }
		}

		public string Adres
		{
			get { return _adres; }
			set { _adres = value; _kolonAdi = "ADRES"; }
		}

		public string Sehir
		{
			get { return _sehir; }
			set { _sehir = value; _kolonAdi = "SEHIR"; }
		}

		public string Ilce
		{
			get { return _ilce; }
			set { _ilce = value; _kolonAdi = "ILCE"; }
		}

		public string Ulke
		{
			get { return _ulke; }
			set { _ulke = value; _kolonAdi = "ULKE"; }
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
        /// Unlike the column setters, this property and the next two leave the pending column
        /// untouched.
        /// </summary>
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        public string SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public DataTable DtEbysEImzaParametre
        {
            get { return dtEbysEImzaParametre; }
            set { dtEbysEImzaParametre = value; }
        }

        /// <summary>
        /// Built lazily: the first read of a table with no columns adds the ID, ADI and ALGORITMA
        /// columns and five rows. Later reads return the same table unchanged.
        /// </summary>
        public DataTable DtAlgoritma
        {
            get
            {
                if (dtAlgoritma.Columns.Count == 0)
                {
                    // ID is string-typed, so the integers passed in the rows below are stored as
                    // text; for example, 2 becomes "2".
                    dtAlgoritma.Columns.Add("ID", typeof(string));
                    dtAlgoritma.Columns.Add("ADI", typeof(string));
                    dtAlgoritma.Columns.Add("ALGORITMA", typeof(tr.gov.tubitak.uekae.esya.api.crypto.alg.DigestAlg));

                    // Each row pairs an ID with a display name and the matching DigestAlg value;
                    // for example, ID "2" is RSA_SHA512 and holds DigestAlg.SHA512.
                    dtAlgoritma.Rows.Add(1, "RSA_SHA256", tr.gov.tubitak.uekae.esya.api.crypto.alg.DigestAlg.SHA256);
                    dtAlgoritma.Rows.Add(2, "RSA_SHA512", tr.gov.tubitak.uekae.esya.api.crypto.alg.DigestAlg.SHA512);
                    dtAlgoritma.Rows.Add(3, "RSA_SHA224", tr.gov.tubitak.uekae.esya.api.crypto.alg.DigestAlg.SHA224);
                    dtAlgoritma.Rows.Add(4, "RSA_SHA1", tr.gov.tubitak.uekae.esya.api.crypto.alg.DigestAlg.SHA1);
                    dtAlgoritma.Rows.Add(5, "RSA_SHA384", tr.gov.tubitak.uekae.esya.api.crypto.alg.DigestAlg.SHA384);
                }

                return dtAlgoritma;
            }
            // Assigning a table that already has columns skips the lazy fill; a table with no
            // columns gets the five rows on its next read.
            set { dtAlgoritma = value; }
        }

        public DataTable DtSecilenAlgoritma
        {
            get { return dtSecilenAlgoritma; }
            set { dtSecilenAlgoritma = value; }
        }

        public DataTable DtBlackListAlgoritmaListesi
        {
            get { return dtBlackListAlgoritmaListesi; }
            set { dtBlackListAlgoritmaListesi = value; }
        }

        public DataTable DtBlackListSertifikaListesi
        {
            get { return dtBlackListSertifikaListesi; }
            set { dtBlackListSertifikaListesi = value; }
        }

        public DataTable DtGecersizAlgoritmaListesi
        {
            get { return dtGecersizAlgoritmaListesi; }
            set { dtGecersizAlgoritmaListesi = value; }
        }

        /// <summary>
        /// Tracked as LOGO; the array is kept by reference, not copied.
        /// </summary>
        public byte[] Logo
        {
            get { return _logo; }
            set { _logo = value; _kolonAdi = "LOGO"; }
        }


		#endregion Public Nitelikler

		#region Metodlar

		/// <summary>
		/// Empties the change map; GetInsert and GetUpdate then build from nothing until
		/// SetDegisenler runs again.
		/// </summary>
		public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}

		/// <summary>
		/// Keeps an existing key but sets its value to null; a column not in the map stays out of
		/// it. The parameter hides the field of the same name, so the pending column is not
		/// touched.
		/// </summary>
		public void SetDegisenlerBosalt(string _kolonAdi)
		{
			// Upper-casing lets "zamandamgasiurl" match the key ZAMANDAMGASIURL written by the
			// setter.
			_kolonAdi = _kolonAdi.ToUpper();
			if (_degisenObje.ContainsKey(_kolonAdi))
			{
				_degisenObje.Remove(_kolonAdi);
				_degisenObje.Add(_kolonAdi, null);
			}
		}

		/// <summary>
		/// Must follow the setter whose column it records: ZamanDamgasiUrl = u; SetDegisenler(u)
		/// stores u under ZAMANDAMGASIURL. The stored value is the argument, not a value read back
		/// from the property.
		/// </summary>
		public void SetDegisenler(Object param)
		{
			_kolonAdi.ToUpper();
			// Removing first lets a second change to the same column replace the earlier value,
			// because Dictionary.Add throws on an existing key.
			if (_degisenObje.ContainsKey(_kolonAdi))
				_degisenObje.Remove(_kolonAdi);

			// With no pending column, such as on two calls in a row, the value is dropped without
			// error.
			if (_kolonAdi.Length > 0)
				_degisenObje.Add(_kolonAdi, param);

			_kolonAdi = "";
		}

		public string GetUpdate()
		{
			String sql = "";

			sql = SqlVtIslem.GetUpdate(_degisenObje);
			// The key from _id goes through ObjeDonustur.KentLong before it is concatenated into
			// the WHERE clause, so the statement targets only that row.
			sql = "Update EBYSEIMZAPARAMETRE SET " + sql + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(this._id);

			return sql;
		}

		/// <summary>
		/// The column and value lists come entirely from SqlVtIslem.GetInsert over the change map;
		/// only the table prefix is added here.
		/// </summary>
		public string GetInsert()
		{
			String sql = "";

			sql = SqlVtIslem.GetInsert(_degisenObje);
			sql = "Insert INTO EBYSEIMZAPARAMETRE " + sql;

			return sql;
		}

		/// <summary>
		/// Produces SqlVtIslem's log text for the same change map, so it covers exactly the columns
		/// GetInsert or GetUpdate would use.
		/// </summary>
		public string GetLog()
		{
			String sql = SqlVtIslem.GetLog(_degisenObje);
			return sql;
		}

		#endregion Metodlar
	}
}
