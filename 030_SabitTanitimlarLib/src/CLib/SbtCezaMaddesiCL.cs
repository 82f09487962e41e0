/*
 * Holds one SBTCEZAMADDESI row and builds INSERT and UPDATE text from a dictionary of changed
 * columns. Each column property setter stores its value and remembers its column name in
 * _kolonAdi. A following SetDegisenler call records that name with the given value in _degisenObje
 * and clears the remembered name. GetInsert, GetUpdate and GetLog pass that dictionary to
 * SqlVtIslem, so only columns recorded this way reach the generated text, and each column needs
 * its setter followed by SetDegisenler, in that order.
 */
namespace SabitTanitimlar.Lib.CLib
{
	using System;

    [Serializable]
    public class SbtCezaMaddesiCL
    {
        #region Özel Alanlar
        DateTime? _ilkKayitTarihi;
        DateTime? _sonKayitTarihi;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Holds the name of the column whose setter ran last and has not yet been recorded.
        /// Setting a second property first overwrites it, so only the last one set before
        /// SetDegisenler gets recorded.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "SBTCEZAMADDESI";
        /// <summary>
        /// Maps column names to the values to write, with at most one entry per column. A later
        /// SetDegisenler for the same column replaces the earlier value.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();



        long _id = 0;
        long _kodu = 0;
        string _adi = "";
        string _logIslemNo = "";
        long _ilkKayitKullaniciId = 0;
        long _sonKayitKullaniciId = 0;

        long _linkId = 0;

        #endregion 

        #region Yapılandırıcı
        /// <summary>
        /// Starts with all flags false and an empty change set, so a new object yields SQL only for
        /// columns recorded after construction.
        /// </summary>
        public SbtCezaMaddesiCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #endregion 
        
        #region Taşınabilir Özellikler

        /// <summary>
        /// This and the other status and text properties before Id only set their field. Unlike the
        /// column properties, they remember no column name and never reach the change set.
        /// </summary>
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

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        /// <summary>
        /// Read-only. GetUpdate and GetInsert write the table name as a literal instead of reading
        /// this property, so the two must be kept equal.
        /// </summary>
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// Setting this property replaces the whole change set with the caller's dictionary object.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// Setting Id remembers the column name ID like the other columns. GetUpdate's WHERE clause
        /// reads _id directly, so the key does not need to be recorded to target the row.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }

        public long Kodu
        {
            get { return _kodu; }
            set
            {
                _kodu = value;
                _kolonAdi = "KODU";
            }
        }

        public string Adi
        {
            get { return _adi; }
            set
            {
                _adi = value;
                _kolonAdi = "ADI";
            }
        }

        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }

        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }

        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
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


        #region Yardımcı Metotlar

        #region DegisenObjeList

        /// <summary>
        /// Empties the change set, so the next GetInsert or GetUpdate covers only the columns
        /// recorded after this call.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Upper-cases the name and, only when that column is already recorded, keeps the key but
        /// sets its value to null. A column that is not recorded is not added. The parameter hides
        /// the _kolonAdi field, so the name left by the last setter is not touched.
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
        /// Records the column left by the last setter, with param as its value. Any earlier entry
        /// is removed first so that Add cannot throw on a duplicate key, and nothing is added when
        /// no name is pending. Clearing the name afterwards stops a repeated call from recording
        /// the same column again.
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


        #endregion

        #region SQL Tertipleri


        /// <summary>
        /// Builds "Update SBTCEZAMADDESI SET ... Where ID = ...". The SET part comes from the
        /// recorded columns, and the key comes from _id passed through ObjeDonustur.KentLong.
        /// </summary>
        public string GetUpdate()
        {
            string _out = "";
            _out = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            _out = "Update SBTCEZAMADDESI SET " + _out + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();

            return _out;
        }

        /// <summary>
        /// Prefixes the text that SqlVtIslem.GetInsert builds from the recorded columns with
        /// "Insert INTO SBTCEZAMADDESI". Only columns recorded through SetDegisenler appear in it.
        /// </summary>
        public string GetInsert()
        {
            string _out = "";
            _out = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _out = "Insert INTO SBTCEZAMADDESI " + _out;
            return _out;
        }

        /// <summary>
        /// Returns the log text that SqlVtIslem.GetLog builds from the same change set that the
        /// INSERT and UPDATE builders use.
        /// </summary>
        public string GetLog()
        {
            string _out = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _out;
        }

        #endregion


        #endregion 

    }
}
