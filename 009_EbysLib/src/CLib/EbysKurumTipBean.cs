/*
 * Holds one EBYSKURUMTIP row as properties and records which columns the caller changed, so only
 * those columns reach the generated SQL. A column setter stores its value and writes the column
 * name into _kolonAdi. SetDegisenler then moves that name, with the value it is given, into
 * _degisenObje and clears _kolonAdi, so each setter must be followed by its own SetDegisenler
 * call. GetUpdate, GetInsert and GetLog render _degisenObje through SqlVtIslem.
 */
using System.Data;
using Kent.Common;
using System;
using BelmeRo.Lib.Vt;
using System.Collections.Generic;
using System.Web;


namespace Ebys.Lib.CLib
{
    [Serializable()]
    public class EbysKurumTipBean
    {
        private bool _kayitVarmi;
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        private bool _kayitEdildimi;
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }
        private string _log = "";
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        /// <summary>
        /// Zeroed by the constructor; its setter names no column, so it is never part of the
        /// recorded changes.
        /// </summary>
        private long _sonKodu;
        public long SonKodu
        {
            get { return _sonKodu; }
            set { _sonKodu = value; }
        }
        /// <summary>
        /// GetUpdate and GetInsert hard-code this same table name instead of reading it, so both
        /// must change with it.
        /// </summary>
        private string _tabloAdi = "EBYSKURUMTIP";
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }
        /// <summary>
        /// Map from column name to the value given to SetDegisenler; the SQL builders read nothing
        /// else, so an unrecorded change is silently omitted.
        /// </summary>
        private Dictionary<string, Object> _degisenObje = new Dictionary<string, Object>();
        public Dictionary<string, Object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// Exposed through DtEbysKurumTip but neither read nor filled by any method in this class.
        /// </summary>
        private System.Data.DataTable dtEbysKurumTip = new System.Data.DataTable("EBYSKURUMTIP");

        /// <summary>
        /// SetDegisenlerBosalt runs last, so no setter call can leave a recorded column behind
        /// after construction.
        /// </summary>
        public EbysKurumTipBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            this.IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            this.SonKodu = 0;
            this.SetDegisenlerBosalt();
        }

        private long _id;
        public long Id
        {
            get { return this._id; }
            set
            {
                this._id = value;
                this._kolonAdi = "ID";
            }
        }

        private long _kodu;
        /// <summary>
        /// Kodu = 5 stores 5 and sets _kolonAdi to "KODU". If Adi is set before SetDegisenler runs,
        /// "ADI" overwrites that name and KODU is never recorded.
        /// </summary>
        public long Kodu
        {
            get { return this._kodu; }
            set
            {
                this._kodu = value;
                this._kolonAdi = "KODU";
            }
        }

        private string _adi = "";
        public string Adi
        {
            get { return this._adi; }
            set
            {
                this._adi = value;
                this._kolonAdi = "ADI";
            }
        }

        private long _ilkKayitKullaniciId;
        public long IlkKayitKullaniciId
        {
            get { return this._ilkKayitKullaniciId; }
            set
            {
                this._ilkKayitKullaniciId = value;
                this._kolonAdi = "ILKKAYITKULLANICIID";
            }
        }

        private long _sonKayitKullaniciId;
        public long SonKayitKullaniciId
        {
            get { return this._sonKayitKullaniciId; }
            set
            {
                this._sonKayitKullaniciId = value;
                this._kolonAdi = "SONKAYITKULLANICIID";
            }
        }

        private System.Nullable<System.DateTime> _ilkKayitTarihi;
        public System.Nullable<System.DateTime> IlkKayitTarihi
        {
            get { return this._ilkKayitTarihi; }
            set
            {
                this._ilkKayitTarihi = value;
                this._kolonAdi = "ILKKAYITTARIHI";
            }
        }

        private System.Nullable<System.DateTime> _sonKayitTarihi;
        public System.Nullable<System.DateTime> SonKayitTarihi
        {
            get { return this._sonKayitTarihi; }
            set
            {
                this._sonKayitTarihi = value;
                this._kolonAdi = "SONKAYITTARIHI";
            }
        }

        private long _linkId;
        public long LinkId
        {
            get { return this._linkId; }
            set
            {
                this._linkId = value;
                this._kolonAdi = "LINKID";
            }
        }

        private bool _iptalEdildimi;
        /// <summary>
        /// The setter names no column, so this flag never appears in the change map or the
        /// generated SQL.
        /// </summary>
        public bool IptalEdildimi
        {
            get { return this._iptalEdildimi; }
            set
            {
                this._iptalEdildimi = value;
            }
        }

        public DataTable DtEbysKurumTip
        {
            get { return dtEbysKurumTip; }
            set
            {
                this.dtEbysKurumTip = value;
            }
        }

        /// <summary>
        /// Removes every recorded column at once; afterwards the builders see an empty map.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Nulls the value of a column that is already recorded and leaves it in the map; an
        /// unrecorded column is ignored. The parameter shadows the field, so the pending column
        /// name is unaffected.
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

        private string _kolonAdi = "";
        /// <summary>
        /// With _kolonAdi "KODU", SetDegisenler(5) replaces any earlier KODU entry with 5 and
        /// empties _kolonAdi, keeping one entry per column. A call with no preceding setter adds
        /// nothing. The stored value is param, so the caller keeps it in step with the property.
        /// </summary>
        public void SetDegisenler(Object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        private string _siraNo = "";
        public string SiraNo
        {
            get { return this._siraNo; }
            set { this._siraNo = value; }
        }
        private string _sonucAciklama = "";
        public string SonucAciklama
        {
            get { return this._sonucAciklama; }
            set { this._sonucAciklama = value; }
        }

        /// <summary>
        /// SET text comes from the recorded columns via SqlVtIslem.GetUpdate. The Where clause is
        /// always built from the _id field, so Id must hold the target row even when ID itself was
        /// not recorded.
        /// </summary>
        public string GetUpdate()
        {
            String strSQL = "";
            strSQL = SqlVtIslem.GetUpdate(this._degisenObje);
            strSQL = "Update EBYSKURUMTIP SET " + strSQL + " Where ID = " + ObjeDonustur.KentLong(this._id).ToString();
            return strSQL;
        }

        /// <summary>
        /// Only the text after the table name comes from SqlVtIslem.GetInsert, built from recorded
        /// columns alone.
        /// </summary>
        public string GetInsert()
        {
            String strSQL = "";
            strSQL = SqlVtIslem.GetInsert(this._degisenObje);
            strSQL = "Insert INTO EBYSKURUMTIP " + strSQL;
            return strSQL;
        }

        /// <summary>
        /// Passes the change map to SqlVtIslem.GetLog and returns its text; the Log property is
        /// left unchanged.
        /// </summary>
        public string GetLog()
        {
            String strSQL = "";
            strSQL = SqlVtIslem.GetLog(this._degisenObje);
            return strSQL;
        }

    }
}
