/*
 * Holds one row of BVKTEBGENELPARAMETRE, including a byte array and several numeric and text
 * settings, and turns the columns marked as changed into INSERT and UPDATE text. A tracked setter
 * stages its column name in _kolonAdi. SetDegisenler then moves a value under that name into
 * _degisenObje and resets the name. The query builders read only that dictionary, plus _id for the
 * UPDATE filter. The dictionary keeps its entries after a query is built until
 * SetDegisenlerBosalt() clears it.
 */
using System;
using System.Collections.Generic;

namespace Tebligat.Lib.CLib
{
    public class BvkTebligatGenelParametreCL
    {
        #region Public Degiskenler

        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        String _log = "";
        String _sonucAciklama = "";
        /// <summary>
        /// Column name staged by the last tracked setter and consumed by SetDegisenler; empty means
        /// nothing is pending.
        /// </summary>
        string _kolonAdi = "";
        string _tabloAdi = "BVKTEBGENELPARAMETRE";

        #endregion

        #region Degismis Objeler
        /// <summary>
        /// Changed columns keyed in upper case; GetInsert, GetUpdate and GetLog see only these
        /// entries.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        #endregion


        #region Constructorlar

        public BvkTebligatGenelParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            // Starts with an empty change set; the flag assignments repeat the field defaults.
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
        /// Exposes the same dictionary the builders use, so entries added or removed from outside
        /// appear in the generated text.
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
        private byte[] _kurumAmblemi;
        private long _tebligTarihiGunOpsiyonu = 0;
        private long _bildiriSayiNo = 0;
        /// <summary>
        /// These two strings start as null, unlike the other text fields in the class, which start
        /// empty.
        /// </summary>
        private string _kurumVergiNo;
        private string _pttMusteriNo;
        private long _id = 0;
        private long _linkId = 0;

        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }
        public long Id
        {
            get { return _id; }
            // Id also supplies the value in GetUpdate's WHERE clause, even when it is never
            // recorded as a column.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public byte[] KurumAmblemi
        {
            get { return _kurumAmblemi; }
            // The staged key is TEBLIGATKURUMAMBLEM, not a name built from the property, so
            // lookups by column must use that key.
            set { _kurumAmblemi = value; _kolonAdi = "TEBLIGATKURUMAMBLEM"; }
        }
        public long TebligTarihiGunOpsiyonu
        {
            get { return _tebligTarihiGunOpsiyonu; }
            set { _tebligTarihiGunOpsiyonu = value; _kolonAdi = "TEBLIGTARIHIGUNOPSIYONU"; }
        }
        public long BildiriSayiNo
        {
            get { return _bildiriSayiNo; }
            set { _bildiriSayiNo = value; _kolonAdi = "BILDIRISAYINO"; }
        }
        public string KurumVergiNo
        {
            get { return _kurumVergiNo; }
            set { _kurumVergiNo = value; _kolonAdi = "KURUMVERGINO"; }
        }
        public string PttMusteriNo
        {
            get { return _pttMusteriNo; }
            set { _pttMusteriNo = value; _kolonAdi = "PTTMUSTERINO"; }
        }
        #endregion

        #region Methodlar

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The argument hides the field and is upper-cased with the current culture before lookup.
        /// A matching key is kept but its value becomes null; an unknown name changes nothing; null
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
        /// Call right after one tracked setter. Example: BildiriSayiNo = 3, SetDegisenler(3) stores
        /// BILDIRISAYINO -&gt; 3; setting PttMusteriNo first and then BildiriSayiNo records only
        /// the latter.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // Dropping an existing key before Add keeps the latest value and avoids the
            // duplicate-key exception from Dictionary.Add.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing the name means a repeated call without a new setter records nothing.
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
            // Example: with Id = 12 the result is "Update BVKTEBGENELPARAMETRE SET <fragment>
            // Where ID = 12", where the fragment is whatever SqlVtIslem.GetUpdate returns for the
            // dictionary.
            _sorgu = "Update " + _tabloAdi + " SET " + _sorgu + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString() + "";
            return _sorgu;
        }
        public String GetInsert()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // The table name is prefixed to the text SqlVtIslem.GetInsert builds from the recorded
            // columns.
            _sorgu = "Insert INTO " + _tabloAdi + " " + _sorgu;
            return _sorgu;
        }

        public string GetLog()
        {
            string _sorgu = "";
            // Returns the helper's text for the current change set unchanged; nothing here adds
            // the table name.
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _sorgu;
        }
        #endregion
    }
}
