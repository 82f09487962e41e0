/*
 * Models a row of SBTUSULSUZLUKFIYATLARI, holding a year, a tax item reference, a price and a
 * settlement limit. Each setter notes its column, and SetDegisenler records the value for it in
 * the change dictionary. That dictionary is turned into update, insert and log text. The
 * VergikalemiId property is stored under the column SBTVERGIKALEMIID, so its key differs from the
 * property name.
 */
using Kent.Common;
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.Lib.CLib
{
    public class SbtUsulsuzlukFiyatlariCL
    {
        /// <summary>
        /// The only status flag this class keeps; it is set to false again by the constructor.
        /// </summary>
        private bool _kayitVarmi = false;
        private string _log = "";
        private string _kolonAdi = "";
        /// <summary>
        /// Table name used by both GetUpdate and GetInsert; it has no setter.
        /// </summary>
        private String _tabloAdi = "SBTUSULSUZLUKFIYATLARI";

        private Dictionary<string, object> _degisenObje = new Dictionary<string, object> { };

        public SbtUsulsuzlukFiyatlariCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }
        public Boolean KayitVarmi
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

        public String Log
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

        public String TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }

        /// <summary>
        /// The live change set; code holding it can edit entries that later show up in the
        /// generated text.
        /// </summary>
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

        //--------------------
        // SBTUSULSUZLUKFIYATLARI ALANLARI 
        private Int64 _id = 0;
        private Int64 _yili = 0;
        private Int64 _vergikalemiId = 0;
        /// <summary>
        /// Price and limit are decimal, and whatever value is passed to SetDegisenler for them is
        /// stored as given.
        /// </summary>
        private Decimal _fiyati = 0;
        private Decimal _uzlasmaLimit = 0;
        private String _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private Int64 _linkId = 0; 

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
        public long VergikalemiId
        {
            get { return _vergikalemiId; }
            // Marks SBTVERGIKALEMIID, so SetDegisenlerBosalt must be given that name, not
            // VergikalemiId, to null this entry.
            set { _vergikalemiId = value; _kolonAdi = "SBTVERGIKALEMIID"; }
        }
        public decimal Fiyati
        {
            get { return _fiyati; }
            set { _fiyati = value; _kolonAdi = "FIYATI"; }
        }
        public decimal UzlasmaLimit
        {
            get { return _uzlasmaLimit; }
            set { _uzlasmaLimit = value; _kolonAdi = "UZLASMALIMIT"; }
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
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
        public Nullable<DateTime> IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        public Nullable<DateTime> SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        //--------------------
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Nulls an existing entry and ignores an unknown column; the field of the same name is not
        /// used.
        /// </summary>
        public void SetDegisenlerBosalt(String _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Call straight after one setter: the value lands under that setter's column, replacing
        /// any earlier value.
        /// </summary>
        public void SetDegisenler(Object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // Skips recording when no setter has named a column since the last call.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            _kolonAdi = "";
        }
        public string GetUpdate()
        {
            string _Update = "";
            _Update = SqlVtIslem.GetUpdate(_degisenObje);
            // Update text scoped to the _id field; with _id 3 it ends "Where ID = 3".
            _Update = "Update " + _tabloAdi + " SET " + _Update + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _Update;
        }
        public string GetInsert()
        {
            string _Insert = "";
            _Insert = SqlVtIslem.GetInsert(_degisenObje);
            // Insert text for the columns recorded so far; the dictionary keeps them after this
            // call.
            _Insert = "Insert INTO " + _tabloAdi + " " + _Insert;
            return _Insert;
        }
        public string GetLog()
        {
            // Log text built from the same recorded columns as the SQL.
            string _Log = SqlVtIslem.GetLog(_degisenObje);
            return _Log;
        }
    }
}
