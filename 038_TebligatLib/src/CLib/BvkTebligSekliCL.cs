/*
 * Tracks changed columns of one BVKTEBLIGSEKLI row and turns them into SQL text. Each tracked
 * property setter stores its value and records its column name in _kolonAdi. A following
 * SetDegisenler(value) call moves that name and value into _degisenObje and clears _kolonAdi.
 * GetUpdate, GetInsert and GetLog then pass _degisenObje to SqlVtIslem to build the statement or
 * the log text, so a change appears in them only if its setter is paired with SetDegisenler.
 * KayitVarmi, KayitEdildimi, SiraNo, SonucAciklama and DttebligSekli are plain state with no
 * column tracking.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Kent.Common;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

namespace Tebligat.Lib.CLib
{
    [Serializable]
    public class BvkTebligSekliCL
    {

        public BvkTebligSekliCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            SonKodu = 0;
            // Every new instance starts with an empty change set.
            SetDegisenlerBosalt();
        }

        DateTime? _ilkKayitTarihi;
        DateTime? _sonKayitTarihi;
        /// <summary>
        /// TabloAdi only exposes this name; GetUpdate and GetInsert embed their own literal table
        /// name, so changing this field does not change the SQL.
        /// </summary>
        string _tabloAdi = "BVKTEBLIGSEKLI";
        bool _kayitVarmi=false;
        bool _kayitEdildimi=false;
        bool _iptalEdildimi=false;
        string _sonucAciklama = "";
        ServisIstek _servisKontrol = new ServisIstek();
        string _log = "";
        /// <summary>
        /// Column name left by the last tracked setter and not yet consumed; while it is empty,
        /// SetDegisenler records nothing.
        /// </summary>
        string _kolonAdi = "";
        string _siraNo = "";
        /// <summary>
        /// Maps each column name to the value for the pending statement; SetDegisenler keeps one
        /// entry per column, so the last recorded value wins.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }
        public ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        long _id=0;
        long _kodu=0;
        string _adi="";

        /// <summary>
        /// In-memory table named after the database table; no method in this class reads or fills
        /// it.
        /// </summary>
        DataTable dttebligSekli = new DataTable("BVKTEBLIGSEKLI");
        string _logIslemNo="";
        long _ilkKayitKullaniciId=0;
        long _sonKayitKullaniciId=0;
        long _linkId=0;
        long _sonKodu=0;

        public long SonKodu
        {
            get { return _sonKodu; }
            set { _sonKodu = value; }
        }



        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            // Replacing the dictionary takes effect at once, because the SQL methods read the
            // field.
            set { _degisenObje = value; }
        }

        /// <summary>
        /// ID
        /// (Primary Key)
        /// Bigint
        /// </summary>
        public long Id
        {
            // Id is tracked like the other columns, so a SetDegisenler call right after it adds an
            // ID entry; the WHERE clause of GetUpdate still uses _id.
            set { _id = value; _kolonAdi = "ID"; }
            get { return _id; }
        }
        /// <summary>
        /// KODU
        /// Bigint
        /// </summary>
        public long Kodu
        {
            set { _kodu = value; _kolonAdi = "KODU"; }
            get { return _kodu; }
        }
        /// <summary>
        /// ADI
        /// Nvarchar
        /// </summary>
        public string Adi
        {
            set { _adi = value; _kolonAdi = "ADI"; }
            get { return _adi; }
        }
        /// <summary>
        /// LOGISLEMNO
        /// Nvarchar
        /// </summary>
        public string LogIslemNo
        {
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
            get { return _logIslemNo; }
        }
        /// <summary>
        /// ILKKAYITKULLANICIID
        /// Bigint
        /// </summary>
        public long IlkKayitKullaniciId
        {
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
            get { return _ilkKayitKullaniciId; }
        }
        /// <summary>
        /// SONKAYITKULLANICIID
        /// Bigint
        /// </summary>
        public long SonKayitKullaniciId
        {
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
            get { return _sonKayitKullaniciId; }
        }
        /// <summary>
        /// ILKKAYITTARIHI
        /// Datetime
        /// </summary>
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        /// <summary>
        /// SONKAYITTARIHI
        /// Datetime
        /// </summary>
        public DateTime? SonKayitTarihi
        {
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
            get { return _sonKayitTarihi; }
        }
        /// <summary>
        /// LINKID
        /// Bigint
        /// </summary>
        public long LinkId
        {
            set { _linkId = value; _kolonAdi = "LINKID"; }
            get { return _linkId; }
        }

        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        public string SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public DataTable DttebligSekli
        {
            get { return dttebligSekli; }
            set { dttebligSekli = value; }
        }


        /// <summary>
        /// Değişenleri belirlemek için gerekli metod.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Keeps the column in the change set but sets its value to null. The name is upper-cased
        /// first, so "adi" matches the ADI key. An absent column is ignored, and a null argument
        /// throws.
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
        /// Order matters. Setting Kodu and then Adi before one SetDegisenler("x") records only ADI
        /// with "x", because each setter overwrites _kolonAdi. A second call with no setter in
        /// between adds nothing. A column already present is removed before the Add, so
        /// Dictionary.Add does not throw on a duplicate key. The stored value is param, not the
        /// property's value, so the two can differ.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        public string GetUpdate()
        {
            string ret = "";
            ret = SqlVtIslem.GetUpdate(_degisenObje);
            // The row is chosen by _id converted through ObjeDonustur.KentLong, not by anything in
            // the change set.
            ret = "Update BVKTEBLIGSEKLI SET " + ret + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return ret;

        }

        public string GetInsert()
        {
            string ret = "";
            ret = SqlVtIslem.GetInsert(_degisenObje);
            ret = "Insert INTO BVKTEBLIGSEKLI " + ret;
            return ret;
        }
        public string GetLog()
        {
            // None of these builders calls SetDegisenlerBosalt; call it yourself to start a new
            // change set.
            string ret = SqlVtIslem.GetLog(_degisenObje);
            return ret;
        }
    }
}
