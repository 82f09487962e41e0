/*
 * Represents one row of the GENTHKOTOBILPAR table, with values such as name, series, count per
 * book, volume, starting ticket number and amount. It records changed columns so that SQL text can
 * be built from them. Each column setter stores its value and leaves the column name pending in
 * _kolonAdi. SetDegisenler then moves that name and a value into _degisenObje and clears the
 * pending name. GetInsert, GetUpdate and GetLog read that dictionary through SqlVtIslem, so the
 * order is always: set one property, then call SetDegisenler, and repeat for each column.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;
using SabitTanitimlar.Lib.CLib;

namespace GenThk.Lib.CLib
{
    /// <summary>
    /// Not marked Serializable.
    /// </summary>
    public class GenThkOtoBilParCL
    {
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;

        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";

        private string _kolonAdi = "";
        /// <summary>
        /// Exposed only through a read-only TabloAdi, so every statement built here targets
        /// GENTHKOTOBILPAR.
        /// </summary>
        private string _tabloAdi = "GENTHKOTOBILPAR";

        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private Int64 _id = 0;
        private int _yili = 0;
        private Int64 _sbtVergiKalemiId = 0;
        /// <summary>
        /// A related object with no column of its own. Its setter leaves _kolonAdi alone, so only
        /// SbtVergiKalemiId can reach the change dictionary.
        /// </summary>
        private SbtVergiKalemiCL _vergiKalemi = new SbtVergiKalemiCL();

        private string _adi = "";
        private string _seri = "";
        private Int64 _kocandakiAdet = 0;
        
        private Int64 _cilt = 0;
        private Int64 _bslBiletNo = 0;
        private decimal _Tutari = 0;

        /// <summary>
        /// IptalOnayi, IptalEdildimi, KayitVarmi and KayitEdildimi are state flags with no column,
        /// and none of them is ever recorded.
        /// </summary>
        private bool _iptalOnayi = false;

        private string _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private Int64 _linkId = 0;

        #region constr

        /// <summary>
        /// Clears all four flags and the change dictionary, so nothing is recorded until a column
        /// setter is followed by SetDegisenler.
        /// </summary>
        public GenThkOtoBilParCL()
        {
            _kayitVarmi = false;
            _iptalOnayi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #endregion

        #region properties

        /// <summary>
        /// Like the other flag properties, setting this leaves any pending column name as it was.
        /// </summary>
        public bool IptalOnayi
        {
            get { return _iptalOnayi; }
            set { _iptalOnayi = value; }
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
        /// <summary>
        /// There is no setter, unlike the tibbi atik class, so callers cannot redirect the table.
        /// </summary>
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public int Yili
        {
            get { return _yili; }
            set { _yili = value; _kolonAdi = "YILI"; }
        }
        public Int64 SbtVergiKalemiId
        {
            get { return _sbtVergiKalemiId; }
            set { _sbtVergiKalemiId = value; _kolonAdi = "SBTVERGIKALEMIID"; }
        }
        /// <summary>
        /// Assigning a new object here changes nothing in the dictionary.
        /// </summary>
        public SbtVergiKalemiCL VergiKalemi
        {
            get { return _vergiKalemi; }
            set { _vergiKalemi = value; }
        }
        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }
        public Int64 KocandakiAdet
        {
            get { return _kocandakiAdet; }
            set { _kocandakiAdet = value; _kolonAdi = "KOCANDAKIADET"; }
        }
        public string Seri
        {
            get { return _seri; }
            set { _seri = value; _kolonAdi = "SERI"; }
        }
        public Int64 Cilt
        {
            get { return _cilt; }
            set { _cilt = value; _kolonAdi = "CILT"; }
        }
        public Int64 BslBiletNo
        {
            get { return _bslBiletNo; }
            set { _bslBiletNo = value; _kolonAdi = "BSLBILETNO"; }
        }
        /// <summary>
        /// The backing field is _Tutari. Example: Tutari = 150 makes TUTARI pending, then
        /// SetDegisenler(150m) records TUTARI with 150.
        /// </summary>
        public decimal Tutari
        {
            get { return _Tutari; }
            set { _Tutari = value; _kolonAdi = "TUTARI"; }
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

        #region fonksiyonlar
        /// <summary>
        /// Empties the change dictionary so the next statement starts from no columns.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter shadows the field. An existing key is kept but its value becomes null,
        /// while a missing key stays missing.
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
        /// If two column setters run before one call, only the second column is pending. The value
        /// is then recorded under that column, and the first setter's column is not recorded.
        /// </summary>
        public void SetDegisenler( object param)
        {
            _kolonAdi.ToUpper();
            // Removing before adding lets a repeated column replace its earlier value instead of
            // making Add fail on a duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Every recorded column therefore needs its own setter followed by its own
            // SetDegisenler call.
            _kolonAdi = "";
        }

        /// <summary>
        /// UPDATE text built from the recorded columns, with the row picked by the current Id.
        /// Changes never recorded are not written, even if the property holds a new value.
        /// </summary>
        public string GetUpdate( )
        {
            string sqlRes = "";
            sqlRes = SqlVtIslem.GetUpdate(_degisenObje);
            sqlRes = "Update " + _tabloAdi + " SET " + sqlRes + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return sqlRes;
        }

        /// <summary>
        /// INSERT text for GENTHKOTOBILPAR made only from the recorded columns, so values left at
        /// their defaults and never recorded are omitted.
        /// </summary>
        public string GetInsert( )
        {
            string sqlRes = "";
            sqlRes = SqlVtIslem.GetInsert( _degisenObje);
            sqlRes = "Insert INTO " + _tabloAdi + " " + sqlRes;
            return sqlRes;
        }

        /// <summary>
        /// Delegates to SqlVtIslem with the same dictionary and adds neither table nor Id.
        /// </summary>
        public string GetLog( )
        {
            string sqlRes = SqlVtIslem.GetLog(_degisenObje);
            return sqlRes;
        }
        #endregion
    }
}
