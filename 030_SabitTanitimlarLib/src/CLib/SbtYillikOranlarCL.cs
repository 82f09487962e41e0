/*
 * Models one SBTYILLIKORANLAR row: the yearly property-tax rates for dwelling, building, plot and
 * land, plus increase, revaluation, heating and elevator rates, a land exemption amount and audit
 * fields. A column setter arms _kolonAdi, and SetDegisenler(value) then records that column and
 * value in _degisenObje. GetUpdate, GetInsert and GetLog build text only from that map. The state
 * flags and messages are only carried for callers; no method here reads them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Kent.Common;

using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CLib
{
	/// <summary>
	/// Summary description for SbtYillikOranlarCL
	/// </summary>
	public class SbtYillikOranlarCL 
	{
		DateTime? _ilkKayitTarihi = null ;
		DateTime? _sonKayitTarihi = null ;
		bool _kayitVarmi = false ;
		/// <summary>
		/// These two flags and SonucAciklama are reset by the constructor but not otherwise used in
		/// this class, and they never enter the SQL.
		/// </summary>
		bool _kayitEdildimi = false ;
		bool _iptalEdildimi = false ;
		string _log="";
		string _sonucAciklama="";
		/// <summary>
		/// Holds the column named by the last column setter until SetDegisenler records it and
		/// empties it.
		/// </summary>
		private string _kolonAdi="";
		private string _tabloAdi = "SBTYILLIKORANLAR" ;
		/// <summary>
		/// Pending changes keyed by column name, such as EMLAKARTISORANI, with the value to write.
		/// </summary>
		private Dictionary<string,object> _degisenObje = new Dictionary<string, object>();
		long _id =0 ;
		int _yili =0 ;
		decimal _emlakVergiMeskenOrani =0 ;
		decimal _emlakVergiBinaOrani =0 ;
		decimal _emlakVergiArsaOrani =0 ;
		decimal _emlakVergiAraziOrani =0 ;
		decimal _emlakArtisOrani =0 ;
		decimal _yenidenDegerlendirmeOrani =0 ;
		decimal _kaloriferOrani =0 ;
		decimal _asansorOrani =0 ;
		decimal _arazimuaftutar =0 ;
		string _logIslemNo ="";
		long _ilkKayitKullaniciId =0 ;
		long _sonKayitKullaniciId =0 ;
		long _linkId =0 ;

		/// <summary>
		/// indicates if the stream/object exists in the db 
		/// </summary>
		public bool KayitVarmi
		{
			get { return _kayitVarmi ; }
			set { _kayitVarmi =value ; } 
		}
		 
		public bool KayitEdildimi
		{
			get { return _kayitEdildimi ; }
			set { _kayitEdildimi =value ; } 
		}
		public bool IptalEdildimi
		{
			get { return _iptalEdildimi ; }
			set { _iptalEdildimi =value ; } 
		}
		public String Log
		{
			get { return _log; }
            set { _log = value; }
        }
		public String SonucAciklama
		{
			get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        /// <summary>
        /// Read-only, so statements always target SBTYILLIKORANLAR.
        /// </summary>
        public String TabloAdi
        {
            get { return _tabloAdi; }
        }

        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

		public string LogIslemNo
		{
			get { return _logIslemNo ;}
			set { _logIslemNo = value ;

            _kolonAdi = "LOGISLEMNO"; }
		}

		public long IlkKayitKullaniciId
		{
			get { return _ilkKayitKullaniciId ;}
			set { _ilkKayitKullaniciId = value ;

            _kolonAdi = "ILKKAYITKULLANICIID"; }
		}

		public long SonKayitKullaniciId
		{
			get { return _sonKayitKullaniciId ;}
			set { _sonKayitKullaniciId = value ;

            _kolonAdi = "SONKAYITKULLANICIID"; }
		}

		public DateTime? IlkKayitTarihi
		{
			get { return _ilkKayitTarihi ;}
			set { _ilkKayitTarihi = value ;

            _kolonAdi = "ILKKAYITTARIHI"; }
		}

		public DateTime? SonKayitTarihi
		{
			get { return _sonKayitTarihi ;}
			set { _sonKayitTarihi = value ;

            _kolonAdi = "SONKAYITTARIHI"; }
		}

		public long LinkId
		{
			get { return _linkId ;}
			set { _linkId = value ;

            _kolonAdi = "LINKID"; }
		}

		/// <summary>
		/// Recording Id adds ID to the column list. GetUpdate's Where clause uses _id regardless.
		/// </summary>
		public long Id
		{
			get { return _id ;}
			set { _id = value ;

            _kolonAdi = "ID"; }
		}

		/// <summary>
		/// Yili is an int here, and the value passed to SetDegisenler is what gets written, not the
		/// field.
		/// </summary>
		public int Yili
		{
			get { return _yili ;}
			set { _yili = value ;

            _kolonAdi = "YILI"; }
		}

		/// <summary>
		/// Each rate setter arms its own column. For example, EmlakVergiMeskenOrani = 0.2m followed
		/// by SetDegisenler(0.2m) records EMLAKVERGIMESKENORANI with 0.2.
		/// </summary>
		public decimal EmlakVergiMeskenOrani
		{
			get { return _emlakVergiMeskenOrani ;}
			set { _emlakVergiMeskenOrani = value ;

            _kolonAdi = "EMLAKVERGIMESKENORANI"; }
		}

		public decimal EmlakVergiBinaOrani
		{
			get { return _emlakVergiBinaOrani ;}
			set { _emlakVergiBinaOrani = value ;

            _kolonAdi = "EMLAKVERGIBINAORANI"; }
		}

		public decimal EmlakVergiAraziOrani
		{
			get { return _emlakVergiAraziOrani ;}
			set { _emlakVergiAraziOrani = value ;

            _kolonAdi = "EMLAKVERGIARAZIORANI"; }
		}

		public decimal EmlakVergiArsaOrani
		{
			get { return _emlakVergiArsaOrani ;}
			set { _emlakVergiArsaOrani = value ;

            _kolonAdi = "EMLAKVERGIARSAORANI"; }
		}

		public decimal EmlakArtisOrani
		{
			get { return _emlakArtisOrani ;}
			set { _emlakArtisOrani = value ;

            _kolonAdi = "EMLAKARTISORANI"; }
		}

		public decimal YenidenDegerlendirmeOrani
		{
			get { return _yenidenDegerlendirmeOrani ;}
			set { _yenidenDegerlendirmeOrani = value ;

            _kolonAdi = "YENIDENDEGERLENDIRMEORANI"; }
		}

		public decimal KaloriferOrani
		{
			get { return _kaloriferOrani ;}
			set { _kaloriferOrani = value ;

            _kolonAdi = "KALORIFERORANI"; }
		}

		public decimal AsansorOrani
		{
			get { return _asansorOrani ;}
			set { _asansorOrani = value ;

            _kolonAdi = "ASANSORORANI"; }
		}

		public decimal AraziMuafTutar
		{
			get { return _arazimuaftutar ;}
			set { _arazimuaftutar = value ;

            _kolonAdi = "ARAZIMUAFTUTAR"; }
		}

		#region METHODS
        /// <summary>
        /// Clears all three state flags and the change map.
        /// </summary>
        public SbtYillikOranlarCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Sets a recorded column's value to null but keeps the column in the statement. An
        /// unrecorded column is left out.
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
        /// Records the armed column with param and replaces any earlier value. When nothing is
        /// armed, the call adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);

            _kolonAdi = "";
        }

        /// <summary>
        /// SbtYillikOranlarCL için verilen kolonun değişen değerini boşaltmak 
        /// </summary>
        public void GetBosalt(string _kolonAdi)
        {
            // Same effect as SetDegisenlerBosalt(string): only a column already in the map is
            // nulled.
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// SbtYillikOranlarCL için Update komutunu üretmek 
        /// </summary>
        /// <returns></returns>
        public string GetUpdate()
        {
            string _sonuc = "";

            _sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            // Produces Update SBTYILLIKORANLAR SET <fragment> Where ID = <id>, the id passed
            // through ObjeDonustur.KentLong.
            _sonuc = "Update " + _tabloAdi + " SET " + _sonuc + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();

            return _sonuc;
        }

        /// <summary>
        /// SbtYillikOranlarCL için Insert komutunu üretmek 
        /// </summary>
        /// <returns></returns>
        public string GetInsert()
        {
            string _sonuc = "";
            
            _sonuc=SqlVtIslem.GetInsert(_degisenObje);
            // Insert INTO SBTYILLIKORANLAR followed by SqlVtIslem's text for the recorded columns.
            _sonuc="Insert INTO " + _tabloAdi + " " + _sonuc;

            return _sonuc;
        }

        /// <summary>
        /// SbtYillikOranlarCL için Log ifadesi üretmek 
        /// </summary>
        /// <returns></returns>
        public string GetLog()
        {
            // Log text covers the same recorded columns as the SQL builders.
            string _sonuc = SqlVtIslem.GetLog(_degisenObje);
           
            return _sonuc;
        }
       #endregion
    }
}
