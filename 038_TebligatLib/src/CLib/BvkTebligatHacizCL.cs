/*
 * Holds one seizure row linking a header id and a payment id, and builds SQL that writes only the
 * columns the caller flagged. A setter stores its value and names its column in _kolonAdi.
 * SetDegisenler then moves the value into _degisenObje and clears the name. GetInsert and
 * GetUpdate pass that dictionary to SqlVtIslem; GetUpdate selects the row by _id. SonucAciklama,
 * Log and the flags are in-memory values that never reach the generated SQL.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace Tebligat.Lib.CLib
{
    [Serializable]
    public class BvkTebligatHacizCL
    {
        #region Definitions

        private bool _kayitVarmi, _kayitEdildimi, _iptalEdildimi;
        private string _log;
        /// <summary>
        /// Starts as "" rather than null. Its setter records no column, so it is never part of an
        /// insert or update.
        /// </summary>
        private string _sonucAciklama = "";
        private string _tabloAdi = "BVKTEBHACIZ";
        /// <summary>
        /// Column name to value for every change recorded through SetDegisenler; it is the only
        /// input to the three SQL builders apart from _id.
        /// </summary>
        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();
        /// <summary>
        /// Holds one pending column name between a setter and the matching SetDegisenler call; ""
        /// after that call, null on a fresh instance.
        /// </summary>
        private string _kolonAdi;

        private long _id;
        private long _bvkTebligatBaslikId;
        private long _bvkTebOdemeID;
        private string _logIslemNo;
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId;

        #endregion

        #region Create And Dispose
        /// <summary>
        /// Sets the flags to false and clears the dictionary, leaving nothing pending.
        /// </summary>
        public BvkTebligatHacizCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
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
        }

        public Dictionary<String, Object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public Int64 Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public Int64 BvkTebOdemeId
        {
            get { return _bvkTebOdemeID; }
            // The column recorded is "BVKTEBODEMEBASLIKID", so statements built from the
            // dictionary write the payment id under that name.
            set { _bvkTebOdemeID = value; _kolonAdi = "BVKTEBODEMEBASLIKID"; }
        }
        public Int64 BvkTebligatHacizBaslikId
        {
            get { return _bvkTebligatBaslikId; }
            set { _bvkTebligatBaslikId = value; _kolonAdi = "BVKTEBHACIZBASLIKID"; }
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

        #region SetDegisen Methods

        /// <summary>
        /// Removes all recorded changes; until new ones are recorded, later statements carry no
        /// columns.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Only a column already in the dictionary gets its value replaced with null, so it remains
        /// in the next statement. The parameter hides the field, so the pending name is unchanged.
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
        /// Pairs the last setter's column name with this value. For example, LinkId = 7 then
        /// SetDegisenler(7L) stores {"LINKID": 7}. Because the name is reset to "", a repeated call
        /// without a setter stores nothing.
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

        #region Vt İşlemler

        public String GetUpdate()
        {
            string _sqlData = "";
            _sqlData = SqlVtIslem.GetUpdate(_degisenObje);
            // With Id = 15, the statement ends with " Where ID = 15"; the id in the filter does
            // not depend on whether "ID" is also in the dictionary.
            _sqlData = "Update BVKTEBHACIZ SET " + _sqlData + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sqlData;
        }

        public String GetInsert()
        {
            string _sqlData = "";
            _sqlData = SqlVtIslem.GetInsert(_degisenObje);
            _sqlData = "Insert INTO BVKTEBHACIZ " + _sqlData;
            return _sqlData;
        }

        public String GetLog()
        {
            string _sqlData = SqlVtIslem.GetLog(_degisenObje);
            return _sqlData;
        }

        #endregion
    }
}
