/*
 * Tracks one row of table CTVYETKI holding a user id and three int fields, recording changed
 * columns for SQL generation. Setters leave a pending column name, and SetDegisenler(value) moves
 * it into _degisenObje with the given value. GetUpdate, GetInsert and GetLog pass only that map to
 * SqlVtIslem. Status, log and result text stay outside the map because their setters leave the
 * pending name alone.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;

namespace Ctv.Lib.CLib
{
    public class CtvYetkiCL
    {
        private long _id = 0;
        private long _kullaniciId = 0;
        private int _beyanduzeltme = 0;
        private int _farkTahakkukVarmı = 0;
        private int _ikiyilarasiTahakkukVarmı = 0;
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
        /// Set by each column-backed setter and reset to empty by SetDegisenler, so only the most
        /// recent setter before that call counts.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "CTVYETKI";
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();

        /// <summary>
        /// A new instance has all three status flags false, no pending column and an empty change
        /// map.
        /// </summary>
        public CtvYetkiCL()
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
        /// No setter, so the generated statements always use CTVYETKI.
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

        public long Id
        {
            get { return _id; }
            set { _id = value; this._kolonAdi = "ID"; }
        }

        /// <summary>
        /// The dictionary key differs from the property name: KullaniciId is recorded under
        /// SERVISKULLANICIID.
        /// </summary>
        public long KullaniciId
        {
            get { return _kullaniciId; }
            set { _kullaniciId = value; this._kolonAdi = "SERVISKULLANICIID"; }
        }

        /// <summary>
        /// Recorded under the key BEYANDUZETME; SetDegisenlerBosalt and GetBosalt must be given
        /// that name to reach this entry.
        /// </summary>
        public int Beyanduzeltme
        {
            get { return _beyanduzeltme; }
            set { _beyanduzeltme = value; this._kolonAdi = "BEYANDUZETME"; }
        }

        public int FarkTahakkukVarmı
        {
            get { return _farkTahakkukVarmı; }
            set { _farkTahakkukVarmı = value; this._kolonAdi = "FARKTAHAKKUKVARMI"; }
        }

        public int IkiyilarasiTahakkukVarmı
        {
            get { return _ikiyilarasiTahakkukVarmı; }
            set { _ikiyilarasiTahakkukVarmı = value; this._kolonAdi = "IKIYILARASITAHAKKUKVARMI"; }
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
        /// Upper-cases the name and nulls its recorded value only if the key exists; missing names
        /// change nothing. The pending column name is untouched because the parameter hides the
        /// field.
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
        /// Records param under the pending column, replacing any earlier entry for the same key.
        /// With no setter since the last call, the pending name is empty and nothing is added.
        /// Example: Beyanduzeltme = 1 followed by SetDegisenler(1) records BEYANDUZETME with 1.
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
        /// Identical in effect to SetDegisenlerBosalt(string).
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
        /// Builds "Update CTVYETKI SET &lt;fragment&gt; Where ID = &lt;id&gt;", with the fragment
        /// from SqlVtIslem.GetUpdate over the change map and the id from _id through KentLong.
        /// </summary>
        public string GetUpdate()
        {
            string Query = "";
            Query = SqlVtIslem.GetUpdate(this._degisenObje);
            Query = "Update " + _tabloAdi + " SET " + Query + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return Query;
        }
        /// <summary>
        /// Only recorded columns reach the INSERT text; a field set without SetDegisenler is left
        /// out.
        /// </summary>
        public string GetInsert()
        {
            string Query = "";
            Query = SqlVtIslem.GetInsert(this._degisenObje);
            Query = "Insert INTO " + _tabloAdi + " " + Query;
            return Query;
        }
        /// <summary>
        /// Log text comes from SqlVtIslem over the same change map used for UPDATE and INSERT.
        /// </summary>
        public string GetLog()
        {
            string Query = SqlVtIslem.GetLog(this._degisenObje);
            return Query;
        }
    }
}
