/*
 * Holds one EBYSBIRIMILETISIM row, pairing a DETSISNO with an EBYSBIRIMID plus audit fields, and
 * builds an UPDATE from the columns recorded through the setter-then-SetDegisenler pair. Unlike
 * the sibling beans it has no cancel flag, result text or log method, so GetUpdate is the only
 * method that reads _degisenObje.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// One row of EBYSBIRIMILETISIM, the contact record of a unit, keyed by the unit's DETSISNO.
    /// </summary>
    [Serializable]
    public class EbysBirimIletisimBean
    {
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        private string _kolonAdi = "";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        private long _id;
        private long _detsisno;
        private long _ebysBirimID;
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _linkId;
        /// <summary>
        /// Named after the EBYSBIRIMILETISIM table though exposed as DtEbysBirim; nothing in the
        /// recording path reads it.
        /// </summary>
        private DataTable _dtEbysBirim = new DataTable("EBYSBIRIMILETISIM");

        public EbysBirimIletisimBean()
        {
            SetDegisenlerBosalt();
        }

        /// <summary>
        /// KayitVarmi and KayitEdildimi are plain flags; setting them never disturbs a pending
        /// column.
        /// </summary>
        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public DataTable DtEbysBirim { get { return _dtEbysBirim; } set { _dtEbysBirim = value; } }
        public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        /// <summary>
        /// Records under DETSISNO; GetUpdate still picks the row by ID.
        /// </summary>
        public long Detsisno { get { return _detsisno; } set { _detsisno = value; _kolonAdi = "DETSISNO"; } }
        public long EbysBirimID { get { return _ebysBirimID; } set { _ebysBirimID = value; _kolonAdi = "EBYSBIRIMID"; } }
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
            _kolonAdi = _kolonAdi.ToUpperInvariant();
            // Only a column that is already recorded gets nulled; clearing an unrecorded one does
            // nothing, and passing null throws before the lookup.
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
            // Removing before adding means that recording the same column twice keeps the later
            // value: EbysBirimID = 3, SetDegisenler(3), EbysBirimID = 4, SetDegisenler(4) leaves
            // EBYSBIRIMID as 4.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            // Building the statement does not clear the record; SetDegisenlerBosalt has to be
            // called to start a fresh set of changes.
            return "Update EBYSBIRIMILETISIM SET " + SqlVtIslem.GetUpdate(_degisenObje) + " Where ID = " + ObjeDonustur.KentLong(_id);
        }
    }
}
