using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace GenThk.Lib.CLib
{
    /// <summary>
    /// Detail line of a marketplace receipt. It uses the same setter-then-SetDegisenler change
    /// tracking as the other records.
    /// </summary>
    public class GenThkPazarYeriFisDetayCL
    {
        #region Variables
        private DateTime? _tahakkukTarihi;
        private DateTime? _vadeTarihi;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        string _log = "";
        string _sonucAciklama = "";
        /// <summary>
        /// Pending column name from the last setter. SetDegisenler consumes it and clears it.
        /// </summary>
        string _kolonAdi = "";
        string _tabloAdi = "GENTHKPAZARYERIFISDETAY";
        /// <summary>
        /// Changed columns and their values. This is the only source for the insert, update and log
        /// text.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _genThkPazarYeriFisBaslikId = 0;
        private long _bvkBeyanId = 0;
        private long _bvkTahakkukDetayId = 0;
        private long _bvkTahakkukBaslikId = 0;
        private long _bvkSicilId = 0;
        private long _sicilKodu = 0;
        private string _adi = "";
        private string _soyadi = "";
        private string _grupKodu = "";
        private long _alanKodu = 0;
        private decimal _alanM2 = 0;
        private decimal _tutar = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #endregion

        /// <summary>
        /// Sınıfın türeticisi, değişkenleri başlatır
        /// </summary>
        public GenThkPazarYeriFisDetayCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde KayitVarmi özelliğini GET/SET eder
        /// </summary>
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde KayitEdildimi özelliğini GET/SET eder
        /// </summary>
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde IptalEdildimi özelliğini GET/SET eder
        /// </summary>
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde LogSonuc özelliğini GET/SET eder
        /// </summary>
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde SonucAciklama özelliğini GET/SET eder
        /// </summary>
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }


        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içindeki tablo adı GET eder
        /// </summary>
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde değiştirilen objelerin bilgisi tutan değişken DICTIONARY<>obje GET/SET eder
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            // Exposes the live dictionary. Changes made through it appear in the generated
            // statements.
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// Tablonun ID alanının GET/SET eder
        /// </summary>
        public long Id
        {
            get { return _id; }
            // Setting Id names the ID column. Following it with SetDegisenler adds ID to the
            // changed set.
            set { _id = value; _kolonAdi = "ID"; }
        }
        /// <summary>
        /// Tablonun GenThkPazarYeriFisBaslikId alanının GET/SET eder
        /// </summary>
        public long GenThkPazarYeriFisBaslikId
        {
            get { return _genThkPazarYeriFisBaslikId; }
            // Follow each setter with SetDegisenler(value), before the next setter runs, to record
            // the change.
            set { _genThkPazarYeriFisBaslikId = value; _kolonAdi = "GENTHKPAZARYERIFISBASLIKID"; }
        }
        /// <summary>
        /// Tablonun BvkBeyanId alanının GET/SET eder
        /// </summary>
        public long BvkBeyanId
        {
            get { return _bvkBeyanId; }
            set { _bvkBeyanId = value; _kolonAdi = "BVKBEYANID"; }
        }
        /// <summary>
        /// Tablonun BvkTahakkukDetayId alanının GET/SET eder
        /// </summary>
        public long BvkTahakkukDetayId
        {
            get { return _bvkTahakkukDetayId; }
            set { _bvkTahakkukDetayId = value; _kolonAdi = "BVKTAHAKKUKDETAYID"; }
        }
        /// <summary>
        /// Tablonun BvkTahakkukBaslikId alanının GET/SET eder
        /// </summary>
        public long BvkTahakkukBaslikId
        {
            get { return _bvkTahakkukBaslikId; }
            set { _bvkTahakkukBaslikId = value; _kolonAdi = "BVKTAHAKKUKBASLIKID"; }
        }
        /// <summary>
        /// Tablonun BvkSicilId alanının GET/SET eder
        /// </summary>
        public long BvkSicilId
        {
            get { return _bvkSicilId; }
            set { _bvkSicilId = value; _kolonAdi = "BVKSICILID"; }
        }
        /// <summary>
        /// Tablonun SicilKodu alanının GET/SET eder
        /// </summary>
        public long SicilKodu
        {
            get { return _sicilKodu; }
            set { _sicilKodu = value; _kolonAdi = "SICILKODU"; }
        }
        /// <summary>
        /// Tablonun Adi alanının GET/SET eder
        /// </summary>
        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }
        /// <summary>
        /// Tablonun Soyadi alanının GET/SET eder
        /// </summary>
        public string Soyadi
        {
            get { return _soyadi; }
            set { _soyadi = value; _kolonAdi = "SOYADI"; }
        }
        /// <summary>
        /// Tablonun GrupKodu alanının GET/SET eder
        /// </summary>
        public string GrupKodu
        {
            get { return _grupKodu; }
            set { _grupKodu = value; _kolonAdi = "GRUPKODU"; }
        }
        /// <summary>
        /// Tablonun AlanKodu alanının GET/SET eder
        /// </summary>
        public long AlanKodu
        {
            get { return _alanKodu; }
            set { _alanKodu = value; _kolonAdi = "ALANKODU"; }
        }
        /// <summary>
        /// Tablonun AlanM2 alanının GET/SET eder
        /// </summary>
        public decimal AlanM2
        {
            get { return _alanM2; }
            set { _alanM2 = value; _kolonAdi = "ALANM2"; }
        }
        /// <summary>
        /// Tablonun Tutar alanının GET/SET eder
        /// </summary>
        public decimal Tutar
        {
            get { return _tutar; }
            set { _tutar = value; _kolonAdi = "TUTAR"; }
        }
        /// <summary>
        /// Tablonun TahakkukTarihi alanının GET/SET eder
        /// </summary>
        public DateTime? TahakkukTarihi
        {
            get { return _tahakkukTarihi; }
            set { _tahakkukTarihi = value; _kolonAdi = "TAHAKKUKTARIHI"; }
        }
        /// <summary>
        /// Tablonun VadeTarihi alanının GET/SET eder
        /// </summary>
        public DateTime? VadeTarihi
        {
            get { return _vadeTarihi; }
            set { _vadeTarihi = value; _kolonAdi = "VADETARIHI"; }
        }
        /// <summary>
        /// Tablonun LogIslemNo alanının GET/SET eder
        /// </summary>
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
        /// <summary>
        /// Tablonun IlkKayitKullaniciId alanının GET/SET eder
        /// </summary>
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        /// <summary>
        /// Tablonun SonKayitKullaniciId alanının GET/SET eder
        /// </summary>
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }
        /// <summary>
        /// Tablonun IlkKayitTarihi alanının GET/SET eder
        /// </summary>
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        /// <summary>
        /// Tablonun SonKayitTarihi alanının GET/SET eder
        /// </summary>
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }
        /// <summary>
        /// Tablonun LinkId alanının GET/SET eder
        /// </summary>
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }


        /// <summary>
        /// Değişikliği olan objeleri tutan dictionary objesini boşaltır.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            // Clears all tracked changes. Call it after a save so the next statement starts empty.
            _degisenObje.Clear();
        }

        /// <summary>
        /// Değişikliği olan value tutan dictionary objesine istenen kolon bilgisini boşaltır.
        /// </summary>
        /// <param name="_kolonAdi"></param>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpperInvariant();
            // A key already present keeps its place with a null value. An absent name is ignored.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Değişen değerleri dictionary objesine atar 
        /// </summary>
        /// <param name="param"></param>
        public void SetDegisenler(object param)
        {

            _kolonAdi.ToUpper();
            // Replacing the prior entry avoids a duplicate-key exception when a column changes
            // twice.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // With no pending column name, the value is not stored.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            // Resetting the name ties each setter to at most one recorded value.
            _kolonAdi = "";

        }

        /// <summary>
        /// Dictionary objesindeki istenen Value değerini boşaltır.
        /// </summary>
        /// <param name="_kolonAdi"></param>
        public void GetBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpperInvariant();
            // Nulls the value of a recorded column and keeps its key, as
            // SetDegisenlerBosalt(string) does.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Update modunda dictionary objesindeki değişen değerlere göre query oluşturur.
        /// </summary>
        /// <returns></returns>
        public string GetUpdate()
        {
            String _queryString = "";
            _queryString = SqlVtIslem.GetUpdate(_degisenObje);
            // The target row comes from _id at call time. Example: _id = 15 gives "Where ID = 15".
            _queryString = "Update " + _tabloAdi + " SET " + _queryString + " Where ID = " + ObjeDonustur.KentLong(_id);
            return _queryString;
        }

        /// <summary>
        /// Insert modunda dictionary objesindeki değişen değerlere göre query oluşturur.
        /// </summary>
        /// <returns></returns>
        public string GetInsert()
        {
            String _queryString = "";
            _queryString = SqlVtIslem.GetInsert(_degisenObje);
            // Only the recorded columns appear in the insert.
            _queryString = "Insert INTO " + _tabloAdi + " " + _queryString;
            return _queryString;
        }
        /// <summary>
        /// Log text comes from the current changes, so build it before they are cleared.
        /// </summary>
        public string GetLog()
        {
            String _queryString = "";
            _queryString = SqlVtIslem.GetLog(_degisenObje);
            return _queryString;
        }
    }
}
