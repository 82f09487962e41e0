/*
 * Mirrors one row of the BVKBEYANDETAYKIRA table and builds SQL text from a change set. Each
 * column property's setter stores the value and remembers its column name in _kolonAdi; a
 * following SetDegisenler(value) call files that name and value into _degisenObje and then forgets
 * the name. GetInsert, GetUpdate and GetLog pass only that dictionary to SqlVtIslem, and GetUpdate
 * adds a WHERE on BVKBEYANID taken from the _beyanId field. Setting and recording must alternate
 * one column at a time, and recorded changes stay until SetDegisenlerBosalt() clears them.
 */
using System;
using System.Collections.Generic;

using BelmeRo;
using BelmeRo.Lib.Vt;

namespace Kira.Lib.CLib
{
    public class BvkBeyanDetayKiraCL
    {
        private System.Nullable<DateTime> _sozlesmeBaslamaTarihi;
        private System.Nullable<DateTime> _sozlesmeBitisTarihi;
        private System.Nullable<DateTime> _sozlesmeSonTarihi;
        private System.Nullable<DateTime> _encumenTarihi;
        private System.Nullable<DateTime> _olurTarihi;
        private System.Nullable<DateTime> _sozlesmeTarihi;
        private System.Nullable<DateTime> _teminatTarihi;
        private System.Nullable<DateTime> _ilkKayitTarihi;
        private System.Nullable<DateTime> _sonKayitTarihi;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private string _log = "";
        /// <summary>
        /// Holds the column name left by the last column setter until SetDegisenler consumes it;
        /// the flag, log, message and table-name setters leave it untouched.
        /// </summary>
        private string _kolonAdi = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Target table for GetUpdate and GetInsert; TabloAdi has a public setter, so the same
        /// change set can be aimed at another table.
        /// </summary>
        private string _tabloAdi = "BVKBEYANDETAYKIRA";
        /// <summary>
        /// Change set keyed by column name; only SetDegisenler and SetDegisenlerBosalt(string)
        /// write to it, and these entries, not the field values, are what SqlVtIslem receives.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private Int64 _beyanId = 0;
        private Int64 _FaliyetTuruId = 0;
        private String _noterBilgisi = "";
        private String _encumenNo = "";
        private String _olurNo = "";
        private String _sozlesmeNo = "";
        private String _teminatNo = "";
        private decimal _teminatTutari = 0;
        private decimal _kesinTeminatTutari = 0;
        private Int32 _gecikmeHesapTuru = 0;
        private decimal _gecikmeOrani = 0;
        private Int32 _kdvPesinAlinirMi = 0;
        private Int64 _menkultanimid = 0;
        private String _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private Int64 _linkId = 0;
        #region OZELLIKLER

