/*
 * Holds one row of the SBTASINMAPAYICETVELI table, made of Kodu, the int columns Yas0003 to Yas76
 * and audit fields. It builds Insert and Update SQL from only the columns marked as changed. A
 * setter stores the value and remembers its column name, and a following SetDegisenler call copies
 * the given value into the _degisenObje dictionary under that name. GetInsert and GetUpdate hand
 * that dictionary to SqlVtIslem and add the table name, which is written as a literal in both.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.Lib.CLib
{
    [Serializable()]
    public class SbtAsinmaPayiCL
    {
        #region Private Değişkenler ...
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private bool _kayitVarmi = false;
        /// <summary>
        /// Pending column name set by each column setter; it is empty after SetDegisenler.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Columns recorded for the next statement; they stay across GetInsert and GetUpdate until
        /// SetDegisenlerBosalt() clears them.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private long _kodu = 0;
        private int _yas0003 = 0;
        private int _yas0405 = 0;
        private int _yas0610 = 0;
        private int _yas1115 = 0;
        private int _yas1620 = 0;
        private int _yas2130 = 0;
        private int _yas3140 = 0;
        private int _yas4150 = 0;
        private int _yas5175 = 0;
        private int _yas76 = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #endregion

        /// <summary>
        /// Starts with an empty change list, so the first statement holds only columns recorded
        /// after construction.
        /// </summary>
        public SbtAsinmaPayiCL()
        {
            this._kayitVarmi = false;
            this.SetDegisenlerBosalt();
        }

        #region Public Değişkenler ...
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        /// <summary>
        /// Replacing the dictionary replaces the whole change list the SQL builders read; a null
        /// here makes SetDegisenler and both SetDegisenlerBosalt overloads throw.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID";}
        }
        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value; _kolonAdi = "KODU";}
        }
        public int Yas0003
        {
            get { return _yas0003; }
            set { _yas0003 = value; _kolonAdi = "YAS0003";}
        }
        public int Yas0405
        {
            get { return _yas0405; }
            set { _yas0405 = value; _kolonAdi = "YAS0405";}
        }
        public int Yas0610
        {
            get { return _yas0610; }
            set { _yas0610 = value; _kolonAdi = "YAS0610";}
        }
        public int Yas1115
        {
            get { return _yas1115; }
            set { _yas1115 = value; _kolonAdi = "YAS1115";}
        }
        public int Yas1620
        {
            get { return _yas1620; }
            set { _yas1620 = value; _kolonAdi = "YAS1620";}
        }
        public int Yas2130
        {
            get { return _yas2130; }
            set { _yas2130 = value; _kolonAdi = "YAS2130";}
        }
        public int Yas3140
        {
            get { return _yas3140; }
            set { _yas3140 = value; _kolonAdi = "YAS3140";}
        }
        public int Yas4150
        {
            get { return _yas4150; }
            set { _yas4150 = value; _kolonAdi = "YAS4150";}
        }
        public int Yas5175
        {
            get { return _yas5175; }
            set { _yas5175 = value; _kolonAdi = "YAS5175";}
        }
        public int Yas76
        {
            get { return _yas76; }
            set { _yas76 = value; _kolonAdi = "YAS76";}
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO";}
        }
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID";}
        }
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID";}
        }
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI";}
        }
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI";}
        }
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID";}
        }
        #endregion
        #region Nesne Metodları ...
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Nulls a recorded column's value without removing it, so the column stays in the next
        /// statement; names not yet recorded are ignored.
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
        /// Records the argument, not the property's field, under the pending name, so the two can
        /// differ; a call with no setter before it adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// The table name is written here and in GetInsert, so both literals must change together;
        /// the row is matched on the _id field via KentLong.
        /// </summary>
        public string GetUpdate()
        {
            string _query = "";
            _query = SqlVtIslem.GetUpdate(_degisenObje);
            _query = "Update SBTASINMAPAYICETVELI SET " + _query + " Where ID = " + _id.KentLong();
            return _query;
        }
        /// <summary>
        /// Id is part of the insert only if its setter was followed by SetDegisenler.
        /// </summary>
        public string GetInsert()
        {
            string _query = "";
            _query = SqlVtIslem.GetInsert(_degisenObje);
            _query = "Insert INTO SBTASINMAPAYICETVELI " + _query;
            return _query;
        }
        #endregion
    }
}
