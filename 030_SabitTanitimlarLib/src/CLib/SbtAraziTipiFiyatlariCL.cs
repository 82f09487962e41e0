/*
 * Holds one row of the SBTARAZITIPIFIYATLARI table and turns the columns a caller has marked as
 * changed into Insert or Update SQL text. Each column property setter stores its value and
 * remembers the column name in _kolonAdi. The caller must then call SetDegisenler with the value
 * to write, which files it in the _degisenObje dictionary and clears the remembered name.
 * GetInsert, GetUpdate and GetLog read only that dictionary, and GetUpdate also uses the Id field
 * for its Where clause. The dictionary keeps its entries until SetDegisenlerBosalt() empties it.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.Lib.CLib
{
    [Serializable()]
    public class SbtAraziTipiFiyatlariCL
    {
        #region Private Değişkenler ...
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private bool _kayitVarmi = false;
        private string _log = "";
        /// <summary>
        /// Column name left by the last column setter; SetDegisenler consumes it and resets it to
        /// empty.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "SBTARAZITIPIFIYATLARI";
        /// <summary>
        /// Recorded columns keyed by uppercase name, holding the value passed to SetDegisenler
        /// rather than the field itself; this is the only input to GetInsert, GetUpdate and GetLog.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private long _yili = 0;
        private long _araziTipiId = 0;
        private decimal _fiyati = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #endregion

        public SbtAraziTipiFiyatlariCL()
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
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }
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
        public long Yili
        {
            get { return _yili; }
            set { _yili = value; _kolonAdi = "YILI";}
        }
        public long AraziTipiId
        {
            get { return _araziTipiId; }
            set { _araziTipiId = value; _kolonAdi = "SBTARAZITIPIID";}
        }
        public decimal Fiyati
        {
            get { return _fiyati; }
            set { _fiyati = value; _kolonAdi = "FIYATI";}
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
        /// The parameter hides the _kolonAdi field, so any pending setter name is untouched. A
        /// recorded column keeps its key but its value becomes null, so it still reaches the SQL
        /// builders; an unrecorded name is ignored, and a null argument throws at ToUpper.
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
        /// Only the latest setter's column is recorded: AraziTipiId = 7 then Fiyati = 12.5m,
        /// followed by one SetDegisenler(12.5m), records FIYATI alone. A repeated column replaces
        /// its earlier value.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// The Where clause uses the _id field through KentLong, whether or not ID was recorded.
        /// </summary>
        public string GetUpdate()
        {
            string _query = "";
            _query = SqlVtIslem.GetUpdate(_degisenObje);
            _query = "Update " + _tabloAdi + " SET " + _query + " Where ID = " + _id.KentLong();
            return _query;
        }
        public string GetInsert()
        {
            string _query = "";
            _query = SqlVtIslem.GetInsert(_degisenObje);
            _query = "Insert INTO "+_tabloAdi+" " + _query;
            return _query;
        }
        public string GetLog()
        {
            return SqlVtIslem.GetLog(_degisenObje);            
        }
        #endregion
    }
}
