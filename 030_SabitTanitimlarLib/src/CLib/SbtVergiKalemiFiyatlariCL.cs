/*
 * Holds one SBTVERGIKALEMIFIYATLARI row, which links a price group and a tax item to a yearly
 * price, with the same change tracking as the other row classes. Setters for the id, year and
 * price fields name their column in _kolonAdi, SetDegisenler copies that column and a value into
 * _degisenObje, and GetUpdate, GetInsert and GetLog build text from that dictionary through
 * SqlVtIslem. The embedded FiyatGrubu and VergiKalemi objects only carry related data: their
 * setters name no column, so they never reach the generated SQL. Unlike the other row classes,
 * TabloAdi can be changed here, which changes the table that both SQL builders use.
 */
using System;
using System.Collections.Generic;


using BelmeRo.Lib.Vt;
using Kent.Common;

namespace SabitTanitimlar.Lib.CLib
{
    [Serializable]
    public class SbtVergiKalemiFiyatlariCL
    {
        private DateTime? _ilkKayitTarihi, _sonKayitTarihi;
        private bool _kayitVarmi = false;
        /// <summary>
        /// _tabloAdi is used by both SQL builders and can be replaced through TabloAdi.
        /// </summary>
        private string _log = "", _kolonAdi = "", _tabloAdi = "SBTVERGIKALEMIFIYATLARI";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private int _yili = 0;
        private long _fiyatGrubuId = 0, _vergiKalemiId = 0;
        /// <summary>
        /// Each instance builds its own empty price-group and tax-item objects, so these references
        /// are never null until a caller assigns null.
        /// </summary>
        private SbtFiyatGrubuCL _fiyatGrubu = new SbtFiyatGrubuCL();
        private SbtVergiKalemiCL _vergiKalemi = new SbtVergiKalemiCL();
        private decimal _fiyati = 0;
        private String _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0, _sonKayitKullaniciId = 0, _linkId = 0;

        /// <summary>
        /// A new instance starts with no record flag set and no recorded changes.
        /// </summary>
        public SbtVergiKalemiFiyatlariCL()
        {
            _kayitVarmi = false;
            this.SetDegisenlerBosalt();
        }
        #region Classa Ozel Alanlar
        public Boolean KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        /// <summary>
        /// Assigning a different name here makes GetUpdate and GetInsert target that table.
        /// </summary>
        public String TabloAdi
        {
            get { return _tabloAdi; }
            set { _tabloAdi = value; }
        }
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        #endregion Classa Ozel Alanlar
        #region Classa Ait Ozellikler
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public int Yili
        {
            get { return _yili; }
            set { _yili = value; _kolonAdi = "YILI"; }
        }
        public long FiyatGrubuId
        {
            get { return _fiyatGrubuId; }
            set { _fiyatGrubuId = value; _kolonAdi = "SBTFIYATGRUBUID"; }
        }
        /// <summary>
        /// Replacing the linked object records nothing; only FiyatGrubuId names the SBTFIYATGRUBUID
        /// column.
        /// </summary>
        public SbtFiyatGrubuCL FiyatGrubu
        {
            get { return _fiyatGrubu; }
            set { _fiyatGrubu = value; }
        }
        public long VergiKalemiId
        {
            get { return _vergiKalemiId; }
            set { _vergiKalemiId = value; _kolonAdi = "SBTVERGIKALEMIID"; }
        }
        /// <summary>
        /// The linked tax item is kept separately from VergiKalemiId: setting one does not update
        /// the other, and only the id is a tracked column.
        /// </summary>
        public SbtVergiKalemiCL VergiKalemi
        {
            get { return _vergiKalemi; }
            set { _vergiKalemi = value; }
        }
        /// <summary>
        /// The price is recorded under VERGIFIYATI, not FIYATI, so look it up under that key in
        /// DegisenObje.
        /// </summary>
        public decimal Fiyati
        {
            get { return _fiyati; }
            set { _fiyati = value; _kolonAdi = "VERGIFIYATI"; }
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        public long SonKayitKullaniciId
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
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }
        #endregion Classa Ait Ozellikler
        #region Generic Metodlar
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Upper-cases the name; if the column is recorded, its value is set to null and the key
        /// stays, and otherwise nothing happens.
        /// </summary>
        public void SetDegisenlerBosalt(String _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Must follow the setter whose column it records; a repeated column keeps only its latest
        /// value, and _kolonAdi is emptied afterwards.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Uses the current _tabloAdi, so a table name set through TabloAdi applies here; the row
        /// is chosen by _id.
        /// </summary>
        public String GetUpdate()
        {
            String _sql = "";
            _sql = SqlVtIslem.GetUpdate(_degisenObje);
            _sql = "Update " + _tabloAdi + " SET " + _sql + " Where ID = " + _id.KentLong().ToString();
            return _sql;
        }
        public String GetInsert()
        {
            String _sql = "";
            _sql = SqlVtIslem.GetInsert(_degisenObje);
            _sql = "Insert INTO " + _tabloAdi + " " + _sql;
            return _sql;
        }
        /// <summary>
        /// Returns the log text from the recorded changes, apart from the Log property.
        /// </summary>
        public String GetLog()
        {
            String _logKayit = SqlVtIslem.GetLog(_degisenObje);
            return _logKayit;
        }
        #endregion Generic Metodlar
    }
}
