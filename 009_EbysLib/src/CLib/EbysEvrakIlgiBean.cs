/*
 * Stages changed column values for one EBYSEVRAKILGI row and turns them into SQL text. Each
 * tracked property setter stores its value and remembers its column name in _kolonAdi. A following
 * SetDegisenler call copies that name and a value into _degisenObje, so the caller must set a
 * property and then call SetDegisenler before setting the next one. GetUpdate, GetInsert and
 * GetLog pass only the staged dictionary to SqlVtIslem, so columns that were set but never staged
 * are left out of the SQL.
 */
using System;
using System.Collections.Generic;
using Kent.Common;

namespace Ebys.Lib.CLib
{
    #region EbysEvrakIlgiBean 
    [Serializable]
	public class EbysEvrakIlgiBean
	{ 
		private long _id = 0;
        
		private long _ebysEvrakID = 0;
        
		private long _evrakReferansID = 0;
        
		private string _ilgiAciklamasi = "";
        
		private long _eklemeTur = 0;
        
		private long _ilkKayitKullaniciId = 0;
        
		private long _sonKayitKullaniciId = 0;
        
		private DateTime? _ilkKayitTarihi = null;
        
		private DateTime? _sonKayitTarihi = null;
        
		private long _linkId = 0;
        #region Tanimlamalar
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        /// <summary>
        /// Keys are upper-cased column names and values are the staged column values; a key holding
        /// null was reset by SetDegisenlerBosalt(string).
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        private long _sonKodu = 0;
        private string _tabloAdi = "EBYSEVRAKILGI";
        private string _log = "";

        private string _siraNo = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Holds the column of the most recent tracked setter until SetDegisenler uses it and
        /// clears it; getters never change it.
        /// </summary>
        private String _kolonAdi = "";
        #endregion

        public EbysEvrakIlgiBean() 
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        #region Genel işlemle
        public bool KayitVarmi
        {
            set
            {
                _kayitVarmi = value;
            }
            get
            {
                return _kayitVarmi;
            }
        }
        public bool KayitEdildimi
        {
            set
            {
                _kayitEdildimi = value;
            }
            get
            {
                return _kayitEdildimi;
            }
        }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol
        {
            set
            {
                _servisKontrol = value;
            }
            get
            {
                return _servisKontrol;
            }
        }
        public string Log
        {
            set
            {
                _log = value;
            }
            get
            {
                return _log;
            }
        }
        public long SonKodu
        {
            set
            {
                _sonKodu = value;
            }
            get
            {
                return _sonKodu;
            }
        }
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }
        ///<summary>
        /// Değişen değerleri tutar.
		///</summary>
        public Dictionary<string, object> DegisenObje
        {
            // Replacing the dictionary redirects every Set and Get method to the new instance, so
            // assigning null makes them throw.
            set
            {
                _degisenObje = value;
            }
            get
            {
                return _degisenObje;
            }
        }

		#endregion
		public long Id
		{ 
			// This setter also marks ID as the pending column, so a SetDegisenler call right after
			// it puts ID into the staged columns and thus into GetUpdate's SET list.
			set
			{ 
				_id = value;
                _kolonAdi = "ID";
			}
			get
			{ 
				return _id ;
			} 
		}

		public long EbysEvrakId
		{ 
			set
			{ 
				_ebysEvrakID = value;
                _kolonAdi = "EBYSEVRAKID";
			}
			get
			{ 
				return _ebysEvrakID ;
			} 
		}

		public long EvrakReferansId
		{ 
			set
			{ 
				_evrakReferansID = value;
                _kolonAdi = "EVRAKREFERANSID";
			}
			get
			{ 
				return _evrakReferansID ;
			} 
		}

		public string IlgiAciklamasi
		{ 
			set
			{ 
				_ilgiAciklamasi = value;
                _kolonAdi = "ILGIACIKLAMA";
			}
			get
			{ 
				return _ilgiAciklamasi ;
			} 
		}

		public long EklemeTur
		{ 
			set
			{ 
				_eklemeTur = value;
                _kolonAdi = "EKLEMETUR";
			}
			get
			{ 
				return _eklemeTur ;
			} 
		}

		public long IlkKayitKullaniciId
		{ 
			set
			{ 
				_ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
			}
			get
			{ 
				return _ilkKayitKullaniciId ;
			} 
		}

		public long SonKayitKullaniciId
		{ 
			set
			{ 
				_sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
			}
			get
			{ 
				return _sonKayitKullaniciId ;
			} 
		}

		public DateTime? IlkKayitTarihi
		{ 
			set
			{ 
				_ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
			}
			get
			{ 
				return _ilkKayitTarihi ;
			} 
		}

		public DateTime? SonKayitTarihi
		{ 
			set
			{ 
				_sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
			}
			get
			{ 
				return _sonKayitTarihi ;
			} 
		}

		public long LinkId
		{ 
			set
			{ 
				_linkId = value;
                _kolonAdi = "LINKID";
			}
			get
			{ 
				return _linkId ;
			} 
		}

		public bool IptalEdildimi
		{ 
			// Unlike the column setters, this one leaves _kolonAdi unchanged, so a SetDegisenler
			// call after it attaches the value to whichever column setter ran last, if any.
			set
			{ 
				_iptalEdildimi = value;
			}
			get
			{ 
				return _iptalEdildimi ;
			} 
		}

        #region İşlem Bilgisi
        /// <summary>
        /// Hata sonucunda kayda veya sonuca müdahale etmek için.
        /// </summary>
        public string SiraNo
        {
            set
            {
                _siraNo = value;
            }
            get
            {
                return _siraNo;
            }
        }

        /// <summary>
        /// Veri tabanı işlemlerinde oluşan hatanın tanımı
        /// </summary>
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

        #endregion
        #region Degiskenhemen
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the field, so the pending column is not touched. Only a column that
        /// is already staged is changed: with "eklemetur" staged as 2, the key EKLEMETUR stays but
        /// now holds null; a column that is not staged is not added.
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
        /// Example: EklemeTur = 2 sets the name to "EKLEMETUR", and SetDegisenler(2) stores
        /// EKLEMETUR → 2 and clears the name. Staging the same column again replaces the old value.
        /// A second call with no setter in between adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // An empty name means no setter ran since the last call, so nothing is staged.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        #endregion

        #region SqlInsertComond
        /// <summary>
        /// The WHERE clause uses the current _id whether or not ID is staged. The table name is
        /// written here as a literal, so it must be kept the same as TabloAdi.
        /// </summary>
        public string GetUpdate()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            _sorgu = "Update EBYSEVRAKILGI SET " + _sorgu + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sorgu;
        }

        /// <summary>
        /// The column and value lists come only from the staged dictionary; an empty dictionary
        /// still yields the prefix plus whatever SqlVtIslem returns for it.
        /// </summary>
        public string GetInsert()
        {
            string sorgu = "";
            sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            sorgu = "Insert INTO EBYSEVRAKILGI " + sorgu;
            return sorgu;
        }

        public string GetLog()
        {
            string sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return sorgu;
        }
        #endregion
        #region DB
        /// <summary>
        /// The table is created empty under the same name as TabloAdi; the property below lets
        /// callers swap in a loaded table.
        /// </summary>
        private System.Data.DataTable dtEbysEvrakIlgi = new System.Data.DataTable("EBYSEVRAKILGI");
        public System.Data.DataTable DtEbysEvrakIlgi
        {
            set
            {
                dtEbysEvrakIlgi = value; 
            }
            get
            {
                return dtEbysEvrakIlgi;
            }
        }
        #endregion


    }
    #endregion
}
