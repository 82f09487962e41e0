/*
 * Keeps one row of the BVKKESDETAYREKLAM table in memory and turns the columns a caller marks as
 * changed into SQL text. Each column property setter stores its value and also writes that
 * column's name into _kolonAdi. A SetDegisenler call right after it files the given value under
 * that name in _degisenObje and empties _kolonAdi again. GetInsert, GetUpdate and GetLog pass
 * _degisenObje to SqlVtIslem, and GetInsert and GetUpdate wrap the result with the table name and,
 * for an update, the Id. Entries stay in _degisenObje after those calls until
 * SetDegisenlerBosalt() clears them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Reklam.Lib.CLib
{
    public class BvkKesDetayReklamCL
    {
        /// <summary>
        /// All date columns are nullable and start as null, so an unset date is kept apart from
        /// every real DateTime value.
        /// </summary>
        private DateTime? _beyanTarihi;
        private DateTime? _kabulTarihi;
        private DateTime? _tebligTarihi;
        private DateTime? _uygunlukBelgesiTarihi;
        private DateTime? _tutanakTarihi;
        private DateTime? _yerindeKontrolTarihi;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        /// <summary>
        /// These two flags have no column name behind them; their setters never change _kolonAdi,
        /// so they never reach _degisenObje on their own.
        /// </summary>
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        /// <summary>
        /// Like the two flags above, _log and _sonucAciklama are in-memory text whose setters leave
        /// _kolonAdi alone.
        /// </summary>
        private string _log;
        /// <summary>
        /// Holds the column name left by the most recent tracked setter; SetDegisenler uses it as
        /// the dictionary key and then resets it to empty. Only the last setter before that call
        /// counts: setting BeyanTarihi, then KabulTarihi, then calling SetDegisenler(x) files x
        /// under KABULTARIHI alone.
        /// </summary>
        private string _kolonAdi;
        private string _sonucAciklama;
        /// <summary>
        /// Spliced directly into the statements GetUpdate and GetInsert build; it starts as
        /// BVKKESDETAYREKLAM and the public setter can replace it.
        /// </summary>
        private string _tabloAdi;
        /// <summary>
        /// Maps column names to the values passed to SetDegisenler; this dictionary, not the
        /// property fields, is what SqlVtIslem receives. A value here can differ from the
        /// property's current value, since SetDegisenler stores whatever argument it is given.
        /// </summary>
        private Dictionary<string, object> _degisenObje;
        private long _id;
        private long _bolgeId;
        private long _sicilId;
        private long _sicilBeyanSira;
        private long _duzeltmeBeyanSira;
        private int _beyanSekli;
        private int _beyanVerilisSekli;
        private long _bagimsizBolumId;
        private long _numarasıNosu;
        private int _tebligEdildiMi;
        private string _aciklama;
        private long _beyanId;
        private long _uygunlukBelgesiNo;
        private long _tutanakNo;
        private int _beyanYerindeKontrolEdildimi;
        private string _yerindeKontrolAciklama;
        private long _caddeId;
        private string _logIslemNo;
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private long _linkId;

        /// <summary>
        /// Every id and number starts at zero, every string empty, every date null and the change
        /// dictionary empty, so a fresh object has no tracked columns until setters and
        /// SetDegisenler are used.
        /// </summary>
        public BvkKesDetayReklamCL()
        {
            _beyanTarihi = new DateTime?();
            _kabulTarihi = new DateTime?();
            _tebligTarihi = new DateTime?();
            _uygunlukBelgesiTarihi = new DateTime?();
            _tutanakTarihi = new DateTime?();
            _yerindeKontrolTarihi = new DateTime?();
            _ilkKayitTarihi = new DateTime?();
            _sonKayitTarihi = new DateTime?();
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _log = "";
            _kolonAdi = "";
            _sonucAciklama = "";
            _tabloAdi = "BVKKESDETAYREKLAM";
            _degisenObje = new Dictionary<string, object>();
            _id = 0L;
            _bolgeId = 0L;
            _sicilId = 0L;
            _sicilBeyanSira = 0L;
            _duzeltmeBeyanSira = 0L;
            _beyanSekli = 0;
            _beyanVerilisSekli = 0;
            _bagimsizBolumId = 0L;
            _numarasıNosu = 0L;
            _tebligEdildiMi = 0;
            _aciklama = "";
            _beyanId = 0L;
            _uygunlukBelgesiNo = 0L;
            _tutanakNo = 0L;
            _beyanYerindeKontrolEdildimi = 0;
            _yerindeKontrolAciklama = "";
            _caddeId = 0L;
            _logIslemNo = "";
            _ilkKayitKullaniciId = 0L;
            _sonKayitKullaniciId = 0L;
            _linkId = 0L;
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }

        /// <summary>
        /// Not tracked: the setter leaves _kolonAdi as it was, so a SetDegisenler call after it
        /// still uses whatever column an earlier setter left behind.
        /// </summary>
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

        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
            set
            {
                _tabloAdi = value;
            }
        }

        /// <summary>
        /// Assigning a new dictionary swaps the whole change set; if null is assigned,
        /// SetDegisenler and both SetDegisenlerBosalt overloads throw NullReferenceException.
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
        /// Setting Id also marks ID as the pending column, so a SetDegisenler call right after puts
        /// ID into the change set; GetUpdate reads _id directly for its Where clause either way.
        /// </summary>
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }

        /// <summary>
        /// The recorded column name differs from the property name: SBTBOLGEID is the key that ends
        /// up in _degisenObje.
        /// </summary>
        public long BolgeId
        {
            get
            {
                return _bolgeId;
            }
            set
            {
                _bolgeId = value;
                _kolonAdi = "SBTBOLGEID";
            }
        }

        /// <summary>
        /// Records BVKSICILID, not the property name, as the pending column.
        /// </summary>
        public long SicilId
        {
            get
            {
                return _sicilId;
            }
            set
            {
                _sicilId = value;
                _kolonAdi = "BVKSICILID";
            }
        }

        public DateTime? BeyanTarihi
        {
            get
            {
                return _beyanTarihi;
            }
            set
            {
                _beyanTarihi = value;
                _kolonAdi = "BEYANTARIHI";
            }
        }

        public DateTime? KabulTarihi
        {
            get
            {
                return _kabulTarihi;
            }
            set
            {
                _kabulTarihi = value;
                _kolonAdi = "KABULTARIHI";
            }
        }

        /// <summary>
        /// Records BVKBEYANID as the pending column.
        /// </summary>
        public long BeyanId
        {
            get
            {
                return _beyanId;
            }
            set
            {
                _beyanId = value;
                _kolonAdi = "BVKBEYANID";
            }
        }

        /// <summary>
        /// Held as an int rather than a bool and stored as given, with no range check.
        /// </summary>
        public int TebligEdildiMi
        {
            get
            {
                return _tebligEdildiMi;
            }
            set
            {
                _tebligEdildiMi = value;
                _kolonAdi = "TEBLIGEDILDIMI";
            }
        }

        public DateTime? TebligTarihi
        {
            get
            {
                return _tebligTarihi;
            }
            set
            {
                _tebligTarihi = value;
                _kolonAdi = "TEBLIGTARIHI";
            }
        }

        public int BeyanSekli
        {
            get
            {
                return _beyanSekli;
            }
            set
            {
                _beyanSekli = value;
                _kolonAdi = "BEYANSEKLI";
            }
        }

        public int BeyanVerilisSekli
        {
            get
            {
                return _beyanVerilisSekli;
            }
            set
            {
                _beyanVerilisSekli = value;
                _kolonAdi = "BEYANVERILISSEKLI";
            }
        }

        public long SicilBeyanSira
        {
            get
            {
                return _sicilBeyanSira;
            }
            set
            {
                _sicilBeyanSira = value;
                _kolonAdi = "SICILBEYANSIRA";
            }
        }

        public long DuzeltmeBeyanSira
        {
            get
            {
                return _duzeltmeBeyanSira;
            }
            set
            {
                _duzeltmeBeyanSira = value;
                _kolonAdi = "DUZELTMEBEYANSIRA";
            }
        }

        /// <summary>
        /// Records NUMBAGIMSIZBOLUMID, a column name that does not follow the property name.
        /// </summary>
        public long BagimsizBolumId
        {
            get
            {
                return _bagimsizBolumId;
            }
            set
            {
                _bagimsizBolumId = value;
                _kolonAdi = "NUMBAGIMSIZBOLUMID";
            }
        }

        public long NumarasıNosu
        {
            get
            {
                return _numarasıNosu;
            }
            set
            {
                _numarasıNosu = value;
                _kolonAdi = "NUMARASINOSU";
            }
        }

        public string Aciklama
        {
            get
            {
                return _aciklama;
            }
            set
            {
                _aciklama = value;
                _kolonAdi = "ACIKLAMA";
            }
        }

        public DateTime? UygunlukBelgesiTarihi
        {
            get
            {
                return _uygunlukBelgesiTarihi;
            }
            set
            {
                _uygunlukBelgesiTarihi = value;
                _kolonAdi = "UYGUNLUKBELGESITARIHI";
            }
        }

        public long UygunlukBelgesiNo
        {
            get
            {
                return _uygunlukBelgesiNo;
            }
            set
            {
                _uygunlukBelgesiNo = value;
                _kolonAdi = "UYGUNLUKBELGESINO";
            }
        }

        public DateTime? TutanakTarihi
        {
            get
            {
                return _tutanakTarihi;
            }
            set
            {
                _tutanakTarihi = value;
                _kolonAdi = "TUTANAKTARIHI";
            }
        }

        public long TutanakNo
        {
            get
            {
                return _tutanakNo;
            }
            set
            {
                _tutanakNo = value;
                _kolonAdi = "TUTANAKNO";
            }
        }

        public int BeyanYerindeKontrolEdildimi
        {
            get
            {
                return _beyanYerindeKontrolEdildimi;
            }
            set
            {
                _beyanYerindeKontrolEdildimi = value;
                _kolonAdi = "BEYANYERINDEKONTROLEDILDIMI";
            }
        }

        public DateTime? YerindeKontrolTarihi
        {
            get
            {
                return _yerindeKontrolTarihi;
            }
            set
            {
                _yerindeKontrolTarihi = value;
                _kolonAdi = "YERINDEKONTROLTARIHI";
            }
        }

        public string YerindeKontrolAciklama
        {
            get
            {
                return _yerindeKontrolAciklama;
            }
            set
            {
                _yerindeKontrolAciklama = value;
                _kolonAdi = "YERINDEKONTROLACIKLAMA";
            }
        }

        public string LogIslemNo
        {
            get
            {
                return _logIslemNo;
            }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }

        public long IlkKayitKullaniciId
        {
            get
            {
                return _ilkKayitKullaniciId;
            }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }

        public long SonKayitKullaniciId
        {
            get
            {
                return _sonKayitKullaniciId;
            }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }

        public DateTime? IlkKayitTarihi
        {
            get
            {
                return _ilkKayitTarihi;
            }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }

        public DateTime? SonKayitTarihi
        {
            get
            {
                return _sonKayitTarihi;
            }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }

        public long LinkId
        {
            get
            {
                return _linkId;
            }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }

        /// <summary>
        /// Empties the whole change set, so the next GetInsert or GetUpdate sees only columns
        /// recorded after this call.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter shares its name with the field, so inside this method _kolonAdi means the
        /// argument, and the pending column name in the field is left as it was.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            // Only an existing entry is affected: it keeps its key and its value becomes null; an
            // absent column is not added. Keys are matched exactly as passed, so the caller must
            // use the spelling the setters record, such as BEYANTARIHI.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Must follow a tracked setter, because it files param under the column that setter
        /// recorded. Example: BeyanSekli = 2 then SetDegisenler(2) adds the entry BEYANSEKLI with
        /// value 2.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing first lets a column be recorded again; Add alone would throw
            // ArgumentException on a duplicate key, so a second value for the same column replaces
            // the first.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // Covers the case where no tracked setter ran since the last call: _kolonAdi is empty
            // and nothing is added.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // After this reset a setter's column can be consumed by only one SetDegisenler call; a
            // second call with no setter in between adds nothing.
            _kolonAdi = "";
        }

        /// <summary>
        /// The Where clause uses _id as converted by ObjeDonustur.KentLong, so Id must hold the
        /// row's key before this is called. With Id 42 and only KABULTARIHI recorded, the text is
        /// Update BVKKESDETAYREKLAM SET, then SqlVtIslem's text for that entry, then Where ID = and
        /// the converted 42.
        /// </summary>
        public string GetUpdate()
        {
            string str1 = SqlVtIslem.GetUpdate(_degisenObje);
            return "Update " + _tabloAdi + " SET " + str1 + " Where ID = " + ObjeDonustur.KentLong(_id);
        }

        /// <summary>
        /// Produces Insert INTO, the table name, a space and SqlVtIslem.GetInsert's text; only
        /// columns recorded through SetDegisenler appear, so any field never paired with that call
        /// is left out.
        /// </summary>
        public string GetInsert()
        {
            string str1 = SqlVtIslem.GetInsert(_degisenObje);
            return "Insert INTO " + _tabloAdi + " " + str1;
        }

        /// <summary>
        /// Returns SqlVtIslem.GetLog's text for the current change set and leaves the Log property
        /// untouched.
        /// </summary>
        public string GetLog()
        {
            string src = SqlVtIslem.GetLog(_degisenObje);
            return src;
        }
    }
}
