/*
 * Builds SQL text for one row of the EMLAKTAPUTARIFTIPI table from changed columns. Each data
 * property setter stores its value and writes that property's column name into _kolonAdi. A
 * following SetDegisenler call registers the name and a value in _degisenObje and clears the name.
 * GetUpdate, GetInsert and GetLog hand that dictionary to SqlVtIslem and add the table name, so
 * only registered columns appear. Here the table name is fixed, because TabloAdi has no setter.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace Emlak.Lib.CLib
{
    /// <summary>
    /// Emlak Tapu Tarif Tipi bilgilerini tutoran obje class
    /// </summary>
    public class EmlakTapuTarifTipiCL
    {
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;

        string _log = "";
        string _sonucAciklama = "";
        /// <summary>
        /// _kolonAdi holds the single column waiting for SetDegisenler. Each setter overwrites it,
        /// so setters must be paired one-to-one with SetDegisenler calls.
        /// </summary>
        string _kolonAdi = "";
        string _tabloAdi = "EMLAKTAPUTARIFTIPI";
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();


        /// <summary>
        /// Resets the three status flags and empties the change dictionary before any column is
        /// registered.
        /// </summary>
        public EmlakTapuTarifTipiCL()
        {
            KayitVarmi = false;
            KayitEdildimi = false;
            IptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi
        {
            set { _kayitVarmi = value; }
            get { return _kayitVarmi; }
        }

        public bool KayitEdildimi
        {
            set { _kayitEdildimi = value; }
            get { return _kayitEdildimi; }
        }
        public string SonucAciklama
        {
            set { _sonucAciklama = value; }
            get { return _sonucAciklama; }
        }

        public bool IptalEdildimi
        {
            set { _iptalEdildimi = value; }
            get { return _iptalEdildimi; }
        }
        /// <summary>
        /// Log bilgisi
        /// </summary>
        public string Log
        {
            set { _log = value; }
            get { return _log; }
        }
        /// <summary>
        /// Table Adı Seçilir.
        /// </summary>
        public string TabloAdi
        {
            // Read-only here, so GetUpdate and GetInsert always target EMLAKTAPUTARIFTIPI for this
            // class.
            get { return _tabloAdi; }
        }
        /// <summary>
        /// Returns the live dictionary. Assigning a new one replaces the map used by the register,
        /// clear and SQL methods.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            set { _degisenObje = value; }
            get { return _degisenObje; }
        }



        long _id = 0;
        /// <summary>
        /// Item id
        /// </summary>
        public long Id
        {
            // The value feeds the WHERE clause of GetUpdate. The setter also records ID, so a
            // SetDegisenler call after it would put ID into the SET list too.
            set { _id = value; _kolonAdi = "ID"; }
            get { return _id; }
        }

        long _kodu = 0;
        public long Kodu
        {
            set { _kodu = value; _kolonAdi = "KODU"; }
            get { return _kodu; }
        }

        string _adi = "";
        public string Adi
        {
            set { _adi = value; _kolonAdi = "ADI"; }
            get { return _adi; }
        }

        int _turu = 0;
        public int Turu
        {
            // For example, Turu = 2 then SetDegisenler(2) registers TURU→2. A later Turu = 5 then
            // SetDegisenler(5) replaces that entry with 5.
            set { _turu = value; _kolonAdi = "TURU"; }
            get { return _turu; }
        }

        /// <summary>
        /// Unlike some sibling classes, this field starts as an empty string rather than null.
        /// </summary>
        string _logIslemNo = "";
        /// <summary>
        /// LOG ISLEM NO
        /// </summary>
        public string LogIslemNo
        {
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
            get { return _logIslemNo; }
        }

        long _ilkKayitKullaniciId = 0;
        /// <summary>
        /// Ilk Kayit Kullanicisi
        /// </summary>
        public long IlkKayitKullaniciId
        {
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
            get { return _ilkKayitKullaniciId; }
        }



        long _sonKayitKullaniciId = 0;
        /// <summary>
        /// Son Kayit Kullanicisi
        /// </summary>
        public long SonKayitKullaniciId
        {
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
            get { return _sonKayitKullaniciId; }
        }

        DateTime? _ilkKayitTarihi = null;
        /// <summary>
        /// Ilk Kayit Tarihi
        /// </summary>
        public DateTime? IlkKayitTarihi
        {
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
            get { return _ilkKayitTarihi; }
        }
        DateTime? _sonKayitTarihi = null;
        /// <summary>
        /// Son Kayit Tarihi
        /// </summary>
        public DateTime? SonKayitTarihi
        {
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
            get { return _sonKayitTarihi; }
        }

        long _linkId = 0;
        /// <summary>
        /// Link Id
        /// </summary>
        public long LinkId
        {
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
            get { return _linkId; }
        }

        /// <summary>
        /// Yapılan sorgu işleminin degerini null yapar.
        /// </summary>

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter shadows the _kolonAdi field, so any pending column is untouched. The name
        /// must not be null. A registered key gets a null value; an unregistered name is not added.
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
        /// Değişenleri ayarlar
        /// </summary>
        /// <param name="param">Yeni değer</param>
        public void SetDegisenler(object param)
        {
            // Removing first keeps the newest value when a column is set twice. With no setter
            // beforehand, the empty name means nothing is added. Resetting the name makes a
            // repeated call without a setter a no-op.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }


        /// <summary>
        /// update yapar
        /// </summary>
        /// <returns></returns>
        public string GetUpdate()
        {
            string _sql = "";
            _sql = SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE text comes from _id through ObjeDonustur.KentLong. If Id was never set,
            // _id is still 0 when passed.
            _sql = "Update " + _tabloAdi + " SET " + _sql + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();

            return _sql;
        }
        /// <summary>
        /// insert yapar
        /// </summary>
        /// <returns></returns>
        public string GetInsert()
        {
            string _sql = "";
            _sql = SqlVtIslem.GetInsert(_degisenObje);
            // Everything after the table name comes from SqlVtIslem.GetInsert applied to the
            // registered changes.
            _sql = "Insert INTO " + _tabloAdi + " " + _sql;
            return _sql;
        }

        /// <summary>
        /// log kısmını günceller
        /// </summary>
        /// <returns></returns>
        public string GetLog()
        {
            // Reflects the same registered columns that the statement builders use.
            return SqlVtIslem.GetLog(_degisenObje);
        }
    }
}
