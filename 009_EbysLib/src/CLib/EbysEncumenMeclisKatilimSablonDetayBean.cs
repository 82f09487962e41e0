/*
 * Represents one staff entry of an attendance template and keeps a change set of column name to
 * value for building an UPDATE and a log. A column setter stores its value and names its column in
 * _kolonAdi; a following SetDegisenler records a value under that name in DegisenObje and clears
 * the name. GetUpdate writes against EBYSENCUMENKATILIMSABLONDETAY by Id, and GetLog passes the
 * same dictionary on. This class carries no DataTable, unlike the other row classes here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// One row of EBYSENCUMENKATILIMSABLONDETAY: a staff member in an attendance template.
    /// </summary>
    [Serializable]
    public class EbysEncumenMeclisKatilimSablonDetayBean
    {
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        private bool _iptalEdildimi;
        /// <summary>
        /// A pending column name that lives only until the next SetDegisenler. A later setter
        /// overwrites an earlier name that was not yet recorded.
        /// </summary>
        private string _kolonAdi = "";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        private long _id;
        private long _ebysKatilimId;
        private long _ebysPersonelId;
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _linkId;
        private string _sonucAciklama = "";

        public EbysEncumenMeclisKatilimSablonDetayBean()
        {
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        /// <summary>
        /// The column name comes from the template table, not from the property: EbysKatilimId is
        /// recorded under EBYSENCUMENKATILIMSABLONID.
        /// </summary>
        public long EbysKatilimId { get { return _ebysKatilimId; } set { _ebysKatilimId = value; _kolonAdi = "EBYSENCUMENKATILIMSABLONID"; } }
        /// <summary>
        /// For example, EbysPersonelId = 42 followed by SetDegisenler(42) leaves EBYSPERSONELID →
        /// 42 in DegisenObje.
        /// </summary>
        public long EbysPersonelId { get { return _ebysPersonelId; } set { _ebysPersonelId = value; _kolonAdi = "EBYSPERSONELID"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }

        /// <summary>
        /// Empties the recorded columns.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps a recorded column but with a null value.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // The parameter is a local copy with the field's name, so the pending column name is
            // not changed. Only a column already in the change set is reset to null.
            _kolonAdi = _kolonAdi.ToUpperInvariant();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Records the value under the column named by the setter that ran just before.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // A repeated column first loses its old entry, so its latest value wins and Add never
            // meets a duplicate key.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // An empty pending name means the previous call already consumed it, or only a
            // non-column property was set.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            // The ID in the WHERE clause is read from _id, not from the recorded ID entry. Setting
            // Id and recording it also puts ID into the SET part.
            return "Update EBYSENCUMENKATILIMSABLONDETAY SET " + SqlVtIslem.GetUpdate(_degisenObje) + " Where ID = " + ObjeDonustur.KentLong(_id);
        }

        public string GetLog()
        {
            return SqlVtIslem.GetLog(_degisenObje);
        }
    }
}
