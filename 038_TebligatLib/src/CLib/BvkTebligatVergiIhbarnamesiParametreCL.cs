/*
 * Holds one row of BVKTEBIHBARNAMEPARAMETRE and turns its changed columns into INSERT and UPDATE
 * text. Tracked setters stage a column name in _kolonAdi. SetDegisenler then records a value under
 * that name in _degisenObje and clears the name. SqlVtIslem builds the column part of each query
 * from that dictionary alone, and GetUpdate filters on _id. The dictionary is not emptied by
 * building a query; SetDegisenlerBosalt() does that.
 */
using System;
using System.Collections.Generic;


namespace Tebligat.Lib.CLib
{
    public class BvkTebligatVergiIhbarnamesiParametreCL
    {
        #region Public Degiskenler

        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        String _log = "";
        String _sonucAciklama = "";
        /// <summary>
        /// Target table for both generated statements; TabloAdi exposes it without a setter.
        /// </summary>
        string _kolonAdi = "";
        string _tabloAdi = "BVKTEBIHBARNAMEPARAMETRE";

        #endregion

        #region Degismis Objeler
        /// <summary>
        /// Upper-case column name to recorded value; only SetDegisenler and the DegisenObje setter
        /// can fill it.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        #endregion


        #region Constructorlar

        public BvkTebligatVergiIhbarnamesiParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            // Ensures the change map starts empty; the flags keep their field defaults.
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
        /// Because the live map is exposed, outside code can add or drop columns that the next
        /// query will include.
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
            // Stages LOGISLEMNO; without a following SetDegisenler the new value is kept only in
            // the field.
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
        private int _tebligatTekrari = 0;
        private string _tebligatAciklamasi = "";
        private string _iletisimBilgileri = "";
        private long _linkId = 0;

        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }
        public long Id
        {
            get { return _id; }
            // The value set here is what GetUpdate puts in its WHERE clause.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public int TebligatTekrari
        {
            get { return _tebligatTekrari; }
            set { _tebligatTekrari = value; _kolonAdi = "TEBLIGATTEKRARI"; }
        }
        public string TebligatAciklamasi
        {
            get { return _tebligatAciklamasi; }
            set { _tebligatAciklamasi = value; _kolonAdi = "TEBLIGATACIKLAMASI"; }
        }
        public string IletisimBilgileri
        {
            get { return _iletisimBilgileri; }
            set { _iletisimBilgileri = value; _kolonAdi = "ILETISIMBILGILERI"; }
        }
        #endregion

        #region Methodlar

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The argument hides the field of the same name. A recorded key keeps its slot with a null
        /// value; an unknown key is skipped; a null argument throws on ToUpper.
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
        /// Records param under the name staged by the last tracked setter. Example: TebligatTekrari
        /// = 1, SetDegisenler(1) stores TEBLIGATTEKRARI -&gt; 1; with nothing staged, no entry is
        /// added.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing the old entry first lets the newest value win without Add throwing.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing the staged name prevents a second call from writing the same column again.
            _kolonAdi = "";
        }

        /// <summary>
        /// Same behaviour as SetDegisenlerBosalt(string): a present key is set to null, and a
        /// missing key is left out.
        /// </summary>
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
            // Example: with Id = 3 the result is "Update BVKTEBIHBARNAMEPARAMETRE SET <fragment>
            // Where ID = 3".
            _sorgu = "Update " + _tabloAdi + " SET " + _sorgu + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString() + "";
            return _sorgu;
        }
        public String GetInsert()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // The table name is the only part added here; the columns and values come from
            // SqlVtIslem.GetInsert.
            _sorgu = "Insert INTO " + _tabloAdi + " " + _sorgu;
            return _sorgu;
        }

        public string GetLog()
        {
            string _sorgu = "";
            // Returns the helper's text for whatever the change map holds at the time of the call.
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _sorgu;
        }
        #endregion
    }
}
