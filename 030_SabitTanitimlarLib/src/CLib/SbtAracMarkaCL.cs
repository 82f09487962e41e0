/*
 * Records which columns of one SBTARACMARKA row have changed and turns them into SQL text. Each
 * property setter stores its value and writes that column's name into _kolonAdi. A following
 * SetDegisenler call files its argument in _degisenObje under that name and clears the pending
 * name. GetUpdate, GetInsert and GetLog pass the accumulated map to SqlVtIslem. GetUpdate and
 * GetInsert also prefix the table name, and GetUpdate appends an ID filter taken from the Id
 * property.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace SabitTanitimlar.Lib.CLib
{
    public class SbtAracMarkaCL
    {
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        private string _kolonAdi = "";
        private string _tabloAdi = "SBTARACMARKA";
        /// <summary>
        /// Pending changes, keyed by upper-case column name. Entries stay until
        /// SetDegisenlerBosalt() clears them, so each Get method sees every change recorded since
        /// the last clear.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();


        private long _id = 0;
        private long _kodu = 0;
        private string _adi = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;

        public SbtAracMarkaCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            this.SetDegisenlerBosalt();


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
            // Assigning replaces the map that SetDegisenler writes into and the Get methods read,
            // so the assigned dictionary is shared, not copied.
            set { _degisenObje = value; }
        }

        public long Id
        {
            get { return _id; }
            // Setting Id also makes ID the pending column, so a SetDegisenler call straight after
            // puts ID into the change map as well as into GetUpdate's filter.
            set { _id = value; _kolonAdi = "ID"; }
        }

        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value; _kolonAdi = "KODU"; }
        }

        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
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

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Nulls the value of a column already in the map and ignores a column that was never
        /// recorded. The parameter hides the field of the same name, so the pending column is not
        /// touched. Example: with {"ADI": "X"}, passing "ADI" leaves {"ADI": null}.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();

            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                // Remove comes first because Dictionary.Add throws on a key that is already
                // present.
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }


        /// <summary>
        /// Stores param under the column named by the last setter, so call it right after setting a
        /// property: Adi = "X"; SetDegisenler("X") gives {"ADI": "X"}. With no setter since the
        /// last call, _kolonAdi is empty and nothing is stored.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();

            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
            }

            if (_kolonAdi.Length > 0)
            {
                _degisenObje.Add(_kolonAdi, param);
            }

            _kolonAdi = "";
        }


        /// <summary>
        /// The row is chosen by the Id property, not by any ID entry in the change map; the SET
        /// part is whatever SqlVtIslem.GetUpdate returns for the map.
        /// </summary>
        public string GetUpdate()
        {
            string _update = "";
            _update = SqlVtIslem.GetUpdate(_degisenObje);
            _update = ("Update " + _tabloAdi + " SET " + _update + " Where ID = " + ObjeDonustur.KentLong(_id));
            return _update;
        }

        public string GetInsert()
        {
            string _insert = "";
            _insert = SqlVtIslem.GetInsert(_degisenObje);
            _insert = ("Insert INTO " + _tabloAdi + " " + _insert);



            return _insert;
        }

        public string GetLog()
        {
            string _insert = "";
            _insert = SqlVtIslem.GetLog(_degisenObje);

            return _insert;
        }

    }
}
