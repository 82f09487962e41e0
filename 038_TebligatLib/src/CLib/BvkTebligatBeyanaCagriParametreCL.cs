/*
 * Holds one row of the BVKTEBBEYANACAGRIPARAMETRE table and builds INSERT and UPDATE text only
 * from columns the caller has marked as changed. Each tracked property setter stores its value and
 * leaves its column name in _kolonAdi. A following SetDegisenler call records a value under that
 * name in _degisenObje and clears the name. GetInsert, GetUpdate and GetLog pass that dictionary
 * to SqlVtIslem, so only recorded columns reach the output, and entries stay until
 * SetDegisenlerBosalt() empties them.
 */
using System;
using System.Collections.Generic;


namespace Tebligat.Lib.CLib
{
    public class BvkTebligatBeyanaCagriParametreCL
    {

        #region Public Degiskenler

        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        String _log = "";
        String _sonucAciklama = "";
        /// <summary>
        /// Pending column name from the last tracked setter; it holds at most one name at a time,
        /// so a second setter before SetDegisenler replaces the first.
        /// </summary>
        string _kolonAdi = "";
        string _tabloAdi = "BVKTEBBEYANACAGRIPARAMETRE";

        #endregion

        #region Degismis Objeler
        /// <summary>
        /// Upper-case column name to value, filled only through SetDegisenler; nothing else in the
        /// class adds to it.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        #endregion


        #region Constructorlar

        public BvkTebligatBeyanaCagriParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            this.SetDegisenlerBosalt();
        }
        #endregion

        #region Instance Ozellikleri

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

        public String Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public String SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public String TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// The getter returns the live dictionary, so edits made through it change later queries;
        /// the setter swaps the instance every method below works on.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get
            {
                return _degisenObje;
            }
            set
            {
                _degisenObje = value;
            }
        }
        #endregion

        #region Logger Parametreleri
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;

        public string LogIslemNo
        {
            get { return _logIslemNo; }
            // Like every tracked setter, this only stages the column name; the value is not
            // recorded until SetDegisenler is called.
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
        #endregion

        #region Instance Degiskenleri

        private long _id = 0;
        private string _genelAciklama = "";
        private string _altAciklama = "";
        private long _linkId = 0;

        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public string GenelAciklama
        {
            get { return _genelAciklama; }
            set { _genelAciklama = value; _kolonAdi = "GENELACIKLAMA"; }
        }
        public string AltAciklama
        {
            get { return _altAciklama; }
            set { _altAciklama = value; _kolonAdi = "ALTACIKLAMA"; }
        }
        #endregion

        #region Methodlar

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the field, so the pending name is untouched. An existing key gets
        /// null; an absent key stays absent; a null argument throws on ToUpper.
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
        /// Records param, not the property, under the pending name. Example: LinkId = 7 then
        /// SetDegisenler(7) stores LINKID -&gt; 7; with no pending name the length check adds
        /// nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing first lets a column recorded twice keep its latest value instead of Add
            // throwing on the duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        public void GetBosalt(string _kolonAdi)
        {

            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }

        }

        public String GetUpdate()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE value comes from _id whether or not ID was recorded. Example: Id = 5 gives
            // "Update BVKTEBBEYANACAGRIPARAMETRE SET <fragment> Where ID = 5".
            _sorgu = "Update " + _tabloAdi + " SET " + _sorgu + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString() + "";
            return _sorgu;
        }
        public String GetInsert()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // Only the table name is added here; the column and value text all comes from
            // SqlVtIslem.GetInsert.
            _sorgu = "Insert INTO " + _tabloAdi + " " + _sorgu;
            return _sorgu;
        }

        public string GetLog()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _sorgu;
        }
        #endregion

    }
}
