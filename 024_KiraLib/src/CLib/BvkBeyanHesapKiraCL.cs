/*
 * Holds one row of BVKBEYANHESAPKIRA and turns recorded column changes into SQL text. Setting a
 * column property stores the value and marks its column as pending; SetDegisenler(value) then
 * files that column and value into _degisenObje. GetInsert, GetUpdate and GetLog read only that
 * dictionary, never the fields, and GetUpdate finds the row through the _id field and the ID
 * column. Changes build up across calls until SetDegisenlerBosalt() empties the set.
 */
using System;
using System.Collections.Generic;

using BelmeRo;
using BelmeRo.Lib.Vt;

namespace Kira.Lib.CLib
{
    public class BvkBeyanHesapKiraCL
    {
        private System.Nullable<DateTime> _tahakkukTarihi;
        private System.Nullable<DateTime> _ilkVadeTarihi;
        private System.Nullable<DateTime> _ilkKayitTarihi;
        private System.Nullable<DateTime> _sonKayitTarihi;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private string _log = "";
        /// <summary>
        /// Pending column name, written by each column setter and reset to empty by SetDegisenler;
        /// only the last setter before that call counts.
        /// </summary>
        private string _kolonAdi = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Target table of the generated statements; it can be replaced through TabloAdi.
        /// </summary>
        private string _tabloAdi = "BVKBEYANHESAPKIRA";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Row key for GetUpdate's WHERE clause; unless Id is assigned, the default 0 is what goes
        /// to KentLong.
        /// </summary>
        private Int64 _id = 0;
        private Int64 _beyanId = 0;
        private Int32 _donemi = 0;
        private decimal _matrah = 0;
        private Int32 _yili = 0;
        private decimal _gelecekDonemArtisOrani = 0;
        private String _aciklama = "";
        private Int64 _vergiKalemId = 0;
        private decimal _tahakkukmatrah = 0;
        private decimal _pesinat = 0;
        private decimal _tutar = 0;
        private Int32 _carpan = 0;
        private Int32 _bolen = 0;
        private Int32 _taksitsayisi = 0;
        private Int32 _taksitay = 0;
        private String _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private Int64 _linkId = 0;
        #region OZELLIKLER

        /// <summary>
        /// Starts with an empty change set, so nothing is recorded until a setter is followed by
        /// SetDegisenler.
        /// </summary>
        public BvkBeyanHesapKiraCL()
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
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// Setting Id marks the ID column like any other, so recording it also puts ID into the
        /// change set next to its use in the WHERE clause.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        /// <summary>
        /// Here BVKBEYANID is only a data column; rows are keyed by ID, unlike the detail table.
        /// </summary>
        public Int64 BeyanId
        {
            get { return _beyanId; }
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
        }
        public Int32 Donemi
        {
            get { return _donemi; }
            set { _donemi = value; _kolonAdi = "DONEMI"; }
        }
        public decimal Matrah
        {
            get { return _matrah; }
            set { _matrah = value; _kolonAdi = "MATRAH"; }
        }
        public Int32 Yili
        {
            get { return _yili; }
            set { _yili = value; _kolonAdi = "YILI"; }
        }
        public decimal GelecekDonemArtisOrani
        {
            get { return _gelecekDonemArtisOrani; }
            set { _gelecekDonemArtisOrani = value; _kolonAdi = "GELECEKDONEMARTISORANI"; }
        }
        public String Aciklama
        {
            get { return _aciklama; }
            set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
        }
        /// <summary>
        /// The column key is SBTVERGIKALEMIID, not the property name.
        /// </summary>
        public Int64 VergiKalemId
        {
            get { return _vergiKalemId; }
            set { _vergiKalemId = value; _kolonAdi = "SBTVERGIKALEMIID"; }
        }
        public System.Nullable<DateTime> TahakkukTarihi
        {
            get { return _tahakkukTarihi; }
            set { _tahakkukTarihi = value; _kolonAdi = "TAHAKKUKTARIHI"; }
        }
        /// <summary>
        /// The column key is ILKVTTARIHI, a shortened form that must match the table.
        /// </summary>
        public System.Nullable<DateTime> IlkVadeTarihi
        {
            get { return _ilkVadeTarihi; }
            set { _ilkVadeTarihi = value; _kolonAdi = "ILKVTTARIHI"; }
        }
        public decimal Tahakkukmatrah
        {
            get { return _tahakkukmatrah; }
            set { _tahakkukmatrah = value; _kolonAdi = "TAHAKKUKMATRAH"; }
        }
        public decimal Pesinat
        {
            get { return _pesinat; }
            set { _pesinat = value; _kolonAdi = "PESINAT"; }
        }
        public decimal Tutar
        {
            get { return _tutar; }
            set { _tutar = value; _kolonAdi = "TUTAR"; }
        }
        public Int32 Carpan
        {
            get { return _carpan; }
            set { _carpan = value; _kolonAdi = "CARPAN"; }
        }
        public Int32 Bolen
        {
            get { return _bolen; }
            set { _bolen = value; _kolonAdi = "BOLEN"; }
        }
        public Int32 Taksitsayisi
        {
            get { return _taksitsayisi; }
            set { _taksitsayisi = value; _kolonAdi = "TAKSITSAYISI"; }
        }
        public Int32 Taksitay
        {
            get { return _taksitay; }
            set { _taksitay = value; _kolonAdi = "TAKSITAY"; }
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
        /// Empties the change set; without it, entries from an earlier statement are passed again
        /// to the next one.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Because the parameter hides the field, the pending column name is left as it is. An
        /// existing entry is kept with a null value, so the column stays in the next statement; a
        /// missing or differently cased name is ignored.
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
        /// Records param under the pending column, replacing an earlier value for it, then clears
        /// the name. Example: setting Carpan = 3, calling SetDegisenler(3), then Bolen = 4 and
        /// SetDegisenler(4) leaves CARPAN with 3 and BOLEN with 4; skipping the first call would
        /// leave only BOLEN. Without a preceding setter nothing is added.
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
        /// For example it returns "Update BVKBEYANHESAPKIRA SET " plus SqlVtIslem's fragment, then
        /// " Where ID = " and the text of KentLong(_id), so exactly the rows with that ID value are
        /// targeted.
        /// </summary>
        public string GetUpdate()
        {
            string _sorgu = "";

            _sorgu = SqlVtIslem.GetUpdate(_degisenObje);
            _sorgu = "Update " + _tabloAdi + " SET " + _sorgu + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();

            return _sorgu;
        }
        /// <summary>
        /// Builds "Insert INTO BVKBEYANHESAPKIRA " followed by SqlVtIslem's fragment for the
        /// current change set; the table name comes from _tabloAdi at call time.
        /// </summary>
        public string GetInsert()
        {
            string _sorgu = "";

            _sorgu = SqlVtIslem.GetInsert(_degisenObje);
            _sorgu = "Insert INTO " + _tabloAdi + " " + _sorgu;

            return _sorgu;
        }
        /// <summary>
        /// Passes the change set to SqlVtIslem.GetLog and returns its result as is.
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
