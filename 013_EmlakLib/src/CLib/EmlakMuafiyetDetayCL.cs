/*
 * Holds one detail row of the BVKEMLAKMUAFIYETDETAY table and builds SQL text from the columns
 * marked as changed. Each setter marks its column as pending, SetDegisenler records it with a
 * value in _degisenObje, and GetUpdate, GetInsert and GetLog pass that dictionary to SqlVtIslem.
 * Its link column is BVKEMLAKMUAFIYETID, which is built from the table name used by
 * EmlakMuafiyetCL.
 */
using System;
using System.Collections.Generic;
namespace Emlak.Lib.CLib
{
    public class EmlakMuafiyetDetayCL
    {
        /// <summary>
        /// These dates are nullable, so SetDegisenler can record a null value for a column.
        /// </summary>
        DateTime? _vadeTarihi, _tahakkukTarihi;
        string _logIslemNo;
        DateTime? _ilkKayitTarihi, _sonKayitTarihi;
        bool _kayitVarmi = false,_kayitEdildimi = false , _iptalEdildimi = false;
        string _log = "", _sonucAciklama = "" , _kolonAdi = "" , _tabloAdi = "BVKEMLAKMUAFIYETDETAY";
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// The long keys default to 0. Id is the only one read outside its own property, in the
        /// WHERE clause of GetUpdate.
        /// </summary>
        long _id = 0, _EmlakMuafiyetBaslikId = 0, _detaySira = 0, _tahakkukDetayId = 0 , _ilkKayitKullaniciId = 0 , _sonKayitKullaniciId = 0 , _linkId = 0 ;
        /// <summary>
        /// The four amounts are independent decimals. Nothing here derives BorcToplam from the
        /// others or checks that they agree.
        /// </summary>
        decimal _borcTutar = 0, _borcKdv = 0, _borcToplam = 0,_borcGecikme=0;
        string _aciklama = "";
        public EmlakMuafiyetDetayCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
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
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }
        public string TabloAdi
        {
            get { return _tabloAdi; }
            set { _tabloAdi = value; }
        }
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        /// <summary>
        /// The recorded column is BVKEMLAKMUAFIYETID, a name that differs from both this property
        /// and its backing field.
        /// </summary>
        public long BeyanEmlakMuafiyetBaslikId
        {
            get { return _EmlakMuafiyetBaslikId; }
            set { _EmlakMuafiyetBaslikId = value; _kolonAdi = "BVKEMLAKMUAFIYETID"; }
        }
        public long DetaySira
        {
            get { return _detaySira; }
            set { _detaySira = value; _kolonAdi = "DETAYSIRA"; }
        }
        public long TahakkukDetayId
        {
            get { return _tahakkukDetayId; }
            // The recorded column is BVKTAHAKKUKDETAYID.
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
        /// <summary>
        /// This is stored exactly as given. If it must equal the sum of the other amounts, the
        /// caller has to set it that way.
        /// </summary>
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
        /// <summary>
        /// Removes all recorded changes. Call it between rows, because the Get* methods keep the
        /// dictionary unchanged.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the field, so the pending column stays as it is. An existing key is
        /// kept with a null value, and an absent key is left alone.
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
        /// Records the pending column with param, replaces any previous value for that column, and
        /// clears the pending name. For example, BorcTutar = 10 then SetDegisenler(10m) stores
        /// {"BORCTUTAR": 10}. Calling it again without a setter adds nothing.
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
        /// <summary>
        /// The SET part lists only the recorded columns, and the WHERE clause uses the current _id.
        /// Set Id to the target row before calling this.
        /// </summary>
        public string GetUpdate()
        {
            string _sql = "";
            _sql = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            _sql = "Update " + _tabloAdi + " SET " + _sql + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id);
            return _sql;
        }
        /// <summary>
        /// Column names and values come only from the dictionary, so every field to be inserted
        /// needs its own setter call followed by SetDegisenler.
        /// </summary>
        public string GetInsert()
        {
            string _sql = "";
            _sql = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _sql = "Insert INTO " + _tabloAdi + " " + _sql;
            return _sql;
        }
        /// <summary>
        /// Returns SqlVtIslem's log text for the same recorded changes that the statements use.
        /// </summary>
        public string GetLog()
        {
            string _result = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _result;
        }
    }
}