        /// <summary>
        /// The dictionary is already new and empty from its initializer, so the object starts with
        /// no recorded columns.
        /// </summary>
        public BvkBeyanDetayKiraCL()
        {
            _kayitVarmi = false;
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
        /// <summary>
        /// Assigning a dictionary swaps the whole change set, so later SetDegisenler calls write
        /// into the new one; assigning null makes the clear and record methods throw
        /// NullReferenceException.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// Besides being a recordable column, _beyanId is the WHERE value in GetUpdate, so it must
        /// hold the row's beyan id even when BVKBEYANID is not in the change set.
        /// </summary>
        public Int64 BeyanId
        {
            get { return _beyanId; }
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
        }
        /// <summary>
        /// The column key is KIRAFALIYETTURUID, not the property name; the string in each setter is
        /// the only link between a property and its table column.
        /// </summary>
        public Int64 FaliyetTuruId
        {
            get { return _FaliyetTuruId; }
            set { _FaliyetTuruId = value; _kolonAdi = "KIRAFALIYETTURUID"; }
        }
        public System.Nullable<DateTime> SozlesmeBaslamaTarihi
        {
            get { return _sozlesmeBaslamaTarihi; }
            set { _sozlesmeBaslamaTarihi = value; _kolonAdi = "SOZLESMEBASLAMATARIHI"; }
        }
        public System.Nullable<DateTime> SozlesmeBitisTarihi
        {
            get { return _sozlesmeBitisTarihi; }
            set { _sozlesmeBitisTarihi = value; _kolonAdi = "SOZLESMEBITISTARIHI"; }
        }
        public System.Nullable<DateTime> SozlesmeSonTarihi
        {
            get { return _sozlesmeSonTarihi; }
            set { _sozlesmeSonTarihi = value; _kolonAdi = "SOZLESMESONTARIHI"; }
        }
        public String NoterBilgisi
        {
            get { return _noterBilgisi; }
            set { _noterBilgisi = value; _kolonAdi = "NOTERBILGISI"; }
        }
        public System.Nullable<DateTime> EncumenTarihi
        {
            get { return _encumenTarihi; }
            set { _encumenTarihi = value; _kolonAdi = "ENCUMENTARIHI"; }
        }
        public String EncumenNo
        {
            get { return _encumenNo; }
            set { _encumenNo = value; _kolonAdi = "ENCUMENNO"; }
        }
        public System.Nullable<DateTime> OlurTarihi
        {
            get { return _olurTarihi; }
            set { _olurTarihi = value; _kolonAdi = "OLURTARIHI"; }
        }
        public String OlurNo
        {
            get { return _olurNo; }
            set { _olurNo = value; _kolonAdi = "OLURNO"; }
        }
        public System.Nullable<DateTime> SozlesmeTarihi
        {
            get { return _sozlesmeTarihi; }
            set { _sozlesmeTarihi = value; _kolonAdi = "SOZLESMETARIHI"; }
        }
        public String SozlesmeNo
        {
            get { return _sozlesmeNo; }
            set { _sozlesmeNo = value; _kolonAdi = "SOZLESMENO"; }
        }
        public System.Nullable<DateTime> TeminatTarihi
        {
            get { return _teminatTarihi; }
            set { _teminatTarihi = value; _kolonAdi = "TEMINATTARIHI"; }
        }
        public String TeminatNo
        {
            get { return _teminatNo; }
            set { _teminatNo = value; _kolonAdi = "TEMINATNO"; }
        }
        public decimal TeminatTutari
        {
            get { return _teminatTutari; }
            set { _teminatTutari = value; _kolonAdi = "TEMINATTUTARI"; }
        }
        public decimal KesinTeminatTutari
        {
            get { return _kesinTeminatTutari; }
            set { _kesinTeminatTutari = value; _kolonAdi = "KESINTEMINATTUTARI"; }
        }
        public Int32 GecikmeHesapTuru
        {
            get { return _gecikmeHesapTuru; }
            set { _gecikmeHesapTuru = value; _kolonAdi = "GECIKMEHESAPTURU"; }
        }
        public decimal GecikmeOrani
        {
            get { return _gecikmeOrani; }
            set { _gecikmeOrani = value; _kolonAdi = "GECIKMEORANI"; }
        }
        public Int32 KdvPesinAlinirMi
        {
            get { return _kdvPesinAlinirMi; }
            set { _kdvPesinAlinirMi = value; _kolonAdi = "KDVPESINALINIRMI"; }
        }
        /// <summary>
        /// Note that the column key here is KIRAMENKULTANIMIID.
        /// </summary>
        public Int64 Menkultanimid
        {
            get { return _menkultanimid; }
            set { _menkultanimid = value; _kolonAdi = "KIRAMENKULTANIMIID"; }
        }
        public String LogIslemNo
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
        public System.Nullable<DateTime> IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        public System.Nullable<DateTime> SonKayitTarihi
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
        #region "Degisen Kolanlari("+ _kolonAdi+")"
        /// <summary>
        /// Drops every recorded column. If the object is reused without this call, the next
        /// GetInsert or GetUpdate still passes the old entries to SqlVtIslem.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the _kolonAdi field, so this neither reads nor clears the pending
        /// column name. A recorded column gets the value null but keeps its key, so it is still
        /// passed on; an unknown name does nothing. The dictionary's default comparer is
        /// case-sensitive, so pass the name exactly as stored, e.g. "ENCUMENNO".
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
        /// Stores param under the column named by the last setter, replaces any earlier entry for
        /// that column, then clears the name. Example: setting EncumenNo and then OlurNo before one
        /// SetDegisenler("B") stores only OLURNO with "B", and the ENCUMENNO change is lost. With
        /// no pending name nothing is stored. The stored value is param itself, which need not
        /// equal the property just set.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        #endregion
        #region Data Base Islemleri
        /// <summary>
        /// Matches rows by BVKBEYANID, so every row with that beyan id is changed. For example it
        /// returns "Update BVKBEYANDETAYKIRA SET " plus SqlVtIslem's fragment, then " Where
        /// BVKBEYANID = " and the text of KentLong(_beyanId). The id is concatenated into the
        /// statement text, not bound as a parameter.
        /// </summary>
        public string GetUpdate()
        {
            string _sorgu = "";

            _sorgu = SqlVtIslem.GetUpdate(_degisenObje);
            _sorgu = "Update " + _tabloAdi + " SET " + _sorgu + " Where BVKBEYANID = " + Kent.Common.ObjeDonustur.KentLong(_beyanId).ToString();

            return _sorgu;
        }
        /// <summary>
        /// Only "Insert INTO", the table name and a space come before SqlVtIslem's fragment, so
        /// that fragment supplies everything after the table name; no key or WHERE is added here.
        /// </summary>
        public string GetInsert()
        {
            string _sorgu = "";

            _sorgu = SqlVtIslem.GetInsert(_degisenObje);
            _sorgu = "Insert INTO " + _tabloAdi + " " + _sorgu;

            return _sorgu;
        }
        /// <summary>
        /// Returns SqlVtIslem.GetLog's text for the change set unchanged; unlike the other two
        /// methods it adds no table name.
        /// </summary>
        public string GetLog()
        {
            string _sorgu = "";

            _sorgu = SqlVtIslem.GetLog(_degisenObje);

            return _sorgu;
        }
        #endregion
    }
}
