/*
 * Holds one row of the RHISYERISINIFI table and builds SQL from the columns marked as changed. A
 * column setter stores the value and names that column as pending. SetDegisenler then files a
 * value under the pending name in DegisenObje. GetUpdate, GetInsert and GetLog pass that
 * dictionary to SqlVtIslem helpers.
 */
using System;
using System.Collections.Generic;

namespace ZabitaRuhsat.Lib.CLib
{
    [Serializable]
   public class TntRhIsyeriSinifiCL
    {
        #region Özellikler

        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Column waiting for SetDegisenler, set by the last column setter; empty when none is
        /// pending.
        /// </summary>
        private string _kolonAdi = "";

        private string _tabloAdi = "RHISYERISINIFI";

        /// <summary>
        /// Changed columns by name, read by all three Get methods; at most one entry per name.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _kodu = 0;
        private long _tur = 0;

        private string _adi = "";

        private Nullable<DateTime> _ilkKayitTarihi = null;
        private Nullable<DateTime> _sonKayitTarihi = null;

        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;

        private long _linkId = 0;

        #endregion

        public TntRhIsyeriSinifiCL()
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
        /// Setting Id also makes ID pending, so a SetDegisenler call directly afterwards records ID
        /// as a changed column.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }

        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value; _kolonAdi = "KODU"; }
        }

               /// <summary>
               /// Recorded as ADI; after Adi is set, SetDegisenler(value) stores ADI=value in the
               /// change map.
               /// </summary>
               public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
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
            // After clearing, GetUpdate and GetInsert see only columns recorded from here on.
            _degisenObje.Clear();
        }
        /// <summary>
        /// Replaces the value of an already recorded column with null but keeps the key, and
        /// ignores names not in the map. It uses its parameter, not the pending field of the same
        /// name.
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

            // Removing the old entry first prevents a duplicate-key exception on Add, so a
            // re-recorded column keeps the latest value.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // An empty pending name stores nothing, so a second SetDegisenler with no setter in
            // between is dropped.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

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
            // Example: with KODU recorded and Id 3, this yields "Update RHISYERISINIFI SET
            // <fragment> Where ID = " plus 3 through KentLong.
            sqlInsert = "Update " + _tabloAdi + " SET " + sqlInsert + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id);

            return sqlInsert;
        }


        /// <summary>
        /// The insert column list is exactly the recorded change map, placed after the table name.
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

            // The log comes straight from the helper applied to the change map.
            sqlInsert = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);

            return sqlInsert;
        }
        #endregion

    }

}
