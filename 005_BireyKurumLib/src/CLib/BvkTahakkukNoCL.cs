/*
 * Holds one row of the BVKTAHAKKUKNO table, with a module code, a year, a number and audit
 * columns, and produces SQL text from only the columns recorded as changed. A column setter marks
 * its column name as pending, and SetDegisenler(value) stores that name with the given value.
 * GetUpdate and GetInsert wrap SqlVtIslem's output with the table name, and updates also get a
 * WHERE on Id. Nothing here increments or checks TahakkukNo; every value comes from the caller.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace BireyKurum.Lib.CLib
{
    public class BvkTahakkukNoCL
    {
        private bool _kayitVarmi = false;
        private string _log = "";
        /// <summary>
        /// Pending column name: set by a column setter, used and emptied by SetDegisenler.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "BVKTAHAKKUKNO"; // Tablonun adı
        /// <summary>
        /// Change set of upper-case column name to recorded value; columns never recorded are left
        /// out of the statements.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private int _modulKodu = 0;
        private int _yili = 0;
        private long _tahakkukNo = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;

        public BvkTahakkukNoCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }

        /// <summary>
        /// Exposed for callers; nothing in this class reads it.
        /// </summary>
        public bool KayitVarmi { get => _kayitVarmi; set => _kayitVarmi = value; }

        public string Log { get => _log; set => _log = value; }

        public string TabloAdi { get => _tabloAdi; set => _tabloAdi = value; }

        /// <summary>
        /// Returns the live dictionary; replacing it with null makes the Set methods throw.
        /// </summary>
        public Dictionary<string, object> DegisenObje { get => _degisenObje; set => _degisenObje = value; }

        public long Id
        {
            get => _id; 
            set { _id = value; _kolonAdi = "ID"; }
        }
        public int ModulKodu
        {
            get => _modulKodu;
            set { _modulKodu = value; _kolonAdi = "MODULKODU"; }
        }
        public int Yili
        {
            get => _yili;
            set { _yili = value; _kolonAdi = "YILI"; }
        }
        /// <summary>
        /// Example: after TahakkukNo = 15, SetDegisenler(15) records TAHAKKUKNO -&gt; 15; assigning
        /// the property alone does not reach the SQL.
        /// </summary>
        public long TahakkukNo
        {
            get => _tahakkukNo;
            set { _tahakkukNo = value; _kolonAdi = "TAHAKKUKNO"; }
        }
        public string LogIslemNo
        {
            get => _logIslemNo;
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
        public long IlkKayitKullaniciId
        {
            get => _ilkKayitKullaniciId;
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        public long SonKayitKullaniciId
        {
            get => _sonKayitKullaniciId;
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }
        public DateTime? IlkKayitTarihi
        {
            get => _ilkKayitTarihi;
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        public DateTime? SonKayitTarihi
        {
            get => _sonKayitTarihi;
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps a recorded column but makes its value null; the parameter hides the field,
        /// unrecorded columns stay absent, and a null argument throws.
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
        /// Stores the pending name with param, replacing any earlier value for that column, skips
        /// empty names, and then clears the pending name.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            string _durum = "";
            _durum = SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE uses the Id field even if ID was never recorded.
            _durum = "Update " + _tabloAdi + " SET " + _durum + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _durum;
        }
        public string GetInsert()
        {
            string _durum = "";
            _durum = SqlVtIslem.GetInsert(_degisenObje);
            // Table name plus SqlVtIslem's insert text for the recorded columns.
            _durum = "Insert INTO " + _tabloAdi + " " + _durum;
            return _durum;
        }

        public string GetLog()
        {
            string _durum = SqlVtIslem.GetLog(_degisenObje);
            return _durum;
        }

    }



}
