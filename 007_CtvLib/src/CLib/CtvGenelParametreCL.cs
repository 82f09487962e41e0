/*
 * Tracks one row of table CTVGENELPARAMETRE and builds SQL text from the columns marked as
 * changed. Column-backed setters store a value and leave that column's name pending.
 * SetDegisenler(value) then records the pending name with the given value in _degisenObje, and
 * GetUpdate, GetInsert and GetLog read only that map. The table name and VergiKalemiIdCtv have
 * getters alone, so callers can change neither. GetBosalt repeats SetDegisenlerBosalt(string)
 * under another name.
 */
using BelmeRo.Lib.Vt;
using System;

namespace Ctv.Lib.CLib
{
    public class CtvGenelParametreCL
    {
        private long _id = 0;
        private string _raporBaslik1 = "";
        private string _raporBaslik2 = "";
        private string _raporBaslik3 = "";
        private string _raporBaslik4 = "";
        /// <summary>
        /// Fixed at 50 by the initializer and exposed read-only with no column name, so it never
        /// enters the change map or the generated SQL.
        /// </summary>
        private long _vergiKalemiIdCtv = 50;
        private int _tahakkukiptalmi = 0;
        private int _belediyetipi = 0;
        private string _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private Boolean _kayitVarmi = false;
        private Boolean _kayitEdildimi = false;
        private Boolean _iptalEdildimi = false;
        private long _linkId = 0;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Pending column name left by the last column-backed setter; SetDegisenler consumes it and
        /// resets it to empty.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "CTVGENELPARAMETRE";
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();

        /// <summary>
        /// Resets all three status flags and the change map, so on a new instance nothing is
        /// pending or recorded.
        /// </summary>
        public CtvGenelParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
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

        public bool IptalEdildimi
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

        /// <summary>
        /// Read-only here, so the UPDATE and INSERT text always names CTVGENELPARAMETRE.
        /// </summary>
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// Id is both the ID column and the WHERE value of GetUpdate. Recording it with
        /// SetDegisenler puts ID into the SET list as well.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; this._kolonAdi = "ID"; }
        }

        public string RaporBaslik1
        {
            get { return _raporBaslik1; }
            set { _raporBaslik1 = value; this._kolonAdi = "RAPORBASLIK1"; }
        }

        public string RaporBaslik2
        {
            get { return _raporBaslik2; }
            set { _raporBaslik2 = value; this._kolonAdi = "RAPORBASLIK2"; }
        }

        public string RaporBaslik3
        {
            get { return _raporBaslik3; }
            set { _raporBaslik3 = value; this._kolonAdi = "RAPORBASLIK3"; }
        }

        public string RaporBaslik4
        {
            get { return _raporBaslik4; }
            set { _raporBaslik4 = value; this._kolonAdi = "RAPORBASLIK4"; }
        }

        public int Tahakkukiptalmi
        {
            get { return _tahakkukiptalmi; }
            set { _tahakkukiptalmi = value; this._kolonAdi = "TAHAKKUKIPTALMI"; }
        }

        public int BelediyeTipi
        {
            get { return _belediyetipi; }
            set { _belediyetipi = value; this._kolonAdi = "BELEDIYETIPI"; }
        }

        public long VergiKalemiIdCtv
        {
            get { return _vergiKalemiIdCtv; }
        }

        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; this._kolonAdi = "LOGISLEMNO"; }
        }

        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; this._kolonAdi = "ILKKAYITKULLANICIID"; }
        }

        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; this._kolonAdi = "SONKAYITKULLANICIID"; }
        }

        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; this._kolonAdi = "ILKKAYITTARIHI"; }
        }

        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; this._kolonAdi = "SONKAYITTARIHI"; }
        }

        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; this._kolonAdi = "LINKID"; }
        }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Upper-cases the given name and sets its recorded value to null only when that key
        /// exists. The parameter hides the field, so the pending name stays as it was.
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
        /// Stores param under the pending column, replacing any earlier value for that key, and
        /// skips the add when nothing is pending; it then clears the pending name. Example:
        /// RaporBaslik1 = "A" followed by SetDegisenler("A") records RAPORBASLIK1 with "A".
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

        /// <summary>
        /// Same steps as SetDegisenlerBosalt(string): an existing key's value becomes null, missing
        /// names are ignored, and a null name throws on ToUpper.
        /// </summary>
        public void GetBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Builds "Update CTVGENELPARAMETRE SET &lt;fragment&gt; Where ID = &lt;id&gt;" from
        /// SqlVtIslem's fragment for the change map and from _id passed through KentLong. Set Id
        /// before calling so the WHERE names the intended row.
        /// </summary>
        public string GetUpdate()
        {
            string Query = "";
            Query = SqlVtIslem.GetUpdate(this._degisenObje);
            Query = "Update " + _tabloAdi + " SET " + Query + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return Query;
        }
        /// <summary>
        /// Prefixes SqlVtIslem's insert fragment with the table name; only columns recorded through
        /// SetDegisenler appear.
        /// </summary>
        public string GetInsert()
        {
            string Query = "";
            Query = SqlVtIslem.GetInsert(this._degisenObje);
            Query = "Insert INTO " + _tabloAdi + " " + Query;
            return Query;
        }
        public string GetLog()
        {
            string Query = SqlVtIslem.GetLog(this._degisenObje);
            return Query;
        }
    }
}
