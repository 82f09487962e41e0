/*
 * Holds one instalment detail row in fields and records the columns a caller chose. Each mapped
 * setter parks its column name in _kolonAdi, and SetDegisenler files its argument under that name
 * in _degisenObje, then clears the name. The collected entries feed GetLog through
 * SqlVtIslem.GetLog. This record builds no UPDATE text and has no overload that nulls a single
 * column, so a recorded column can only be replaced or the whole set cleared.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Tecil.Lib.CLib
{
    /// <summary>
    /// Record for one row of BVKTAHAKKUKTECILTAKSITDETAY: the share of an old debt carried by one
    /// instalment accrual, with its late-fee part. Change tracking works as in the header record.
    /// </summary>
    public class BvkTahakkukTecilTaksitDetayCL
    {
        private bool _kayitVarmi = false;
        /// <summary>
        /// Log has a setter that names no column, so its value is never recorded and never reaches
        /// GetLog.
        /// </summary>
        private string _log = "";
        private string _kolonAdi = "";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Keys are upper-case column names and values are the SetDegisenler arguments. The
        /// dictionary is replaceable through this setter, which lets a change set built elsewhere
        /// come with the object.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        private long _id = 0;
        private long _tahakkukTecilBaslikId = 0;
        private long _tahakkukDetayId = 0;
        private long _tahakkukDetayEskiBorcId = 0;
        private long _sira = 0;
        private decimal _toplam = 0;
        /// <summary>
        /// The field and property are spelled Geciklme, but the column recorded is GECIKME.
        /// </summary>
        private decimal _geciklme = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;

        public BvkTahakkukTecilTaksitDetayCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public long Id
        {
            get { return _id; }
            // Like every mapped setter, this sets only the pending name. Nothing reaches the
            // change set until SetDegisenler is called.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long TahakkukTecilBaslikId
        {
            get { return _tahakkukTecilBaslikId; }
            set { _tahakkukTecilBaslikId = value; _kolonAdi = "BVKTAHAKKUKTECILBASLIKID"; }
        }
        public long TahakkukDetayId
        {
            get { return _tahakkukDetayId; }
            set { _tahakkukDetayId = value; _kolonAdi = "BVKTAHAKKUKDETAYID"; }
        }
        public long TahakkukDetayEskiBorcId
        {
            get { return _tahakkukDetayEskiBorcId; }
            // The key recorded is BVKTAHAKKUKDETAYESKIBORCID, not the property name.
            set { _tahakkukDetayEskiBorcId = value; _kolonAdi = "BVKTAHAKKUKDETAYESKIBORCID"; }
        }
        public long Sira
        {
            get { return _sira; }
            set { _sira = value; _kolonAdi = "SIRA"; }
        }
        public decimal Toplam
        {
            get { return _toplam; }
            set { _toplam = value; _kolonAdi = "TOPLAM"; }
        }
        public decimal Geciklme
        {
            get { return _geciklme; }
            set { _geciklme = value; _kolonAdi = "GECIKME"; }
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
        /// Call straight after one mapped setter, passing the value to record.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // Upper-casing keeps keys in one form, and the existing key is removed first because
            // Dictionary.Add throws on duplicates. Recording TOPLAM twice keeps the second value.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // An empty name means no setter ran since the last call, so nothing is added.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Clearing the name stops a second call from recording the same column again.
            _kolonAdi = "";
        }

        /// <summary>
        /// Log text built from the recorded columns.
        /// </summary>
        public string GetLog()
        {
            // The text comes entirely from SqlVtIslem.GetLog over the recorded entries. Fields set
            // without SetDegisenler do not appear in it.
            string _durum = SqlVtIslem.GetLog(_degisenObje);
            return _durum;
        }
    }
}
