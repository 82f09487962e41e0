/*
 * Holds one deferral detail row in fields and turns chosen columns into UPDATE text. Each mapped
 * setter stores its value and parks its column name in _kolonAdi. SetDegisenler then files its own
 * argument under that name in _degisenObje and clears the name, so every setter whose change
 * should be saved must be followed by SetDegisenler before the next setter. GetUpdate passes
 * _degisenObje to SqlVtIslem.GetUpdate for the SET list and targets the row whose ID equals the
 * _id field.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Tecil.Lib.CLib
{
    /// <summary>
    /// Record for one row of BVKTAHAKKUKTECILDETAY, an accrual line taken into a deferral, with its
    /// debt, VAT, late fee and inflation figures. Change tracking works as in the header record.
    /// </summary>
    public class BvkTahakkukTecilDetayCL
    {
        private bool _kayitVarmi = false;
        /// <summary>
        /// Holds the column of the last mapped setter until SetDegisenler uses it. Only one name is
        /// held, so two setters in a row leave only the second pending.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "BVKTAHAKKUKTECILDETAY"; // Tablonun adı
        /// <summary>
        /// Keys are upper-case column names and values are the SetDegisenler arguments. A column
        /// recorded twice keeps only the later value.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// The getters read these fields. A value set without SetDegisenler stays here and is not
        /// part of GetUpdate.
        /// </summary>
        private long _id = 0;
        private long _tahakkukTecilBaslikId = 0;
        private int _detaySira = 0;
        private long _tahakkukDetayId = 0;
        private decimal _borcTutar = 0;
        private decimal _borcKdv = 0;
        private decimal _borcToplam = 0;
        private decimal _borcGecikme = 0;
        private decimal _tefeUfe = 0;
        private decimal _tefeUfeKatsayi = 0;
        private string _aciklama = "";
        private DateTime? _vadeTarihi;
        private DateTime? _tahakkukTarihi;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;

        public BvkTahakkukTecilDetayCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        /// <summary>
        /// The change set travels with the object, so a record filled by a client is saved with
        /// the columns the client recorded.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public long Id
        {
            get { return _id; }
            // Recording Id also puts ID in the SET list. The WHERE clause uses the _id field
            // whether or not Id was recorded.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long TahakkukTecilBaslikId
        {
            get { return _tahakkukTecilBaslikId; }
            // The change-set key is the column name, which differs from the property name here and
            // for TahakkukDetayId (BVKTAHAKKUKDETAYID).
            set { _tahakkukTecilBaslikId = value; _kolonAdi = "BVKTAHAKKUKTECILBASLIKID"; }
        }
        public int DetaySira
        {
            get { return _detaySira; }
            set { _detaySira = value; _kolonAdi = "DETAYSIRA"; }
        }
        public long TahakkukDetayId
        {
            get { return _tahakkukDetayId; }
            set { _tahakkukDetayId = value; _kolonAdi = "BVKTAHAKKUKDETAYID"; }
        }
        public decimal BorcTutar
        {
            get { return _borcTutar; }
            set { _borcTutar = value; _kolonAdi = "BORCTUTAR"; }
        }
        public decimal BorcKdv
        {
            get { return _borcKdv; }
            set { _borcKdv = value; _kolonAdi = "BORCKDV"; }
        }
        public decimal BorcToplam
        {
            get { return _borcToplam; }
            set { _borcToplam = value; _kolonAdi = "BORCTOPLAM"; }
        }
        public decimal BorcGecikme
        {
            get { return _borcGecikme; }
            set { _borcGecikme = value; _kolonAdi = "BORCGECIKME"; }
        }
        public decimal TefeUfe
        {
            get { return _tefeUfe; }
            set { _tefeUfe = value; _kolonAdi = "TEFEUFE"; }
        }
        public decimal TefeUfeKatsayi
        {
            get { return _tefeUfeKatsayi; }
            set { _tefeUfeKatsayi = value; _kolonAdi = "TEFEUFEKATSAYI"; }
        }
        public string Aciklama
        {
            get { return _aciklama; }
            set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
        }
        public DateTime? VadeTarihi
        {
            get { return _vadeTarihi; }
            set { _vadeTarihi = value; _kolonAdi = "VADETARIHI"; }
        }
        public DateTime? TahakkukTarihi
        {
            get { return _tahakkukTarihi; }
            set { _tahakkukTarihi = value; _kolonAdi = "TAHAKKUKTARIHI"; }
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

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// A listed column keeps its key with a null value; a column that is not listed is not
        /// added.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // The parameter hides the _kolonAdi field, so a column left pending by a setter is not
            // touched here. A null name throws at ToUpper.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                // Re-adding with null keeps the column listed, so GetUpdate still includes it with
                // a null value.
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Call straight after one mapped setter, passing the value to record.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing first avoids the exception Dictionary.Add throws on an existing key. The
            // latest value wins.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // An empty name, meaning no setter since the last call, adds nothing.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Resetting the name keeps a repeated call from recording the same column again.
            _kolonAdi = "";
        }

        /// <summary>
        /// UPDATE text for the recorded columns of the row whose ID is the current Id.
        /// </summary>
        public string GetUpdate()
        {
            string _durum = "";
            _durum = SqlVtIslem.GetUpdate(_degisenObje);
            // For Id 7 the text ends with " Where ID = 7". The SET part is whatever
            // SqlVtIslem.GetUpdate makes of the recorded entries.
            _durum = "Update " + _tabloAdi + " SET " + _durum + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _durum;
        }
    }
}
