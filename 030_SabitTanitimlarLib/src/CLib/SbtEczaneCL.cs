/*
 * Holds one SBTECZANE row in memory and builds SQL text from the columns a caller chose to record.
 * Each property setter stores its value and marks its own column name as pending. A following
 * SetDegisenler call files the passed value under that name in the change dictionary and clears
 * the pending name. GetUpdate, GetInsert and GetLog hand that dictionary to SqlVtIslem and wrap
 * the result with the table name, so only columns recorded this way reach the generated text. The
 * status flags, Log and SonucAciklama are only stored here for callers.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace SabitTanitimlar.Lib.CLib
{
    public class SbtEczaneCL
    {

        /// <summary>
        /// Leaves a new instance with an empty change set; the field initializers already give the
        /// same values, so both paths agree.
        /// </summary>
        public SbtEczaneCL() {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        #region Variables

        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        string _log = "";
        string _sonucAciklama = "";

        /// <summary>
        /// Pending column set by the most recent setter and consumed by SetDegisenler. Only one
        /// column can be pending, so setting Adi and then Adres before one SetDegisenler call
        /// records only ADRES.
        /// </summary>
        string _kolonAdi = "";
        /// <summary>
        /// Used as the table name in GetUpdate and GetInsert and returned by TabloAdi.
        /// </summary>
        string _tabloAdi = "SBTECZANE";
        /// <summary>
        /// Recorded changes keyed by column name. The stored value is whatever SetDegisenler
        /// received, not the backing field, so the two can differ if the caller passes another
        /// value.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        long _id = 0;
        long _kodu = 0;
        string _adi = "";
        string _adres = "";
        string _telefon = "";
        string _faks = "";
        string _enlem = "";
        string _boylam = "";
        string _logIslemNo = "";
        long _ilkKayitKullaniciId = 0;
        long _sonKayitKullaniciId = 0;
        DateTime? _ilkKayitTarihi;
        DateTime? _sonKayitTarihi;
        long _linkId = 0;
        #endregion

        #region CheckTypeProperties

        public bool KayitVarmi
        {
            get
            {
                return _kayitVarmi;
            }
            set
            {
                _kayitVarmi = value;
            }
        }

        public bool KayitEdildimi
        {
            get
            {
                return _kayitEdildimi;
            }
            set
            {
                _kayitEdildimi = value;
            }
        }

        public string SonucAciklama
        {
            get
            {
                return _sonucAciklama;
            }
            set
            {
                _sonucAciklama = value;
            }
        }

            public bool IptalEdildimi
        {
            get
            {
                return _iptalEdildimi;
            }
            set
            {
                _iptalEdildimi = value;
            }
        }

        public string Log
        {
            get
            {
                return _log;
            }
            set
            {
                _log = value;
            }
        }

        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// Returns the dictionary itself, so callers can edit recorded changes directly. Assigning
        /// a new one makes every later SetDegisenler, clear and Get call work on that dictionary.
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


        /// <summary>
        /// Setting Id also makes ID pending, so recording it puts ID into the SET list of GetUpdate
        /// as well as its Where clause.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value;
                _kolonAdi = "ID";}
        }

        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value;
                _kolonAdi = "KODU";}
        }

        public string Adi
        {
            get { return _adi; }
            set { _adi = value;
                _kolonAdi = "ADI";}
        }

        public string Adres
        {
            get { return _adres; }
            set { _adres = value;
                _kolonAdi = "ADRES";}
        }

        public string Telefon
        {
            get { return _telefon; }
            set { _telefon = value;
                _kolonAdi = "TELEFON";}
        }

        public string Faks
        {
            get { return _faks; }
            set { _faks = value;
                _kolonAdi = "FAKS";}
        }

        public string Enlem
        {
            get { return _enlem; }
            set { _enlem = value;
                _kolonAdi = "ENLEM";}
        }

        public string Boylam
        {
            get { return _boylam; }
            set { _boylam = value;
                _kolonAdi = "BOYLAM";}
        }

        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";}
        }

        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";}
        }

        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";}
        }

        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";}
        }

        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";}
        }

        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value;
                _kolonAdi = "LINKID";}
        }

        #endregion

        #region ProcessObjects

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The argument shadows the pending-column field, so that field is not touched. The name is
        /// upper-cased before lookup, so "adi" matches ADI. A recorded column keeps its key but its
        /// value becomes null, and an unrecorded name is ignored. A null argument throws from
        /// ToUpper.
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
        /// Removing before adding lets a column be recorded again with a new value, where
        /// Dictionary.Add alone would throw on the duplicate key. If no setter ran since the last
        /// call, the pending name is empty and nothing is added. Because the name is cleared at the
        /// end, two calls in a row add only once.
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

        /// <summary>
        /// SqlVtIslem.GetUpdate builds the column part from the recorded changes. The row is picked
        /// by the _id field whether or not ID was recorded, so Id must hold the target row before
        /// this is called.
        /// </summary>
        public string GetUpdate()
        {
            string sonuc = "";

            sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            sonuc = "Update " + _tabloAdi + " SET " + sonuc + " Where ID = " + ObjeDonustur.KentLong(_id);

            return sonuc;

        }

        /// <summary>
        /// Prefixes the text from SqlVtIslem.GetInsert with the table name. Columns never passed
        /// through SetDegisenler are absent from the statement.
        /// </summary>
        public string GetInsert()
        {
            string sonuc = "";

            sonuc = SqlVtIslem.GetInsert(_degisenObje);

            sonuc = "Insert INTO " + _tabloAdi + " " + sonuc;

            return sonuc;
        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the same change dictionary unchanged.
        /// </summary>
        public string GetLog()
        {
            string sonuc = SqlVtIslem.GetLog(_degisenObje);

            return sonuc;
        }
        #endregion

    }
}
