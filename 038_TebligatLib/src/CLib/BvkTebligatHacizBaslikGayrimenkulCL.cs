/*
 * Tracks edits to one seized real estate row and builds its UPDATE statement. Each mapped setter
 * stores the value and parks its column name in _kolonAdi. SetDegisenler then moves that name and
 * the value passed into _degisenObje, and GetUpdate turns _degisenObje into the SET list for the
 * row whose ID is the current Id. Each assignment must be followed by its SetDegisenler call
 * before the next mapped setter runs.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace Tebligat.Lib.CLib
{
    /// <summary>
    /// Record for one row of BVKTEBHACIZGAYRIMENKUL, one real estate seized under a seizure order.
    /// A mapped setter only names its column; SetDegisenler right after records the value, and only
    /// recorded columns reach the SQL.
    /// </summary>
    [Serializable]
    public class BvkTebligatHacizBaslikGayrimenkulCL
    {
        #region Definitions

        /// <summary>
        /// These flags map no column, and this record has no SonucAciklama. Their setters leave
        /// _kolonAdi as it is.
        /// </summary>
        private bool _kayitVarmi, _kayitEdildimi, _iptalEdildimi;
        /// <summary>
        /// Holds the pending column name. After Pafta = "A"; Ada = "12"; SetDegisenler("12"), only
        /// ADA = "12" is recorded.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Keyed by upper-case column name, with one entry per column, and it holds the values
        /// passed to SetDegisenler. Being a field of a [Serializable] type, it is serialized with
        /// the record.
        /// </summary>
        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();

        private long _id;
        private string _il = "";
        private string _ilce = "";
        private string _mahalleKoy = "";
        private string _mevki = "";
        /// <summary>
        /// Starts at 0, so a 0 read from the getter does not show whether the area was ever set.
        /// </summary>
        private decimal _alan;
        private string _pafta = "";
        /// <summary>
        /// Ada and Parsel are strings here, unlike the long fields with the same names on the
        /// declaration detail row.
        /// </summary>
        private string _ada = "";
        private string _parsel = "";
        private string _nitelik = "";
        private string _hacizNo = "";
        private DateTime? _haczinVerildigiTarihi;
        private DateTime? _haczinKaldirildigiTarihi;
        private long _bvkTebligatHacizBaslikId;
        private string _logIslemNo = "";
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _linkId;

        #endregion

        #region Methods

        public Boolean KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public Boolean KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        public Boolean IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public string Il
        {
            get { return _il; }
            set { _il = value; _kolonAdi = "IL"; }
        }
        public string Ilce
        {
            get { return _ilce; }
            set { _ilce = value; _kolonAdi = "ILCE"; }
        }
        public string MahalleKoy
        {
            get { return _mahalleKoy; }
            set { _mahalleKoy = value; _kolonAdi = "MAHALLEKOY"; }
        }
        public string Mevki
        {
            get { return _mevki; }
            set { _mevki = value; _kolonAdi = "MEVKI"; }
        }
        public decimal Alan
        {
            get { return _alan; }
            set { _alan = value; _kolonAdi = "ALAN"; }
        }
        public string Pafta
        {
            get { return _pafta; }
            set { _pafta = value; _kolonAdi = "PAFTA"; }
        }
        public string Ada
        {
            get { return _ada; }
            set { _ada = value; _kolonAdi = "ADA"; }
        }
        public string Parsel
        {
            get { return _parsel; }
            set { _parsel = value; _kolonAdi = "PARSEL"; }
        }
        public string Nitelik
        {
            get { return _nitelik; }
            set { _nitelik = value; _kolonAdi = "NITELIK"; }
        }
        public string HacizNo
        {
            get { return _hacizNo; }
            set { _hacizNo = value; _kolonAdi = "HACIZNO"; }
        }
        public DateTime? HaczinVerildigiTarihi
        {
            get { return _haczinVerildigiTarihi; }
            // Writes to HACIZVERILDIGITARIHI, which is spelled differently from the property, so
            // SetDegisenlerBosalt needs that column spelling.
            set { _haczinVerildigiTarihi = value; _kolonAdi = "HACIZVERILDIGITARIHI"; }
        }
        public DateTime? HaczinKaldirildigiTarihi
        {
            get { return _haczinKaldirildigiTarihi; }
            // Writes to HACIZKALDIRILDIGITARIHI. Being nullable, it stays null until assigned.
            set { _haczinKaldirildigiTarihi = value; _kolonAdi = "HACIZKALDIRILDIGITARIHI"; }
        }
        public long BvkTebligatHacizBaslikId
        {
            get { return _bvkTebligatHacizBaslikId; }
            set { _bvkTebligatHacizBaslikId = value; _kolonAdi = "BVKTEBHACIZBASLIKID"; }
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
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

        #endregion

        #region SetDegisen Methods

        /// <summary>
        /// Sets an already marked column's value to null while keeping it in the change set.
        /// Unmarked columns stay unmarked.
        /// </summary>
        public void SetDegisenlerBosalt(string kolonAdi)
        {
            // Upper-casing lets "pafta" find PAFTA. A null name throws NullReferenceException
            // here.
            kolonAdi = kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(kolonAdi))
            {
                // Removing and re-adding keeps the key with a null value, so the column is still
                // handed to SqlVtIslem.GetUpdate.
                _degisenObje.Remove(kolonAdi);
                _degisenObje.Add(kolonAdi, null);
            }
        }

        /// <summary>
        /// Records the column named by the last setter with this value. Two calls in a row add
        /// only the first; the latest value for a column wins.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // Nothing is added when no mapped setter ran since the last call, because the name is
            // then empty.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing the name ties each setter to a single SetDegisenler call.
            _kolonAdi = "";
        }
        #endregion

        #region Vt İşlemler

        public String GetUpdate()
        {
            // The SET list comes only from the change set. A field assigned without SetDegisenler
            // is not written.
            string _sqlData = SqlVtIslem.GetUpdate(_degisenObje);
            // The row key is read from _id, so Id must hold the row's key even when only other
            // columns changed.
            _sqlData = "Update BVKTEBHACIZGAYRIMENKUL SET " + _sqlData + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sqlData;
        }

        #endregion
    }
}
