/*
 * Keeps one BVKBEYANDETAYGENTHKCESITLI row and a dictionary of the columns to write, keyed by
 * column name. A column setter stores the value and leaves the column name pending. SetDegisenler
 * then moves a value into the dictionary under that name and clears the name. GetInsert, GetUpdate
 * and GetLog read only that dictionary, except that GetUpdate's filter reads the BeyanId field.
 * Recorded entries stay until SetDegisenlerBosalt clears them.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;

namespace GenThk.Lib.CLib
    {
    public class BvkBeyanDetayGenThkCesitliCL
        {
        #region parametreler
        private DateTime? _encumenTarihi = null;
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;

        private bool _kayitVarmi = false;

        private bool _kayitEdildimi = false;
        private string _log = "";
        /// <summary>
        /// Holds the pending column name set by the last column setter. SetDegisenler consumes it,
        /// and an empty value means nothing is recorded.
        /// </summary>
        private string _kolonAdi = "";

        private string _sonucAciklama = "";
        private string _tabloAdi = "BVKBEYANDETAYGENTHKCESITLI";
        /// <summary>
        /// Holds recorded column values keyed by column name. Recording a name again replaces its
        /// value.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private Int64 _beyanId = 0;
        private Int64 _encumenNo = 0;
        private Int64 _ciltNo = 0;
        private Int64 _sahifeNo = 0;
        private string _donem = "";
        private decimal _matrah = 0;
        private int _taksitSayisi = 0;
        private string _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private Int64 _linkId = 0;
        #endregion
        public BvkBeyanDetayGenThkCesitliCL()
            {
            _kayitVarmi = false;
            this.SetDegisenlerBosalt();
            }
        #region new
        /// <summary>
        /// These status and text properties set no pending column name, so they never appear in the
        /// generated SQL.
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
        /// <summary>
        /// Replacing the table name changes the target of both GetUpdate and GetInsert.
        /// </summary>
        public string TabloAdi
            {
            get { return _tabloAdi; }
            set { _tabloAdi = value; }
            }
        public Dictionary<string, object> DegisenObje
            {
            get { return _degisenObje; }
            set { _degisenObje = value; }
            }
        #endregion
        #region kolonlar
        public Int64 BeyanId
            {
            get { return _beyanId; }
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
            }
        public Int64 EncumenNo
            {
            get { return _encumenNo; }
            set { _encumenNo = value; _kolonAdi = "ENCUMENNO"; }
            }
        public DateTime? EncumenTarihi
            {
            get { return _encumenTarihi; }
            // Records under ENCUMENTARIH, which differs from the property name.
            set { _encumenTarihi = value; _kolonAdi = "ENCUMENTARIH"; }
            }
        public Int64 CiltNo
            {
            get { return _ciltNo; }
            set { _ciltNo = value; _kolonAdi = "CILTNO"; }
            }
        public Int64 SahifeNo
            {
            get { return _sahifeNo; }
            set { _sahifeNo = value; _kolonAdi = "SAHIFENO"; }
            }
        public string Donem
            {
            get { return _donem; }
            set { _donem = value; _kolonAdi = "DONEM"; }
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
        /// Empties the recorded columns so the next statement starts fresh.
        /// </summary>
        public void SetDegisenlerBosalt()
            {
            _degisenObje.Clear();
            }
        /// <summary>
        /// Keeps an already recorded key but sets its value to null, and ignores a name that is not
        /// recorded. The lookup is case-sensitive. A null name throws at the first line.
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
        /// Example: CiltNo = 12, then SetDegisenler(12L), records CILTNO -&gt; 12 and clears the
        /// pending name. The value stored is param itself, which need not equal the field.
        /// </summary>
        public void SetDegisenler(System.Object param)
            {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // An empty pending name is skipped, so calling this twice in a row records only once.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
            }
        /// <summary>
        /// Builds "Update BVKBEYANDETAYGENTHKCESITLI SET ... Where BVKBEYANID = ..." from
        /// SqlVtIslem's SET text and the BeyanId field, which is 0 if never assigned.
        /// </summary>
        public string GetUpdate()
            {
            string Co = "";
            Co = SqlVtIslem.GetUpdate(_degisenObje);
            Co = "Update " + _tabloAdi + " SET " + Co + " Where BVKBEYANID = " + ObjeDonustur.KentLong(_beyanId).ToString();
            return Co;
            }
        /// <summary>
        /// Prefixes SqlVtIslem.GetInsert's text for the recorded columns with the table name.
        /// Unrecorded columns, BeyanId included, are left out.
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
