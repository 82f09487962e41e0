/*
 * Builds SQL text for one row of the EMLAKMUSTEREKLER table from the columns a caller marks as
 * changed. Each property setter stores its value and writes that property's column name into
 * _kolonAdi. A SetDegisenler call right after the setter moves that name and a value into the
 * _degisenObje dictionary, then clears the name. GetUpdate, GetInsert and GetLog hand the
 * dictionary to SqlVtIslem and add the table name, so only columns registered this way reach the
 * output. The status flags, Log and SonucAciklama are only stored for callers.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;


namespace Emlak.Lib.CLib
{
    /// <summary>
    /// Mustereklerden sağlanan bilgileri tespite yarayan class
    /// </summary>
    public class EmlakMustereklerCL
    {

        /// <summary>
        /// Resets the three status flags and empties the change dictionary, so a new instance has
        /// no registered columns until setters are paired with SetDegisenler calls.
        /// </summary>
        public EmlakMustereklerCL()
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

        public bool IptalEdildimi
        {
            set { _iptalEdildimi = value; }
            get { return _iptalEdildimi; }
        }
        /// <summary>
        /// The constructor does not reset this flag, so it keeps the field default of false until a
        /// caller sets it.
        /// </summary>
        public bool IptalOnayi
        {
            set { _iptalOnayi = value; }
            get { return _iptalOnayi; }
        }
        public string Log
        {
            set { _log = value; }
            get { return _log; }
        }
        public string SonucAciklama
        {
            set { _sonucAciklama = value; }
            get { return _sonucAciklama; }
        }



        /// <summary>
        /// This property is writable here, so assigning it changes the table named by GetUpdate and
        /// GetInsert for this instance only. It starts as EMLAKMUSTEREKLER.
        /// </summary>
        public string TabloAdi
        {
            set { _tabloAdi = value; }
            get { return _tabloAdi; }
        }
        /// <summary>
        /// Returns the live dictionary, not a snapshot. Assigning a new one replaces the map that
        /// SetDegisenler, both clear methods and all three SQL builders work on.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            set { _degisenObje = value; }
            get { return _degisenObje; }
        }


        long _id = 0;
        /// <summary>
        /// _id feeds the WHERE clause of GetUpdate whether or not ID is registered. The setter
        /// still records ID, so a SetDegisenler call right after would also put ID among the
        /// changed columns.
        /// </summary>
        public long Id
        {
            set { _id = value; _kolonAdi = "ID"; }
            get { return _id; }
        }
        long _beyanId = 0;
        public long BeyanId
        {
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
            get { return _beyanId; }
        }
        long _tc = 0;
        public long Tc
        {
            // The property is named Tc, but the column name it records is TCKIMLIKNO.
            set { _tc = value; _kolonAdi = "TCKIMLIKNO"; }
            get { return _tc; }
        }
        string _adi = "";
        public string Adi
        {
            set { _adi = value; _kolonAdi = "ADI"; }
            get { return _adi; }
        }
        string _soyadi = "";
        public string Soyadi
        {
            set { _soyadi = value; _kolonAdi = "SOYADI"; }
            get { return _soyadi; }
        }
        string _babaadi = "";
        public string Babaadi
        {
            set { _babaadi = value; _kolonAdi = "BABAADI"; }
            get { return _babaadi; }
        }
        string _anaadi = "";
        public string Anaadi
        {
            set { _anaadi = value; _kolonAdi = "ANAADI"; }
            get { return _anaadi; }
        }
        string _dogumyeri = "";
        public string Dogumyeri
        {
            set { _dogumyeri = value; _kolonAdi = "DOGUMYERI"; }
            get { return _dogumyeri; }
        }
        DateTime? _dogumtarihi = null;
        public DateTime? Dogumtarihi
        {
            set { _dogumtarihi = value; _kolonAdi = "DOGUMTARIHI"; }
            get { return _dogumtarihi; }
        }
        long _pay = 0;
        public long Pay
        {
            // Worked case: Pay = 1 then SetDegisenler(1), then Payda = 4 then SetDegisenler(4),
            // leaves PAY→1 and PAYDA→4 in the dictionary.
            set { _pay = value; _kolonAdi = "PAY"; }
            get { return _pay; }
        }
        long _payda = 0;
        public long Payda
        {
            set { _payda = value; _kolonAdi = "PAYDA"; }
            get { return _payda; }
        }

        /// <summary>
        /// This field has no initializer, so it reads as null until assigned, while the other
        /// string fields start empty.
        /// </summary>
        string _logIslemNo;
        public string LogIslemNo
        {
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
            get { return _logIslemNo; }
        }

        long _ilkKayitKullaniciId = 0;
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
        public long LinkId
        {
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
            get { return _linkId; }
        }

        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        bool _iptalOnayi = false;
        string _log = "";
        string _sonucAciklama = "";
        /// <summary>
        /// _kolonAdi carries one column from a setter to the next SetDegisenler call. Two setters
        /// in a row leave only the second column pending.
        /// </summary>
        string _kolonAdi = "";
        string _tabloAdi = "EMLAKMUSTEREKLER";
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();


        /// <summary>
        /// Yapılan sorgu işleminin degerini null yapar.
        /// </summary>

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter hides the _kolonAdi field, so any column left pending by a setter stays
        /// pending. The name must not be null. If the upper-cased name is already a key, its value
        /// is replaced with null; an absent name is not added. For example, "pay" becomes "PAY" and
        /// is nulled only if PAY was registered.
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
            // Removing the key before Add lets a repeated column take the newest value instead of
            // throwing on a duplicate key. If no setter ran first, the name is empty, nothing is
            // added and the value is dropped. Resetting the name at the end makes a second call
            // without a setter do nothing.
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
            // The statement is "Update " + table + " SET " + SqlVtIslem's fragment + " Where ID =
            // " + the text of ObjeDonustur.KentLong(_id). If Id was never set, _id is still 0 at
            // this point.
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
            // Only SqlVtIslem.GetInsert's text follows the table name, so the inserted columns and
            // values come entirely from the registered changes.
            _sql = "Insert INTO " + _tabloAdi + " " + _sql;
            return _sql;
        }
        /// <summary>
        /// log kısmını günceller
        /// </summary>
        /// <returns></returns>
        public string GetLog()
        {
            // Reads the same dictionary as the statement builders, so the log reflects exactly the
            // columns registered so far.
            return SqlVtIslem.GetLog(_degisenObje);
        }
    }
}
