/*
 * Keeps one row of the BVKKESKAPSAMREKLAM table in memory and turns the columns marked as changed
 * into insert or update text. A column setter stores its value and records the column name in
 * _kolonAdi; the next SetDegisenler call files its argument under that name in _degisenObje and
 * clears the name. GetInsert, GetUpdate and GetLog hand that dictionary to SqlVtIslem, so only
 * columns that went through this setter-then-SetDegisenler pairing reach the database text. The
 * size and area values are plain stored fields; no method here derives one from another.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Reklam.Lib.CLib
{
    public class BvkKesKapsamReklamCL
    {
        private DateTime? _beyanTarihi;
        private DateTime? _baslamaTarihi;
        private DateTime? _asilisTarihi;
        private DateTime? _bitisTarihi;
        /// <summary>
        /// The constructor leaves this field unset, so ReklamGoruntusu returns null until it is
        /// assigned.
        /// </summary>
        private byte[] _reklamGoruntusu;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        /// <summary>
        /// With _kayitVarmi and _kayitEdildimi, one of three status flags whose setters do not
        /// record a column, so they never enter the change set.
        /// </summary>
        private bool _iptalEdildimi;
        private string _log;
        private string _sonucAciklama;
        /// <summary>
        /// Pending column name, set by each tracked setter and emptied by SetDegisenler. Setting
        /// Ebat1 and then Ebat2 before one SetDegisenler call records only EBAT2.
        /// </summary>
        private string _kolonAdi;
        private string _tabloAdi;
        /// <summary>
        /// Column name to value map that SqlVtIslem turns into statement text; it holds the values
        /// passed to SetDegisenler, which need not match the fields.
        /// </summary>
        private Dictionary<string, object> _degisenObje;
        private long _id;
        private long _bvkKesDetayReklamBeyanId;
        private int _reklamSira;
        private long _fiyatGrubuId;
        private long _vergiKalemiId;
        private string _aciklama;
        /// <summary>
        /// Nothing in this class computes HesaplananAlan, ReklamAlani or ToplamAlan from Ebat1,
        /// Ebat2, Adet, MuafAlan or Yuvarlama, so each must be set and recorded on its own.
        /// </summary>
        private Decimal _ebat1;
        private Decimal _ebat2;
        private Decimal _hesaplananAlan;
        private Decimal _yuvarlama;
        private Decimal _muafAlan;
        private Decimal _reklamAlani;
        private int _yon;
        private int _adet;
        private Decimal _toplamAlan;
        private string _bitisNedeni;
        private string _logIslemNo;
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private long _linkId;
        private int _mobilReklam;

        /// <summary>
        /// Numbers and ids start at zero, strings empty, dates null and the change dictionary
        /// empty; the image array stays null.
        /// </summary>
        public BvkKesKapsamReklamCL()
        {
            _beyanTarihi = new DateTime?();
            _baslamaTarihi = new DateTime?();
            _asilisTarihi = new DateTime?();
            _bitisTarihi = new DateTime?();
            _ilkKayitTarihi = new DateTime?();
            _sonKayitTarihi = new DateTime?();
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            _log = "";
            _sonucAciklama = "";
            _kolonAdi = "";
            // Default target for GetUpdate and GetInsert; the public TabloAdi setter can change
            // it.
            _tabloAdi = "BVKKESKAPSAMREKLAM";
            _degisenObje = new Dictionary<string, object>();
            _id = 0L;
            _bvkKesDetayReklamBeyanId = 0L;
            _reklamSira = 0;
            _fiyatGrubuId = 0L;
            _vergiKalemiId = 0L;
            _aciklama = "";
            _ebat1 = 0M;
            _ebat2 = 0M;
            _hesaplananAlan = 0M;
            _yuvarlama = 0M;
            _muafAlan = 0M;
            _reklamAlani = 0M;
            _yon = 0;
            _adet = 0;
            _toplamAlan = 0M;
            _bitisNedeni = "";
            _logIslemNo = "";
            _ilkKayitKullaniciId = 0L;
            _sonKayitKullaniciId = 0L;
            _linkId = 0L;
            _mobilReklam = 0;
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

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

        /// <summary>
        /// Not tracked: the setter leaves _kolonAdi alone, so a SetDegisenler call after it still
        /// files under whatever column an earlier setter recorded.
        /// </summary>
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
            get
            {
                return _tabloAdi;
            }
            set
            {
                _tabloAdi = value;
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

        /// <summary>
        /// Replacing the dictionary replaces the whole change set; if null is assigned,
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
        /// Also records ID as pending; GetUpdate ignores the change set for its Where clause and
        /// reads _id directly.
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
        /// The column recorded is BVKKESDETAYREKLAMID, which differs from the property name, so
        /// that is the key to use with SetDegisenlerBosalt(string).
        /// </summary>
        public long BvkKesDetayReklamBeyanId
        {
            get
            {
                return _bvkKesDetayReklamBeyanId;
            }
            set
            {
                _bvkKesDetayReklamBeyanId = value;
                _kolonAdi = "BVKKESDETAYREKLAMID";
            }
        }

        public int ReklamSira
        {
            get
            {
                return _reklamSira;
            }
            set
            {
                _reklamSira = value;
                _kolonAdi = "REKLAMSIRA";
            }
        }

        /// <summary>
        /// Records SBTFIYATGRUBUID as the pending column.
        /// </summary>
        public long FiyatGrubuId
        {
            get
            {
                return _fiyatGrubuId;
            }
            set
            {
                _fiyatGrubuId = value;
                _kolonAdi = "SBTFIYATGRUBUID";
            }
        }

        /// <summary>
        /// Records SBTVERGIKALEMIID as the pending column.
        /// </summary>
        public long VergiKalemiId
        {
            get
            {
                return _vergiKalemiId;
            }
            set
            {
                _vergiKalemiId = value;
                _kolonAdi = "SBTVERGIKALEMIID";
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

        public Decimal Ebat1
        {
            get
            {
                return _ebat1;
            }
            set
            {
                _ebat1 = value;
                _kolonAdi = "EBAT1";
            }
        }

        public Decimal Ebat2
        {
            get
            {
                return _ebat2;
            }
            set
            {
                _ebat2 = value;
                _kolonAdi = "EBAT2";
            }
        }

        public int Yon
        {
            get
            {
                return _yon;
            }
            set
            {
                _yon = value;
                _kolonAdi = "YON";
            }
        }

        public int Adet
        {
            get
            {
                return _adet;
            }
            set
            {
                _adet = value;
                _kolonAdi = "ADET";
            }
        }

        public Decimal HesaplananAlan
        {
            get
            {
                return _hesaplananAlan;
            }
            set
            {
                _hesaplananAlan = value;
                _kolonAdi = "HESAPLANANALAN";
            }
        }

        public Decimal MuafAlan
        {
            get
            {
                return _muafAlan;
            }
            set
            {
                _muafAlan = value;
                _kolonAdi = "MUAFALAN";
            }
        }

        public Decimal ReklamAlani
        {
            get
            {
                return _reklamAlani;
            }
            set
            {
                _reklamAlani = value;
                _kolonAdi = "REKLAMALANI";
            }
        }

        public Decimal Yuvarlama
        {
            get
            {
                return _yuvarlama;
            }
            set
            {
                _yuvarlama = value;
                _kolonAdi = "YUVARLAMA";
            }
        }

        public Decimal ToplamAlan
        {
            get
            {
                return _toplamAlan;
            }
            set
            {
                _toplamAlan = value;
                _kolonAdi = "TOPLAMALAN";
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

        public DateTime? BaslamaTarihi
        {
            get
            {
                return _baslamaTarihi;
            }
            set
            {
                _baslamaTarihi = value;
                _kolonAdi = "BASLAMATARIHI";
            }
        }

        public DateTime? AsilisTarihi
        {
            get
            {
                return _asilisTarihi;
            }
            set
            {
                _asilisTarihi = value;
                _kolonAdi = "ASILISTARIHI";
            }
        }

        public DateTime? BitisTarihi
        {
            get
            {
                return _bitisTarihi;
            }
            set
            {
                _bitisTarihi = value;
                _kolonAdi = "BITISTARIHI";
            }
        }

        public string BitisNedeni
        {
            get
            {
                return _bitisNedeni;
            }
            set
            {
                _bitisNedeni = value;
                _kolonAdi = "BITISNEDENI";
            }
        }

        /// <summary>
        /// Stores the caller's array reference, not a copy, so later changes to that array show
        /// through this property; a SetDegisenler call after it files whatever object is passed
        /// under REKLAMGORUNTUSU.
        /// </summary>
        public byte[] ReklamGoruntusu
        {
            get
            {
                return _reklamGoruntusu;
            }
            set
            {
                _reklamGoruntusu = value;
                _kolonAdi = "REKLAMGORUNTUSU";
            }
        }

        /// <summary>
        /// An int stored as given with no range check; recorded as MOBILREKLAM.
        /// </summary>
        public int MobilReklam
        {
            get
            {
                return _mobilReklam;
            }
            set
            {
                _mobilReklam = value;
                _kolonAdi = "MOBILREKLAM";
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
        /// Clears every recorded column, so a following GetInsert or GetUpdate starts from an empty
        /// change set.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter hides the field of the same name, so the pending column in the field is
        /// not read or changed here.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            // An existing entry keeps its key with a null value, and a missing one is not created.
            // Matching is exact, so BITISNEDENI finds the entry and a differently cased spelling
            // does not.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Files param under the column recorded by the last tracked setter. Example: Adet = 3 then
        /// SetDegisenler(3) stores 3 under ADET.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing before adding avoids the ArgumentException a duplicate key would raise in
            // Add, so recording a column twice keeps the later value.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // When no tracked setter ran since the last call the name is empty and nothing is
            // stored.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing the name ties one setter to one SetDegisenler call.
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            string str1 = SqlVtIslem.GetUpdate(_degisenObje);
            // The row is chosen by _id, converted by ObjeDonustur.KentLong, so Id must be set
            // before building an update. For Id 7 the text ends with Where ID = and the converted
            // 7.
            return "Update " + _tabloAdi + " SET " + str1 + " Where ID = " + ObjeDonustur.KentLong(_id);
        }

        /// <summary>
        /// Only recorded columns appear in the insert text, after Insert INTO and the table name.
        /// </summary>
        public string GetInsert()
        {
            string str1 = SqlVtIslem.GetInsert(_degisenObje);
            return "Insert INTO " + _tabloAdi + " " + str1;
        }

        /// <summary>
        /// Passes the current change set to SqlVtIslem.GetLog; the Log property is not used or
        /// changed.
        /// </summary>
        public string GetLog()
        {
            string src = SqlVtIslem.GetLog(_degisenObje);
            return src;
        }
    }
}
