/*
 * Mirrors one row of a bulk seizure notice's list in memory and produces an UPDATE on
 * TOPLUHACIZBILDIRISIDETAY for just the columns a caller recorded. Writing a mapped property
 * stores its field and remembers its column, and SetDegisenler pairs that column with a value in
 * _degisenObje. SetDegisenlerBosalt can later null a paired column, and GetUpdate reads the pairs
 * and the key. The pairing relies on each setter being followed at once by SetDegisenler, since
 * _kolonAdi holds a single name.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace Tebligat.Lib.CLib
{
    /// <summary>
    /// Record for one row of TOPLUHACIZBILDIRISIDETAY, one seizure order listed in a bulk seizure
    /// notice. A mapped setter only names its column; SetDegisenler right after records the value,
    /// and only recorded columns reach the SQL.
    /// </summary>
    [Serializable]
    public class TopluHacizBildirisiDetayCL
    {
        #region Definitions

        private bool _kayitVarmi, _kayitEdildimi, _iptalEdildimi;
        private string _sonucAciklama = "";
        private string _kolonAdi = "";
        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();

        /// <summary>
        /// Only the setters of these mapped fields write _kolonAdi. Their values reach the SQL only
        /// through what SetDegisenler is handed, apart from _id in the WHERE clause.
        /// </summary>
        private long _id;
        private long _topluBildiriBaslikId;
        private long _hacizBaslikId;
        private long _detaySira;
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

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long TopluBildiriBaslikId
        {
            get { return _topluBildiriBaslikId; }
            // A second mapped setter before SetDegisenler overwrites the pending name:
            // TopluBildiriBaslikId = 1, then HacizBaslikId = 2, then SetDegisenler(2) records only
            // HACIZBASLIKID.
            set { _topluBildiriBaslikId = value; _kolonAdi = "TOPLUBILDIRIBASLIKID"; }
        }
        public long HacizBaslikId
        {
            get { return _hacizBaslikId; }
            set { _hacizBaslikId = value; _kolonAdi = "HACIZBASLIKID"; }
        }
        public long DetaySira
        {
            get { return _detaySira; }
            set { _detaySira = value; _kolonAdi = "DETAYSIRA"; }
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

        public void SetDegisenlerBosalt(string kolonAdi)
        {
            // A null kolonAdi throws here, before any lookup.
            kolonAdi = kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(kolonAdi))
            {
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
            // When the pending name is empty the Add is skipped, and the Remove above found
            // nothing because no "" key is ever added, so the dictionary is unchanged.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        #endregion

        #region Vt İşlemler

        public String GetUpdate()
        {
            string _sqlData = SqlVtIslem.GetUpdate(_degisenObje);
            // The table name and key are fixed here, and the SET part depends only on
            // _degisenObje; with nothing recorded, it is whatever SqlVtIslem.GetUpdate returns for
            // an empty dictionary.
            _sqlData = "Update TOPLUHACIZBILDIRISIDETAY SET " + _sqlData + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sqlData;
        }

        #endregion
    }
}
