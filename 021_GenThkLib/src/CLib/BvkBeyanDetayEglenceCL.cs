/*
 * Keeps one BVKBEYANDETAYEGLENCE row in typed fields and tracks the columns to write in a
 * dictionary keyed by column name. Callers set a column property, which leaves its column name
 * pending, and then call SetDegisenler with the value to record. GetInsert and GetUpdate turn the
 * recorded columns into SQL text through SqlVtIslem. GetLog produces log text from the same
 * recorded columns. Because recording only happens through SetDegisenler, a property that was only
 * assigned is left out of every generated statement.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;

namespace GenThk.Lib.CLib
    {
    public class BvkBeyanDetayEglenceCL
        {
        #region parametreler
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;

        private bool _kayitVarmi = false;

        private bool _kayitEdildimi = false;
        private string _log = "";
        /// <summary>
        /// Holds the column name waiting for the next SetDegisenler call. It is reset to empty once
        /// that call records it, and a later setter replaces it.
        /// </summary>
        private string _kolonAdi = "";

        private string _sonucAciklama = "";
        private string _tabloAdi = "BVKBEYANDETAYEGLENCE";
        /// <summary>
        /// Holds the recorded changes, one entry per column name. This is everything GetInsert,
        /// GetUpdate and GetLog see.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private Int64 _beyanId = 0;
        private Int64 _biletSayisi = 0;
        private decimal _biletBirimFiyati = 0;
        private decimal _biletTutari = 0;
        private decimal _kurumOrani = 0;
        private decimal _muesseseOrani = 0;
        private decimal _kurumHissesi = 0;
        private decimal _muesseseHissesi = 0;
        private decimal _matrah = 0;
        private int _taksitSayisi = 0;
        private string _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private Int64 _linkId = 0;
        #endregion
        public BvkBeyanDetayEglenceCL()
            {
            _kayitVarmi = false;
            this.SetDegisenlerBosalt();
            }
        #region new
        /// <summary>
        /// Assigning these bookkeeping properties leaves no pending column name, so they are not
        /// written to the table.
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
        /// Returns the live dictionary, so entries added or removed through it, or a dictionary
        /// swapped in here, are what the generators read next.
        /// </summary>
        public Dictionary<string, object> DegisenObje
            {
            get { return _degisenObje; }
            set { _degisenObje = value; }
            }
        #endregion
        #region kolonlar
        /// <summary>
        /// GetUpdate filters on this field's value even when it is not among the recorded columns.
        /// </summary>
        public Int64 BeyanId
            {
            get { return _beyanId; }
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
            }
        public Int64 BiletSayisi
            {
            get { return _biletSayisi; }
            set { _biletSayisi = value; _kolonAdi = "BILETSAYISI"; }
            }
        public decimal BiletBirimFiyati
            {
            get { return _biletBirimFiyati; }
            set { _biletBirimFiyati = value; _kolonAdi = "BILETBIRIMFIYATI"; }
            }
        public decimal BiletTutari
            {
            get { return _biletTutari; }
            set { _biletTutari = value; _kolonAdi = "BILETTUTARI"; }
            }
        public decimal KurumOrani
            {
            get { return _kurumOrani; }
            set { _kurumOrani = value; _kolonAdi = "KURUMORANI"; }
            }
        public decimal MuesseseOrani
            {
            get { return _muesseseOrani; }
            set { _muesseseOrani = value; _kolonAdi = "MUESSESEORANI"; }
            }
        public decimal KurumHissesi
            {
            get { return _kurumHissesi; }
            set { _kurumHissesi = value; _kolonAdi = "KURUMHISSESI"; }
            }
        public decimal MuesseseHissesi
            {
            get { return _muesseseHissesi; }
            set { _muesseseHissesi = value; _kolonAdi = "MUESSESEHISSESI"; }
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
        /// Drops all recorded columns. No generator does this itself, so earlier entries carry into
        /// the next statement until this runs.
        /// </summary>
        public void SetDegisenlerBosalt()
            {
            _degisenObje.Clear();
            }
        /// <summary>
        /// Only affects a name that is already recorded: its key is kept with a null value. A name
        /// that was never recorded stays absent. The parameter shadows the field of the same name,
        /// so any pending name is untouched.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
            {
            _kolonAdi.ToUpper();
            // Keys are compared with the dictionary's default case-sensitive comparer, so the name
            // has to match the recorded key exactly, such as "BILETSAYISI".
            if (_degisenObje.ContainsKey(_kolonAdi))
                {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
                }
            }
        /// <summary>
        /// Example: BiletSayisi = 5, then SetDegisenler(5L), records BILETSAYISI -&gt; 5. A later
        /// BiletSayisi = 7, then SetDegisenler(7L), replaces the entry with 7. Calling
        /// SetDegisenler with no setter before it records nothing, because the pending name is
        /// empty.
        /// </summary>
        public void SetDegisenler(System.Object param)
            {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
            }
        /// <summary>
        /// Produces "Update BVKBEYANDETAYEGLENCE SET ... Where BVKBEYANID = ...". The SET part
        /// comes from SqlVtIslem over the recorded columns, and the filter comes from the BeyanId
        /// field.
        /// </summary>
        public string GetUpdate()
            {
            string Co = "";
            Co = SqlVtIslem.GetUpdate(_degisenObje);
            Co = "Update " + _tabloAdi + " SET " + Co + " Where BVKBEYANID = " + ObjeDonustur.KentLong(_beyanId).ToString();
            return Co;
            }
        /// <summary>
        /// The column and value text after the table name comes wholly from SqlVtIslem.GetInsert
        /// over the recorded columns.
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
