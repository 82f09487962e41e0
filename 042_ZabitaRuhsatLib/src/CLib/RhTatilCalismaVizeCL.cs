/*
 * Holds one row of the RHTATILCALISMAVIZE table, which links back to a RhTatilCalisma record
 * through RhTatilCalismaId, and builds SQL from changed columns. The caller sets a column
 * property, which remembers its column name. The caller then calls SetDegisenler with the value to
 * file it in the DegisenObje dictionary. GetUpdate, GetInsert and GetLog hand that dictionary to
 * SqlVtIslem helpers and wrap the result with the table name.
 */
using System;
using System.Collections.Generic;

namespace ZabitaRuhsat.Lib.CLib
{
    [Serializable]
    public class RhTatilCalismaVizeCL
    {
        #region Özellikler

        /// <summary>
        /// Memur records carried with the row. Their setters record no column, so they never reach
        /// the generated SQL.
        /// </summary>
        private BireyKurum.Lib.CLib.BvkSicilCL sicilDuzenleyenMemurBilgisi;
        private BireyKurum.Lib.CLib.BvkSicilCL sicilOnaylayanMemurBilgisi;

        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Pending column name set by the last column setter and consumed by SetDegisenler. An
        /// empty string means no column is waiting.
        /// </summary>
        private string _kolonAdi = "";

        /// <summary>
        /// Used as the target table by GetUpdate and GetInsert.
        /// </summary>
        private string _tabloAdi = "RHTATILCALISMAVIZE";

        /// <summary>
        /// Changed columns keyed by recorded column name; SetDegisenler keeps one value per name.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _rhTatilCalismaID = 0;

        private Nullable<DateTime> _VizeTarihi = null;
        private Nullable<DateTime> _IslemTarihi = null;

        private decimal _makbuzTutari = 0;

        private Nullable<DateTime> _makbuzTarihi = null;

        private string _makbuzNo = "";

        private long _bvkSicilIDDuzenleyenMemur = 0;
        private long _bvkSicilIDOnaylayanMemur = 0;

        private Nullable<DateTime> _ilkKayitTarihi = null;
        private Nullable<DateTime> _sonKayitTarihi = null;

        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;

        private long _linkId = 0;

        #endregion

        /// <summary>
        /// Resets the flags and empties the change map so a new object starts with no recorded
        /// columns.
        /// </summary>
        public RhTatilCalismaVizeCL()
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
        /// Besides storing the key, this setter makes ID pending. GetUpdate builds its Where clause
        /// from _id whether or not ID was recorded.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }

        /// <summary>
        /// Foreign key column recorded as RHTATILCALISMAID when passed through SetDegisenler.
        /// </summary>
        public long RhTatilCalismaId
        {
            get { return _rhTatilCalismaID; }
            set { _rhTatilCalismaID = value; _kolonAdi = "RHTATILCALISMAID"; }
        }

        public Nullable<DateTime> VizeTarihi
        {
            get { return _VizeTarihi; }
            set { _VizeTarihi = value; _kolonAdi = "VIZETARIHI"; }
        }
        
        public Nullable<DateTime> IslemTarihi
        {
            get { return _IslemTarihi; }
            set { _IslemTarihi = value; _kolonAdi = "ISLEMTARIHI"; }
        }

        public decimal MakbuzTutari
        {
            get { return _makbuzTutari; }
            set { _makbuzTutari = value; _kolonAdi = "MAKBUZTUTARI"; }
        }
        public Nullable<DateTime> MakbuzTarihi
        {
            get { return _makbuzTarihi; }
            set { _makbuzTarihi = value; _kolonAdi = "MAKBUZTARIHI"; }
        }

        public string MakbuzNo
        {
            get { return _makbuzNo; }
            set { _makbuzNo = value; _kolonAdi = "MAKBUZNO"; }
        }

        public long BvkSicilIdDuzenleyenMemur
        {
            get { return _bvkSicilIDDuzenleyenMemur; }
            set { _bvkSicilIDDuzenleyenMemur = value; _kolonAdi = "BVKSICILIDDUZENLEYENMEMUR"; }
        }
        public long BvkSicilIdOnaylayanMemur
        {
            get { return _bvkSicilIDOnaylayanMemur; }
            set { _bvkSicilIDOnaylayanMemur = value; _kolonAdi = "BVKSICILIDONAYLAYANMEMUR"; }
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

        public BireyKurum.Lib.CLib.BvkSicilCL SicilDuzenleyenMemurBilgisi
        {
            get { return sicilDuzenleyenMemurBilgisi; }
            set { sicilDuzenleyenMemurBilgisi = value; }
        }
        public BireyKurum.Lib.CLib.BvkSicilCL SicilOnaylayanMemurBilgisi
        {
            get { return sicilOnaylayanMemurBilgisi; }
            set { sicilOnaylayanMemurBilgisi = value; }
        }
        #endregion

        #region Fonk ve Prosedurler

        /// <summary>
        /// Update komutu içinde kullanılan Dictioanrydeki objelerin  boşaltır
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Keeps a recorded column but sets its value to null; unknown names are skipped. The
        /// argument, not the field of the same name, supplies the key, matched exactly as given.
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

            // Removing first lets the same column be recorded again without a duplicate-key
            // exception; the newest value replaces the old one.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // Only a non-empty pending name is stored. After IslemTarihi is set, SetDegisenler(x)
            // stores ISLEMTARIHI=x, and a repeat call with no setter in between adds nothing.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            // Clears the pending name so the next value needs a fresh setter call.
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
            // Example: with MAKBUZNO recorded and Id 5, the result is "Update RHTATILCALISMAVIZE
            // SET <helper fragment> Where ID = " followed by 5 through KentLong. The change map is
            // left intact.
            sqlInsert = "Update " + _tabloAdi + " SET " + sqlInsert + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id);

            return sqlInsert;
        }


        /// <summary>
        /// Inserts only recorded columns, using the helper's fragment after the table name.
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

            // Returns whatever the helper derives from the change map, without further formatting.
            sqlInsert = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);

            return sqlInsert;
        }
        #endregion


    }

}
