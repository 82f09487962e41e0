/*
 * Holds one seizure detail line, covering debt amounts, dates, ordering and cancellation fields,
 * and builds SQL from the columns the caller marks as changed. Every column setter stores its
 * value and leaves the column name in _kolonAdi. The caller must then call SetDegisenler with the
 * value, which records the pair in _degisenObje and clears the name. GetInsert, GetUpdate and
 * GetLog feed that dictionary to SqlVtIslem, and GetUpdate limits the update to the row whose ID
 * equals _id. SonucAciklama is kept only in memory.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace Tebligat.Lib.CLib
{
    [Serializable]
    public class BvkTebligatHacizDetayCL
    {
        #region Definitions

        private bool _kayitVarmi, _kayitEdildimi, _iptalEdildimi;
        private string _log;
        /// <summary>
        /// Returned by TabloAdi; GetUpdate and GetInsert repeat the name as literal text rather
        /// than reading this field.
        /// </summary>
        private string _tabloAdi = "BVKTEBHACIZDETAY";
        /// <summary>
        /// Defaults to "" and has no column, so its value never enters the change dictionary.
        /// </summary>
        private string _sonucAciklama = "";
        /// <summary>
        /// Recorded changes keyed by column name; the decimal amounts and the int and long fields
        /// are stored boxed as the caller passes them.
        /// </summary>
        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();
        /// <summary>
        /// The column awaiting SetDegisenler; each setter overwrites it, so only the last
        /// assignment before that call is recorded.
        /// </summary>
        private string _kolonAdi;

        private long _id;
        private long _bvkTebligatBaslikId;
        private long _detaySira;
        private long _bvkTahakkukDetayID;
        private decimal _borcTutar;
        private decimal _borcKdv;
        /// <summary>
        /// These amount fields are independent values; nothing here computes the total from the
        /// amount, tax or delay fields, so callers must set each one they want written.
        /// </summary>
        private decimal _borcToplam;
        private decimal _borcGecikme;
        private string _aciklama;
        private string _yilTaksit;
        private DateTime? _vadeTarihi;
        private DateTime? _tahakkuTarihi;
        private int _iptalDurumu;
        private long _dosyaNo;
        private string _logIslemNo;
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId;

        #endregion

        #region Create And Dispose
        /// <summary>
        /// Begins with false flags and no recorded changes, so even default numeric fields are not
        /// written until marked.
        /// </summary>
        public BvkTebligatHacizDetayCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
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

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        /// <summary>
        /// Whatever dictionary this holds is what the SQL builders read; replacing it discards
        /// every change recorded in the old one.
        /// </summary>
        public Dictionary<String, Object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public Int64 Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public Int64 BvkTebligatHacizBaslikId
        {
            get { return _bvkTebligatBaslikId; }
            set { _bvkTebligatBaslikId = value; _kolonAdi = "BVKTEBHACIZBASLIKID"; }
        }
        public Int64 DetaySira
        {
            get { return _detaySira; }
            set { _detaySira = value; _kolonAdi = "DETAYSIRA"; }
        }
        public Int64 BvkTahakkukDetayId
        {
            get { return _bvkTahakkukDetayID; }
            set { _bvkTahakkukDetayID = value; _kolonAdi = "BVKTAHAKKUKDETAYID"; }
        }
        public Decimal BorcTutar
        {
            get { return _borcTutar; }
            set { _borcTutar = value; _kolonAdi = "BORCTUTAR"; }
        }
        public Decimal BorcKdv
        {
            get { return _borcKdv; }
            set { _borcKdv = value; _kolonAdi = "BORCKDV"; }
        }
        public Decimal BorcToplam
        {
            get { return _borcToplam; }
            set { _borcToplam = value; _kolonAdi = "BORCTOPLAM"; }
        }
        public Decimal BorcGecikme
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
            // The recorded column is "TAHAKKUKTARIHI", which is not spelled like the property, so
            // the dictionary key differs from the property name.
            set { _tahakkuTarihi = value; _kolonAdi = "TAHAKKUKTARIHI"; }
        }
        public int IptalDurumu
        {
            get { return _iptalDurumu; }
            set { _iptalDurumu = value; _kolonAdi = "IPTALDURUMU"; }
        }
        public Int64 DosyaNo
        {
            get { return _dosyaNo; }
            set { _dosyaNo = value; _kolonAdi = "DOSYANO"; }
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        public Int64 SonKayitKullaniciId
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
        public Int64 LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        #endregion

        #region SetDegisen Methods

        /// <summary>
        /// Clears all recorded columns; the next statement lists only changes recorded after this
        /// call.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Replaces the value of a column already recorded with null and ignores any name not
        /// present. The field _kolonAdi is hidden by the parameter and stays as it was.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Example: BorcToplam = 250.75m then SetDegisenler(250.75m) records {"BORCTOPLAM":
        /// 250.75m}, and _kolonAdi becomes "". If BorcTutar and BorcKdv are both set before one
        /// call, only "BORCKDV" is recorded, paired with the argument given.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing before Add avoids the duplicate-key exception, so re-marking a column keeps
            // only its latest value.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        #endregion

        #region Vt İşlemler

        public String GetUpdate()
        {
            string _sqlData = "";
            _sqlData = SqlVtIslem.GetUpdate(_degisenObje);
            // The SET list is whatever SqlVtIslem.GetUpdate builds from the recorded changes; the
            // WHERE uses _id converted with ObjeDonustur.KentLong.
            _sqlData = "Update BVKTEBHACIZDETAY SET " + _sqlData + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sqlData;
        }

        public String GetInsert()
        {
            string _sqlData = "";
            _sqlData = SqlVtIslem.GetInsert(_degisenObje);
            // The statement covers only recorded columns, so fields left unmarked are not written
            // by this insert.
            _sqlData = "Insert INTO BVKTEBHACIZDETAY " + _sqlData;
            return _sqlData;
        }

        public String GetLog()
        {
            // Returns SqlVtIslem's text for the current change dictionary as is, with no table
            // name or id added here.
            string _sqlData = SqlVtIslem.GetLog(_degisenObje);
            return _sqlData;
        }

        #endregion
    }
}
