/*
 * Holds one BVKBEYANDETAYEMANET row and turns the columns marked as changed into SQL text. Each
 * column setter stores its value and records that column's name as pending; SetDegisenler then
 * files the given value under the pending name in DegisenObje and clears it. Every setter must
 * therefore be followed by its SetDegisenler call before another column is set. GetInsert,
 * GetUpdate and GetLog pass only DegisenObje to SqlVtIslem, so a property set without
 * SetDegisenler never reaches the SQL, and the bool flags, Log and SonucAciklama are never read by
 * them.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Emanet.Lib.CLib
{
    public class BvkBeyanDetayEmanetCL
    {
        #region "Kolonlar"
        private Nullable<DateTime> _emanetTarihi;
        private Nullable<DateTime> _ilkKayitTarihi;
        private Nullable<DateTime> _sonKayitTarihi;
        #endregion

        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private string _log = "";
        /// <summary>
        /// The pending column name: each column setter writes it, and SetDegisenler reads it and
        /// resets it to empty.
        /// </summary>
        private string _kolonAdi = "";
        private string _sonucAciklama = "";
        private string _tabloAdi = "BVKBEYANDETAYEMANET";
        /// <summary>
        /// Maps column name to value for every column recorded since the last clear; recording a
        /// column again replaces its earlier value, so each column has one key.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        #region "Değişkenler"
        private long _beyanId = 0;
        private string _belgeNo = "";
        private decimal _matrah = 0;
        private string _ilgili = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #endregion



        public BvkBeyanDetayEmanetCL()
        {
            _kayitVarmi = false;
            this.SetDegisenlerBosalt();
        }


        #region "Set - Get"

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

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        /// <summary>
        /// TabloAdi is settable, and GetInsert and GetUpdate read the field at call time, so
        /// changing it changes the table both statements name.
        /// </summary>
        public string TabloAdi
        {
            get { return _tabloAdi; }
            set { _tabloAdi = value; }
        }

        /// <summary>
        /// Replacing DegisenObje swaps the dictionary that every builder reads; if it is set to
        /// null, SetDegisenler and both clear methods throw NullReferenceException.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// Besides being a column, BeyanId is the key GetUpdate puts in its Where clause, so it
        /// must hold the row's id before GetUpdate is called, even if it was never recorded as
        /// changed.
        /// </summary>
        public long BeyanId
        {
            get { return _beyanId; }
            set
            {
                _beyanId = value;
                _kolonAdi = "BVKBEYANID";
            }
        }

        public string BelgeNo
        {
            get { return _belgeNo; }
            set
            {
                _belgeNo = value;
                _kolonAdi = "BELGENO";
            }
        }

        public decimal Matrah
        {
            get { return _matrah; }
            set
            {
                _matrah = value;
                _kolonAdi = "MATRAH";
            }
        }

        public Nullable<DateTime>  EmanetTarihi
        {
            get { return _emanetTarihi; }
            set
            {
                _emanetTarihi = value;
                _kolonAdi = "EMANETTARIHI";
            }
        }

        public string Ilgili
        {
            get { return _ilgili; }
            set
            {
                _ilgili = value;
                _kolonAdi = "ILGILI";
            }
        }

        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }

        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }

        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }

        public Nullable<DateTime> IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }

        public Nullable<DateTime> SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }

        public long LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }

        #endregion

        #region "DegisenlerTekrar"
        /// <summary>
        /// Drops every recorded change, so the next GetInsert or GetUpdate is built from an empty
        /// dictionary.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Upper-cases the given name and, only if that column is already recorded, keeps the key
        /// but sets its value to null. An unrecorded name is ignored, and a null name throws
        /// NullReferenceException from ToUpper. The parameter hides the field of the same name, so
        /// the pending column is not affected.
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
        /// Records param under the pending column, replacing any earlier value, then clears the
        /// pending name. Example: after Matrah = 150 the pending name is MATRAH, and
        /// SetDegisenler(150m) stores DegisenObje["MATRAH"] = 150m. If no setter has run since the
        /// last call, the name is empty, the length check skips the add and param is dropped. The
        /// stored value is param, not the property, so the two can differ.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();

            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            _kolonAdi = "";
        }
        #endregion

        #region "Metotlar"


        /// <summary>
        /// Wraps the SET text that SqlVtIslem builds from DegisenObje as "Update
        /// BVKBEYANDETAYEMANET SET ... Where BVKBEYANID = " followed by BeyanId converted by
        /// ObjeDonustur.KentLong.
        /// </summary>
        public string GetUpdate()
        {
            string _degerler = "";
            _degerler = SqlVtIslem.GetUpdate(_degisenObje);

            _degerler = "Update " + _tabloAdi + " SET " + _degerler + " Where BVKBEYANID = " + ObjeDonustur.KentLong(_beyanId);

            return _degerler;
        }

        /// <summary>
        /// Prefixes SqlVtIslem's rendering of DegisenObje with "Insert INTO" and the table name;
        /// only the dictionary is passed, so unrecorded properties and the flags cannot appear.
        /// </summary>
        public string GetInsert()
        {
            string _degerler = "";

            _degerler = SqlVtIslem.GetInsert(_degisenObje);

            _degerler = "Insert INTO " + _tabloAdi + " " + _degerler;

            return _degerler;

        }


        /// <summary>
        /// Loglama yapıldığında GetLog ile insert veya update edilen sql komutu log değerine set ediliyor.
        /// </summary>
        public string GetLog()
        {
            // The local _log hides the field, so the Log property is not changed here; the caller
            // receives the text only as the return value.
            string _log = SqlVtIslem.GetLog(_degisenObje);

            return _log;
        }

        #endregion
    }
}
