/*
 * Keeps one BVKBEYANDETAYISGALIYE row and records, by column name, the values a statement should
 * write. A column setter stores its field and leaves the column name pending. SetDegisenler files
 * the given value under that name and clears it. GetInsert and GetUpdate wrap SqlVtIslem's text
 * for the recorded columns with the table name, and GetUpdate adds a filter on BeyanId. GetLog
 * returns SqlVtIslem's log text for the same columns.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;

namespace GenThk.Lib.CLib
    {
    public class BvkBeyanDetayIsgaliyeCL
        {
        #region parametreler
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;

        private bool _kayitVarmi = false;

        private bool _kayitEdildimi = false;
        private string _log = "";
        /// <summary>
        /// Holds the pending column name from the last column setter. SetDegisenler reads it and
        /// then resets it to empty.
        /// </summary>
        private string _kolonAdi = "";

        private string _sonucAciklama = "";
        private string _tabloAdi = "BVKBEYANDETAYISGALIYE";
        /// <summary>
        /// Holds the recorded column values. This dictionary is the sole source of columns for the
        /// generated statements and is only emptied by SetDegisenlerBosalt.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private Int64 _beyanId = 0;
        private int _calismaSekli = 0;
        private Int64 _sayisi = 0;
        private decimal _birimFiyati = 0;
        private decimal _isgalAlani = 0;
        private decimal _matrah = 0;
        private int _taksitSayisi = 0;
        private int _yil = 0;
        private int _donem = 0;
        private Int64 _fiyatGrubuId = 0;
        private string _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private Int64 _linkId = 0;
        #endregion
        public BvkBeyanDetayIsgaliyeCL()
            {
            _kayitVarmi = false;
            this.SetDegisenlerBosalt();
            }
        #region new
        /// <summary>
        /// These properties leave no pending column name, so they are never written to the table.
        /// </summary>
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
        public string TabloAdi
            {
            get { return _tabloAdi; }
            set { _tabloAdi = value; }
            }
        /// <summary>
        /// The getter hands out the dictionary itself, so outside edits change what the next
        /// generator produces.
        /// </summary>
        public Dictionary<string, object> DegisenObje
            {
            get { return _degisenObje; }
            set { _degisenObje = value; }
            }
        #endregion
        #region kolonlar
        /// <summary>
        /// Used by GetUpdate's filter straight from this field, recorded or not.
        /// </summary>
        public Int64 BeyanId
            {
            get { return _beyanId; }
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
            }
        public int CalismaSekli
            {
            get { return _calismaSekli; }
            set { _calismaSekli = value; _kolonAdi = "CALISMASEKLI"; }
            }
        public Int64 Sayisi
            {
            get { return _sayisi; }
            set { _sayisi = value; _kolonAdi = "SAYISI"; }
            }
        public decimal BirimFiyati
            {
            get { return _birimFiyati; }
            set { _birimFiyati = value; _kolonAdi = "BIRIMFIYATI"; }
            }
        public decimal IsgalAlani
            {
            get { return _isgalAlani; }
            set { _isgalAlani = value; _kolonAdi = "ISGALALANI"; }
            }
        public decimal Matrah
            {
            get { return _matrah; }
            set { _matrah = value; _kolonAdi = "MATRAH"; }
            }
        public int TaksitSayisi
            {
            get { return _taksitSayisi; }
            set { _taksitSayisi = value; _kolonAdi = "TAKSITSAYISI"; }
            }
        public int Yil
            {
            get { return _yil; }
            set { _yil = value; _kolonAdi = "YIL"; }
            }
        public int Donem
            {
            get { return _donem; }
            set { _donem = value; _kolonAdi = "DONEM"; }
            }
        /// <summary>
        /// Records under SBTFIYATGRUBUID, which does not match the property name, so dictionary
        /// lookups must use that key.
        /// </summary>
        public Int64 FiyatGrubuId
            {
            get { return _fiyatGrubuId; }
            set { _fiyatGrubuId = value; _kolonAdi = "SBTFIYATGRUBUID"; }
            }
        public string LogIslemNo
            {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
            }
        public Int64 IlkKayitKullaniciId
            {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
            }
        public Int64 SonKayitKullaniciId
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
        public Int64 LinkId
            {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
            }
        #endregion

        #region fonksiyonlar

        /// <summary>
        /// Clears every recorded column. Run it between statements, since the generators leave
        /// entries in place.
        /// </summary>
        public void SetDegisenlerBosalt()
            {
            _degisenObje.Clear();
            }
        /// <summary>
        /// A recorded name keeps its key with a null value. An unrecorded name is not added, and
        /// matching is case-sensitive. The parameter hides the pending-name field, which stays
        /// unchanged.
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
        /// Example: Yil = 2, then SetDegisenler(2), records YIL -&gt; 2 and clears the pending
        /// name. Setting Donem and Sayisi before one call records only SAYISI, with that call's
        /// value.
        /// </summary>
        public void SetDegisenler(System.Object param)
            {
            _kolonAdi.ToUpper();
            // Removing first avoids the exception Dictionary.Add raises for an existing key, so
            // the newest value wins.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
            }
        /// <summary>
        /// Returns "Update BVKBEYANDETAYISGALIYE SET ... Where BVKBEYANID = ...", with the filter
        /// taken from the BeyanId field.
        /// </summary>
        public string GetUpdate()
            {
            string Co = "";
            Co = SqlVtIslem.GetUpdate(_degisenObje);
            Co = "Update " + _tabloAdi + " SET " + Co + " Where BVKBEYANID = " + ObjeDonustur.KentLong(_beyanId).ToString();
            return Co;
            }
        /// <summary>
        /// The insert includes only recorded columns, in whatever form SqlVtIslem.GetInsert renders
        /// them.
        /// </summary>
        public string GetInsert()
            {
            string Co = "";
            Co = SqlVtIslem.GetInsert(_degisenObje);
            Co = "Insert INTO " + _tabloAdi + " " + Co;
            return Co;
            }
        public string GetLog()
            {
            string Co = SqlVtIslem.GetLog(_degisenObje);
            return Co;
            }
        #endregion
        }
    }
