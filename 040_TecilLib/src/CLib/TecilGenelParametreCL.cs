/*
 * Maps one row of the TECILGENELPARAMETRE table and builds SQL text from the column changes it
 * tracks. Each column setter stores its value and records the upper-case column name in _kolonAdi.
 * Calling SetDegisenler(value) next moves that name and value into _degisenObje. GetInsert,
 * GetUpdate and GetLog pass only that dictionary to SqlVtIslem, so only columns registered this
 * way reach the statements. The flag, log and result properties set no column name and are never
 * written.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace Tecil.Lib.CLib
{
    public class TecilGenelParametreCL
    {
		/// <summary>
		/// The record dates are nullable, so an unset date stays null instead of becoming a default
		/// DateTime.
		/// </summary>
		DateTime? _ilkKayitTarihi;

        DateTime? _sonKayitTarihi;

        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
		private bool _iptalEdildimi = false;
        private string _log = "";
		private string _sonucAciklama = "";
		/// <summary>
		/// This is a single pending slot. Setting two properties before SetDegisenler leaves only
		/// the second name pending, so the first property's value never enters _degisenObje.
		/// </summary>
		private string _kolonAdi = "";

        /// <summary>
        /// Fixed table name used by GetUpdate and GetInsert; TabloAdi exposes it without a setter.
        /// </summary>
        private string _tabloAdi = "TECILGENELPARAMETRE";
		/// <summary>
		/// Maps upper-case column names to the values to write. It keeps at most one entry per
		/// column because SetDegisenler removes an existing key before adding.
		/// </summary>
		private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        long _id = 0;
        /// <summary>
        /// The Dilekce texts come in five suffix groups, each with four Baslik values and one Not.
        /// All of them start as empty strings.
        /// </summary>
        string _dilekceBaslik1_6183_48 = "";
        string _dilekceBaslik2_6183_48 = "";
        string _dilekceBaslik3_6183_48 = "";
        string _dilekceBaslik4_6183_48 = "";
        string _dilekceNot_6183_48 = "";
        string _dilekceBaslik1_6736_2 = "";
        string _dilekceBaslik2_6736_2 = "";
        string _dilekceBaslik3_6736_2 = "";
        string _dilekceBaslik4_6736_2 = "";
        string _dilekceNot_6736_2 = "";
        string _dilekceBaslik1_6111 = "";
        string _dilekceBaslik2_6111 = "";
        string _dilekceBaslik3_6111 = "";
        string _dilekceBaslik4_6111 = "";
        string _dilekceNot_6111 = "";
        string _dilekceBaslik1_6552 = "";
        string _dilekceBaslik2_6552 = "";
        string _dilekceBaslik3_6552 = "";
        string _dilekceBaslik4_6552 = "";
        string _dilekceNot_6552 = "";
        string _dilekceBaslik1_7020 = "";
        string _dilekceBaslik2_7020 = "";
        string _dilekceBaslik3_7020 = "";
        string _dilekceBaslik4_7020 = "";
        string _dilekceNot_7020 = "";
        /// <summary>
        /// The three VergiKalemiId values are fixed at 90, 91 and 92 by these initializers and are
        /// exposed only through getters.
        /// </summary>
        long _vergiKalemiIdTecil = 90;
        long _vergiKalemiIdTecilFaizi = 91;
        long _vergiKalemiIdTecilTefeUfe = 92;
        /// <summary>
        /// Mucbirsebepmi is an int rather than a bool and starts at 0.
        /// </summary>
        int _mucbirsebepmi = 0;
        string _raporbaslik1 = "";
        string _raporbaslik2 = "";
        string _raporbaslik3 = "";
        string _raporbaslik4 = "";
        long _IdTecil = 90;
        long _IdTecilFaizi = 91;
        long _IdTecilTefeUfe = 92;
        string _logIslemNo = "";
        long _ilkKayitKullaniciId = 0;
        long _sonKayitKullaniciId = 0;
        long _linkId = 0;

        /// <summary>
        /// Resets the three flags and empties _degisenObje. _kolonAdi is still empty from its
        /// initializer, so a new instance has nothing pending or tracked.
        /// </summary>
        public TecilGenelParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
			_iptalEdildimi = false;
			SetDegisenlerBosalt();
        }

        /// <summary>
        /// KayitVarmi, KayitEdildimi and IptalEdildimi are plain status flags. Their setters leave
        /// _kolonAdi alone, so they never become columns.
        /// </summary>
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
        /// <summary>
        /// Log and SonucAciklama hold text in memory only; like the flags, they register no column.
        /// </summary>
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
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }
        /// <summary>
        /// Returns the live dictionary, so changes made through it alter what GetInsert, GetUpdate
        /// and GetLog produce. Assigning a new dictionary replaces the whole tracked set.
        /// </summary>
        public Dictionary<string,object> DegisenObje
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
        /// Setting Id registers the ID column like any other setter. GetUpdate also reads _id for
        /// its Where clause whether or not ID was registered.
        /// </summary>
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
        /// <summary>
        /// Every column setter from here down does two steps: store the value, then name its column
        /// for the next SetDegisenler call. Example: setting DilekceBaslik1_6183_48 = "A" and then
        /// calling SetDegisenler("A") adds DILEKCEBASLIK1_6183_48 with the value "A".
        /// </summary>
        public string DilekceBaslik1_6183_48
        {
            get
            {
                return _dilekceBaslik1_6183_48;
            }
            set
            {
                _dilekceBaslik1_6183_48 = value;
				_kolonAdi = "DILEKCEBASLIK1_6183_48";
            }
        }
        public string DilekceBaslik2_6183_48
        {
            get
            {
                return _dilekceBaslik2_6183_48;
            }
            set
            {
                _dilekceBaslik2_6183_48 = value;
				_kolonAdi = "DILEKCEBASLIK2_6183_48";
            }
        }
        public string DilekceBaslik3_6183_48
        {
            get
            {
                return _dilekceBaslik3_6183_48;
            }
            set
            {
                _dilekceBaslik3_6183_48 = value;
				_kolonAdi = "DILEKCEBASLIK3_6183_48";
            }
        }
        public string DilekceBaslik4_6183_48
        {
            get
            {
                return _dilekceBaslik4_6183_48;
            }
            set
            {
                _dilekceBaslik4_6183_48 = value;
				_kolonAdi = "DILEKCEBASLIK4_6183_48";
            }
        }
        public string DilekceNot_6183_48
        {
            get
            {
                return _dilekceNot_6183_48;
            }
            set
            {
                _dilekceNot_6183_48 = value;
				_kolonAdi = "DILEKCENOT_6183_48";
            }
        }
        /// <summary>
        /// The _6736_2 group repeats the same four Baslik and one Not layout, each mapped to its
        /// matching upper-case column.
        /// </summary>
        public string DilekceBaslik1_6736_2
        {
            get
            {
                return _dilekceBaslik1_6736_2;
            }
            set
            {
                _dilekceBaslik1_6736_2 = value;
				_kolonAdi = "DILEKCEBASLIK1_6736_2";
            }
        }
        public string DilekceBaslik2_6736_2
        {
            get
            {
                return _dilekceBaslik2_6736_2;
            }
            set
            {
                _dilekceBaslik2_6736_2 = value;
				_kolonAdi = "DILEKCEBASLIK2_6736_2";
            }
        }
        public string DilekceBaslik3_6736_2
        {
            get
            {
                return _dilekceBaslik3_6736_2;
            }
            set
            {
                _dilekceBaslik3_6736_2 = value;
				_kolonAdi = "DILEKCEBASLIK3_6736_2";
            }
        }
        public string DilekceBaslik4_6736_2
        {
            get
            {
                return _dilekceBaslik4_6736_2;
            }
            set
            {
                _dilekceBaslik4_6736_2 = value;
				_kolonAdi = "DILEKCEBASLIK4_6736_2";
            }
        }
        public string DilekceNot_6736_2
        {
            get
            {
                return _dilekceNot_6736_2;
            }
            set
            {
                _dilekceNot_6736_2 = value;
				_kolonAdi = "DILEKCENOT_6736_2";
            }
        }
        /// <summary>
        /// The _6111 group follows the same layout, with column names ending in _6111.
        /// </summary>
        public string DilekceBaslik1_6111
        {
            get
            {
                return _dilekceBaslik1_6111;
            }
            set
            {
                _dilekceBaslik1_6111 = value;
				_kolonAdi = "DILEKCEBASLIK1_6111";
            }
        }
        public string DilekceBaslik2_6111
        {
            get
            {
                return _dilekceBaslik2_6111;
            }
            set
            {
                _dilekceBaslik2_6111 = value;
				_kolonAdi = "DILEKCEBASLIK2_6111";
            }
        }
        public string DilekceBaslik3_6111
        {
            get
            {
                return _dilekceBaslik3_6111;
            }
            set
            {
                _dilekceBaslik3_6111 = value;
				_kolonAdi = "DILEKCEBASLIK3_6111";
            }
        }
        public string DilekceBaslik4_6111
        {
            get
            {
                return _dilekceBaslik4_6111;
            }
            set
            {
                _dilekceBaslik4_6111 = value;
				_kolonAdi = "DILEKCEBASLIK4_6111";
            }
        }
        public string DilekceNot_6111
        {
            get
            {
                return _dilekceNot_6111;
            }
            set
            {
                _dilekceNot_6111 = value;
				_kolonAdi = "DILEKCENOT_6111";
            }
        }
        /// <summary>
        /// The _6552 group follows the same layout, with column names ending in _6552.
        /// </summary>
        public string DilekceBaslik1_6552
        {
            get
            {
                return _dilekceBaslik1_6552;
            }
            set
            {
                _dilekceBaslik1_6552 = value;
				_kolonAdi = "DILEKCEBASLIK1_6552";
            }
        }
        public string DilekceBaslik2_6552
        {
            get
            {
                return _dilekceBaslik2_6552;
            }
            set
            {
                _dilekceBaslik2_6552 = value;
				_kolonAdi = "DILEKCEBASLIK2_6552";
            }
        }
        public string DilekceBaslik3_6552
        {
            get
            {
                return _dilekceBaslik3_6552;
            }
            set
            {
                _dilekceBaslik3_6552 = value;
				_kolonAdi = "DILEKCEBASLIK3_6552";
            }
        }
        public string DilekceBaslik4_6552
        {
            get
            {
                return _dilekceBaslik4_6552;
            }
            set
            {
                _dilekceBaslik4_6552 = value;
				_kolonAdi = "DILEKCEBASLIK4_6552";
            }
        }
        public string DilekceNot_6552
        {
            get
            {
                return _dilekceNot_6552;
            }
            set
            {
                _dilekceNot_6552 = value;
				_kolonAdi = "DILEKCENOT_6552";
            }
        }
        /// <summary>
        /// The _7020 group follows the same layout, with column names ending in _7020.
        /// </summary>
        public string DilekceBaslik1_7020
        {
            get
            {
                return _dilekceBaslik1_7020;
            }
            set
            {
                _dilekceBaslik1_7020 = value;
				_kolonAdi = "DILEKCEBASLIK1_7020";
            }
        }
        public string DilekceBaslik2_7020
        {
            get
            {
                return _dilekceBaslik2_7020;
            }
            set
            {
                _dilekceBaslik2_7020 = value;
				_kolonAdi = "DILEKCEBASLIK2_7020";
            }
        }
        public string DilekceBaslik3_7020
        {
            get
            {
                return _dilekceBaslik3_7020;
            }
            set
            {
                _dilekceBaslik3_7020 = value;
				_kolonAdi = "DILEKCEBASLIK3_7020";
            }
        }
        public string DilekceBaslik4_7020
        {
            get
            {
                return _dilekceBaslik4_7020;
            }
            set
            {
                _dilekceBaslik4_7020 = value;
				_kolonAdi = "DILEKCEBASLIK4_7020";
            }
        }
        public string DilekceNot_7020
        {
            get
            {
                return _dilekceNot_7020;
            }
            set
            {
                _dilekceNot_7020 = value;
				_kolonAdi = "DILEKCENOT_7020";
            }
        }

        /// <summary>
        /// The four Raporbaslik setters map to the columns RAPORBASLIK1 through RAPORBASLIK4.
        /// </summary>
        public string Raporbaslik1
        {
            get
            {
                return _raporbaslik1;
            }
            set
            {
                _raporbaslik1 = value;
				_kolonAdi = "RAPORBASLIK1";
            }
        }
        public string Raporbaslik2
        {
            get
            {
                return _raporbaslik2;
            }
            set
            {
                _raporbaslik2 = value;
				_kolonAdi = "RAPORBASLIK2";
            }
        }
        public string Raporbaslik3
        {
            get
            {
                return _raporbaslik3;
            }
            set
            {
                _raporbaslik3 = value;
				_kolonAdi = "RAPORBASLIK3";
            }
        }
        public string Raporbaslik4
        {
            get
            {
                return _raporbaslik4;
            }
            set
            {
                _raporbaslik4 = value;
				_kolonAdi = "RAPORBASLIK4";
            }
        }
        /// <summary>
        /// Registers MUCBIRSEBEPMI; whatever object is then passed to SetDegisenler is stored as
        /// the value for this column.
        /// </summary>
        public int Mucbirsebepmi
        {
            get
            {
                return _mucbirsebepmi;
            }
            set
            {
                _mucbirsebepmi = value;
				_kolonAdi = "MUCBIRSEBEPMI";
            }
        }
        /// <summary>
        /// Having no setter, these three ids cannot be changed on an instance and never enter
        /// _degisenObje.
        /// </summary>
        public long VergiKalemiIdTecil 
        { 
            get 
            {
                return _vergiKalemiIdTecil; 
            } 
        }
        public long VergiKalemiIdTecilFaizi 
        { 
            get 
            {
                return _vergiKalemiIdTecilFaizi; 
            } 
        }
        public long VergiKalemiIdTecilTefeUfe 
        { 
            get 
            {
                return _vergiKalemiIdTecilTefeUfe; 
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
                _logIslemNo = value;
				_kolonAdi = "LOGISLEMNO";
            }
        }
        /// <summary>
        /// The IlkKayit and SonKayit user ids and dates are ordinary columns. Nothing in this class
        /// fills them, so a caller sets and registers each one.
        /// </summary>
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
        /// <summary>
        /// LinkId maps to LINKID and starts at 0.
        /// </summary>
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
		/// Drops every tracked column, so a following GetUpdate or GetInsert receives an empty
		/// dictionary. The constructor calls this to start with no tracked columns.
		/// </summary>
		public void SetDegisenlerBosalt()
		{
			_degisenObje.Clear();
		}
		/// <summary>
		/// Upper-cases the given name, and if that column is tracked, replaces its value with null
		/// while keeping the key; e.g. "raporbaslik1" matches RAPORBASLIK1. An untracked name is
		/// ignored, so this never adds a column. The parameter shadows the _kolonAdi field, which
		/// keeps any pending name.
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
		/// Commits the pending column. It removes any earlier value under that name, adds the name
		/// with param when the name is non-empty, then clears _kolonAdi. A second call with no
		/// setter in between finds an empty name and adds nothing. The stored name is the one the
		/// setter wrote, which is already upper-case.
		/// </summary>
		public void SetDegisenler(object param)
		{
			_kolonAdi.ToUpper();

			if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
			if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);

			_kolonAdi = "";
		}
		
		/// <summary>
		/// Has the same effect as SetDegisenlerBosalt(string): a tracked column keeps its key with
		/// a null value, and an untracked name is left out.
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
        /// Wraps the SET fragment from SqlVtIslem.GetUpdate as "Update TECILGENELPARAMETRE SET ...
        /// Where ID = ", followed by _id passed through ObjeDonustur.KentLong. The targeted row is
        /// whatever Id holds when this is called.
        /// </summary>
        public string GetUpdate()
        {
            string sonuc = "";

            sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            sonuc = "Update " + _tabloAdi + " SET " + sonuc + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id) ;

            return sonuc;
        }
        /// <summary>
        /// Prefixes the fragment from SqlVtIslem.GetInsert with "Insert INTO TECILGENELPARAMETRE ".
        /// Only the dictionary is passed, so ID appears in the insert only if it was registered.
        /// </summary>
        public string GetInsert()
        {
            string sonuc = "";

            sonuc = SqlVtIslem.GetInsert(_degisenObje);
            sonuc = "Insert INTO " + _tabloAdi + " " + sonuc ;

            return sonuc;
        }
        /// <summary>
        /// Returns SqlVtIslem.GetLog's text for the tracked changes unchanged, without the table
        /// name.
        /// </summary>
        public string GetLog()
        {
            string sonuc = "";
            
            sonuc = SqlVtIslem.GetLog(_degisenObje);
            return sonuc;
        }

    }
}
