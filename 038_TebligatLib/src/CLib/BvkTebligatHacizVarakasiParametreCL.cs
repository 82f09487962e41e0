/*
 * Holds the seizure order settings row in memory and builds UPDATE or INSERT text from the columns
 * recorded on it. A mapped setter leaves its column name pending, and SetDegisenler moves that
 * name with the passed value into _degisenObje. GetUpdate or GetInsert then turns this change set
 * into SQL. The SbtVergiKalemiCL and SbtBolgeCL objects are carried alongside the row and never
 * feed the id columns.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;
using SabitTanitimlar.Lib.CLib;

namespace Tebligat.Lib.CLib
{
    /// <summary>
    /// Record for one row of BVKTEBHACIZPARAMETRE, the seizure order settings (a single row, ID 1).
    /// A mapped setter only names its column; SetDegisenler right after records the value, and only
    /// recorded columns reach the SQL. VergiKalemi, Bolge map no column.
    /// </summary>
    [Serializable]
    public class BvkTebligatHacizVarakasiParametreCL
    {
        #region Definitions

        /// <summary>
        /// These flags and SonucAciklama map no column and leave the pending column name untouched.
        /// </summary>
        private bool _kayitVarmi, _kayitEdildimi;
        private string _sonucAciklama = "";
        /// <summary>
        /// Holds one pending column name at a time. A second mapped setter before SetDegisenler
        /// replaces it, and the first column is lost.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Holds both the columns and the values for GetUpdate and GetInsert. No member clears it,
        /// so repeated builds keep all earlier columns.
        /// </summary>
        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();

        private long _id;
        private string _genelAciklama = "";
        private string _iletisimBilgileri = "";
        private long _sbtVergiKalemiId;
        private long _sbtBolgeId;
        private int _onayliTahsilat;
        /// <summary>
        /// Setting these objects changes neither SbtVergiKalemiId nor SbtBolgeId nor the pending
        /// column. The id setters must run, followed by SetDegisenler, for those columns to reach
        /// the SQL.
        /// </summary>
        private SbtVergiKalemiCL _vergiKalemi;
        private SbtBolgeCL _bolge;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId;

        #endregion

        #region Methods

        public Boolean KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public Boolean KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public long Id
        {
            get { return _id; }
            // GetInsert writes an ID only if Id was set and recorded. GetUpdate reads _id for its
            // WHERE clause either way.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public string GenelAciklama
        {
            get { return _genelAciklama; }
            set { _genelAciklama = value; _kolonAdi = "GENELACIKLAMA"; }
        }
        public string IletisimBilgileri
        {
            get { return _iletisimBilgileri; }
            set { _iletisimBilgileri = value; _kolonAdi = "ILETISIMBILGILERI"; }
        }
        public long SbtVergiKalemiId
        {
            get { return _sbtVergiKalemiId; }
            set { _sbtVergiKalemiId = value; _kolonAdi = "SBTVERGIKALEMIID"; }
        }
        public long SbtBolgeId
        {
            get { return _sbtBolgeId; }
            set { _sbtBolgeId = value; _kolonAdi = "SBTBOLGEID"; }
        }
        public int OnayliTahsilat
        {
            get { return _onayliTahsilat; }
            set { _onayliTahsilat = value; _kolonAdi = "ONAYLITAHSILAT"; }
        }
        public SbtVergiKalemiCL VergiKalemi
        {
            get { return _vergiKalemi; }
            set { _vergiKalemi = value; }
        }
        public SbtBolgeCL Bolge
        {
            get { return _bolge; }
            set { _bolge = value; }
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

        #endregion

        #region SetDegisen Methods

        /// <summary>
        /// Records the column named by the last setter with this value. Two calls in a row add
        /// only the first; the latest value for a column wins.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // ToUpper is culture-dependent, but the setters only ever store names that are already
            // upper case.
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing first means a column recorded twice keeps the newer value, instead of Add
            // throwing on the duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // When no mapped setter ran since the last call, the name is empty and the value is
            // dropped without a trace.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing the name means the next value must follow a fresh mapped setter.
            _kolonAdi = "";
        }
        #endregion

        #region Vt İşlemler

        public String GetUpdate()
        {
            // The SET part comes only from recorded columns. Fields that were set without
            // SetDegisenler are left out.
            string _sqlData = SqlVtIslem.GetUpdate(_degisenObje);
            // The row is chosen by the current _id field, so Id must hold the key before this is
            // built.
            _sqlData = "Update BVKTEBHACIZPARAMETRE SET " + _sqlData + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sqlData;
        }

        public String GetInsert()
        {
            // The column list and the values both come from the change set, so the insert carries
            // only the recorded columns.
            string _sqlData = SqlVtIslem.GetInsert(_degisenObje);
            // Unlike GetUpdate, this builds no WHERE clause and never reads _id.
            _sqlData = "Insert INTO BVKTEBHACIZPARAMETRE " + _sqlData;
            return _sqlData;
        }

        #endregion
    }
}
