/*
 * Holds one debt line of a payment order and builds an UPDATE for BVKTEBODEMEDETAY from the
 * columns marked on it. A mapped setter stores its value and leaves its column key in _kolonAdi.
 * SetDegisenler then moves that key and its argument into _degisenObje, and GetUpdate passes that
 * dictionary to SqlVtIslem.GetUpdate and appends a WHERE on _id. A line refers to its header only
 * through the number in BvkTebligatOdemeBaslikId.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace Tebligat.Lib.CLib
{
    /// <summary>
    /// Record for one row of BVKTEBODEMEDETAY, one debt line of a payment order. A mapped setter
    /// only names its column; SetDegisenler right after records the value, and only recorded
    /// columns reach the SQL.
    /// </summary>
    [Serializable]
    public class BvkTebligatOdemeDetayCL
    {
        #region Definitions

        private bool _kayitVarmi, _kayitEdildimi, _iptalEdildimi;
        private string _sonucAciklama = "";
        /// <summary>
        /// Holds only the latest mapped setter's key. Two setters before one SetDegisenler call
        /// leave just the second key pending.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Keys are uppercase column keys, and values are the arguments passed to SetDegisenler.
        /// Nothing in this class ever removes an entry for good.
        /// </summary>
        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();

        private long _id;
        /// <summary>
        /// This is stored under BVKTEBODEMEBASLIKID. Like any other column, it reaches the SQL only
        /// when recorded.
        /// </summary>
        private long _bvkTebligatOdemeBaslikId;
        private long _detaySira;
        private long _bvkTahakkukDetayId;
        private decimal _borcTutar;
        private decimal _borcKdv;
        /// <summary>
        /// Nothing here derives BorcToplam from BorcTutar, BorcKdv or BorcGecikme. Each amount is
        /// set and recorded on its own, so a changed part does not change the total.
        /// </summary>
        private decimal _borcToplam;
        private decimal _borcGecikme;
        private string _aciklama = "";
        private string _yilTaksit = "";
        private DateTime? _vadeTarihi;
        private DateTime? _tahakkuTarihi;
        private int _iptalDurumu;
        private long _dosyaNo;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId;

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

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long BvkTebligatOdemeBaslikId
        {
            get { return _bvkTebligatOdemeBaslikId; }
            set { _bvkTebligatOdemeBaslikId = value; _kolonAdi = "BVKTEBODEMEBASLIKID"; }
        }
        public long DetaySira
        {
            get { return _detaySira; }
            set { _detaySira = value; _kolonAdi = "DETAYSIRA"; }
        }
        public long BvkTahakkukDetayId
        {
            get { return _bvkTahakkukDetayId; }
            set { _bvkTahakkukDetayId = value; _kolonAdi = "BVKTAHAKKUKDETAYID"; }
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
        public string Aciklama
        {
            get { return _aciklama; }
            set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
        }
        public string YilTaksit
        {
            get { return _yilTaksit; }
            set { _yilTaksit = value; _kolonAdi = "YILTAKSIT"; }
        }
        public DateTime? VadeTarihi
        {
            get { return _vadeTarihi; }
            set { _vadeTarihi = value; _kolonAdi = "VADETARIHI"; }
        }
        public DateTime? TahakkuTarihi
        {
            get { return _tahakkuTarihi; }
            // The key is TAHAKKUKTARIHI, spelled differently from the property.
            set { _tahakkuTarihi = value; _kolonAdi = "TAHAKKUKTARIHI"; }
        }
        public int IptalDurumu
        {
            get { return _iptalDurumu; }
            set { _iptalDurumu = value; _kolonAdi = "IPTALDURUMU"; }
        }
        public long DosyaNo
        {
            get { return _dosyaNo; }
            set { _dosyaNo = value; _kolonAdi = "DOSYANO"; }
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

        #endregion

        #region SetDegisen Methods

        /// <summary>
        /// Sets an already marked column's value to null while keeping it in the change set.
        /// Unmarked columns stay unmarked.
        /// </summary>
        public void SetDegisenlerBosalt(string kolonAdi)
        {
            // Matching uses the current culture's upper-casing, so passing the uppercase key
            // exactly as a setter writes it always matches. A null argument throws.
            kolonAdi = kolonAdi.ToUpper();
            // An unrecorded key is ignored, so this can only null a column that SetDegisenler
            // already put in the set. For example, a recorded BORCKDV entry becomes BORCKDV with
            // null.
            if (_degisenObje.ContainsKey(kolonAdi))
            {
                _degisenObje.Remove(kolonAdi);
                _degisenObje.Add(kolonAdi, null);
            }
        }

        /// <summary>
        /// Records the column named by the last setter with this value. Two calls in a row add
        /// only the first; the latest value for a column wins.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing first keeps Add from throwing on a repeat. BorcTutar = 10;
            // SetDegisenler(10m); BorcTutar = 12; SetDegisenler(12m) leaves BORCTUTAR holding 12.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // With no pending key, the call records nothing.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing the slot means a second call with no setter before it adds nothing.
            _kolonAdi = "";
        }
        #endregion

        #region Vt İşlemler

        public String GetUpdate()
        {
            // The change set is passed whole and kept, so entries from earlier edits appear again
            // in every later statement.
            string _sqlData = SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE value comes from the _id field. If _id is 7, the statement ends with "
            // Where ID = " and 7 as returned by ObjeDonustur.KentLong.
            _sqlData = "Update BVKTEBODEMEDETAY SET " + _sqlData + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sqlData;
        }

        #endregion
    }
}
