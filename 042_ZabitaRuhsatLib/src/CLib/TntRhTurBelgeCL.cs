/*
 * Holds one row of the RHTURBELGE table and produces SQL for the columns a caller has recorded as
 * changed. Column setters store a value and leave that column's name pending. SetDegisenler moves
 * a value into the DegisenObje dictionary under that name and clears it. GetUpdate, GetInsert and
 * GetLog build their text from that dictionary through SqlVtIslem helpers, prefixing the table
 * name for SQL.
 */
using System;
using System.Collections.Generic;

namespace ZabitaRuhsat.Lib.CLib
{
    [Serializable]
    public class TntRhTurBelgeCL
    {
        #region Özellikler

        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Pending column name left by the last column setter; SetDegisenler uses it and then
        /// empties it.
        /// </summary>
        private string _kolonAdi = "";

        /// <summary>
        /// Table name placed in the Update and Insert statements.
        /// </summary>
        private string _tabloAdi = "RHTURBELGE";

        /// <summary>
        /// Recorded changes keyed by column name; the Get methods read only this map, so unrecorded
        /// properties never reach SQL.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _sira = 0;
        private long _tntRhTurID = 0;
        private string _adi = "";

        private long _sure = 0;
        private Nullable<DateTime> _tarih = null;

        private string _birimi = "";
        private string _aciklama = "";

        private Nullable<DateTime> _ilkKayitTarihi = null;
        private Nullable<DateTime> _sonKayitTarihi = null;

        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;

        private long _linkId = 0;
        
        #endregion

        /// <summary>
        /// A new object starts with cleared flags and no recorded columns.
        /// </summary>
        public TntRhTurBelgeCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();

        }

        #region Protected tanimlanan degiskenler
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

        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        #endregion

        #region Tablodaki key ler

        /// <summary>
        /// The Id setter marks ID as pending like any other column. GetUpdate uses _id for its
        /// Where clause regardless.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }

        public long Sira
        {
            get { return _sira; }
            set { _sira = value; _kolonAdi = "SIRA"; }
        }

        public long TntRhTurId
        {
            get { return _tntRhTurID; }
            set { _tntRhTurID = value; _kolonAdi = "TNTRHTURID"; }
        }

        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }

        public long Sure
        {
            get { return _sure; }
            set { _sure = value; _kolonAdi = "SURE"; }
        }

        public Nullable<DateTime> Tarih
        {
            get { return _tarih; }
            set { _tarih = value; _kolonAdi = "TARIH"; }
        }


        /// <summary>
        /// The recorded column name is BIRIM, not BIRIMI, so that is the key stored by
        /// SetDegisenler.
        /// </summary>
        public string Birimi
        {
            get { return _birimi; }
            set { _birimi = value; _kolonAdi = "BIRIM"; }
        }

        public string Aciklama
        {
            get { return _aciklama; }
            set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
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
        public Nullable<DateTime> IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }

        public Nullable<DateTime> SonKayitTarihi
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

        #region Fonk ve Prosedurler

        /// <summary>
        /// Update komutu içinde kullanılan Dictioanrydeki objelerin  boşaltır
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            // Empties the change map so later SQL reflects only newly recorded columns.
            _degisenObje.Clear();
        }
        /// <summary>
        /// Nulls the value of a column already in the map while keeping its key; absent names are
        /// ignored. The parameter shadows the pending-name field, which stays untouched.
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
        /// Update komutu içinde kullanılan Dictioanrydeki objelerin değerlerini ekler
        /// </summary>
        /// <param name="param"></param>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();

            // Removing before adding avoids a duplicate-key exception; the latest value for a
            // column replaces the earlier one.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // Values are stored only when a column is pending. Setting Sure and then calling
            // SetDegisenler(30) stores SURE=30; calling it again stores nothing.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            // Resetting the pending name ties each setter to at most one recorded value.
            _kolonAdi = "";
        }

        /// <summary>
        /// Update işlemi için gerekli sqli oluşturur
        /// </summary>
        /// <returns></returns>
        public string GetUpdate()
        {
            string sqlInsert = "";

            sqlInsert = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // With SIRA recorded and Id 9, the statement is "Update RHTURBELGE SET <fragment>
            // Where ID = " followed by 9 through KentLong. The change map is not cleared here.
            sqlInsert = "Update " + _tabloAdi + " SET " + sqlInsert + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id);

            return sqlInsert;
        }


        /// <summary>
        /// Inserts exactly the recorded columns. ID appears only if it was recorded through
        /// SetDegisenler right after setting Id.
        /// </summary>
        public string GetInsert()
        {
            string sqlInsert = "";

            sqlInsert = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            sqlInsert = "Insert INTO " + _tabloAdi + " " + sqlInsert;

            return sqlInsert;
        }


        /// <summary>
        /// İşlem sonrası log oluşturur
        /// </summary>
        /// <returns></returns>
        public string GetLog()
        {
            string sqlInsert = "";

            // The log string is whatever the helper builds from the current change map.
            sqlInsert = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);

            return sqlInsert;
        }
        #endregion
    }
}
