/*
 * Holds one row of the REKLAMGENELPARAMETRE table and builds SQL text for it from a change map.
 * Each column property setter stores its value and makes that column's name pending; a following
 * SetDegisenler(value) call moves the pending name and the passed value into DegisenObje and
 * clears the pending name. GetUpdate, GetInsert and GetLog turn the accumulated map into text
 * through SqlVtIslem, so their column part comes from the map, not from the fields. Status flags,
 * SonucAciklama and Log are plain holders outside this mechanism.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Common = Kent.Common;

namespace Reklam.Lib.CLib
{
    public class ReklamGenelParametreCL
    {
        /// <summary>
        /// These flags and the SonucAciklama and Log texts are plain properties: their setters
        /// touch neither the pending column name nor the change map.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Pending column name, set by each column property setter and consumed, then cleared, by
        /// SetDegisenler.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Fixed table name used by GetUpdate and GetInsert; TabloAdi exposes it read-only.
        /// </summary>
        private string _tabloAdi = "REKLAMGENELPARAMETRE";
        /// <summary>
        /// Map from column name to value; it is the only source of the column list that GetUpdate,
        /// GetInsert and GetLog pass to SqlVtIslem.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private string _raporBaslik1 = "";
        private string _raporBaslik2 = "";
        private string _raporBaslik3 = "";
        private string _raporBaslik4 = "";
        private string _hesapNo = "";
        private string _iban = "";
        private string _vergiNo = "";
        private string _postaCeki = "";
        private int _tahakkukiptalmi = 0;
        private string _onaylayanUnvan = "";
        private string _onaylayan = "";
        private string _duzenleyenUnvan = "";
        private string _duzenleyen = "";
        private string _birimSefiUnvan = "";
        private string _birimSefi = "";
        private string _bankaAdiSube = "";
        private string _iletisimBilgileri = "";
        private int _vadeyeEkGun = 0;
        /// <summary>
        /// Unlike the other fields this one starts nonzero, but like them it enters the change map
        /// only through SetDegisenler.
        /// </summary>
        private long _vergiKalemiIdDamgaVergisi = 103;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;

        /// <summary>
        /// Resets the flags and clears the change map; both already hold these values from their
        /// initializers, so a new object starts with nothing recorded and no pending column.
        /// </summary>
        public ReklamGenelParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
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

        /// <summary>
        /// Assigning a dictionary replaces the tracked changes wholesale, and later SetDegisenler
        /// calls write into the assigned dictionary.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// Id
        /// varchar(20)
        /// </summary>
        public long Id
        {
            get { return _id; }
            // Every column setter below follows this shape: store the value and make its column
            // name pending. Nothing is recorded until SetDegisenler runs, and setting a second
            // property first overwrites the pending name, so only the last column set gets
            // recorded.
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }

        /// <summary>
        /// RaporBaslik1
        /// nchar(100)
        /// </summary>
        public string RaporBaslik1
        {
            get { return _raporBaslik1; }
            set
            {
                _raporBaslik1 = value;
                _kolonAdi = "RAPORBASLIK1";
            }
        }

        /// <summary>
        /// RaporBaslik2
        /// nchar(100)
        /// </summary>
        public string RaporBaslik2
        {
            get { return _raporBaslik2; }
            set
            {
                _raporBaslik2 = value;
                _kolonAdi = "RAPORBASLIK2";
            }
        }

        /// <summary>
        /// RaporBaslik3
        /// nchar(100)
        /// </summary>
        public string RaporBaslik3
        {
            get { return _raporBaslik3; }
            set
            {
                _raporBaslik3 = value;
                _kolonAdi = "RAPORBASLIK3";
            }
        }

        /// <summary>
        /// RaporBaslik4
        /// nchar(100)
        /// </summary>
        public string RaporBaslik4
        {
            get { return _raporBaslik4; }
            set
            {
                _raporBaslik4 = value;
                _kolonAdi = "RAPORBASLIK4";
            }
        }
        /// <summary>
        /// HesapNo
        /// nchar(100)
        /// </summary>
        public string HesapNo
        {
            get { return _hesapNo; }
            set
            {
                _hesapNo = value;
                _kolonAdi = "HESAPNO";
            }
        }

        /// <summary>
        /// Iban
        /// nchar(100)
        /// </summary>
        public string Iban
        {
            get { return _iban; }
            set
            {
                _iban = value;
                _kolonAdi = "IBAN";
            }
        }

        /// <summary>
        /// VergiNo
        /// nchar(100)
        /// </summary>
        public string VergiNo
        {
            get { return _vergiNo; }
            set
            {
                _vergiNo = value;
                _kolonAdi = "VERGINO";
            }
        }

        /// <summary>
        /// PostaCeki
        /// nchar(100)
        /// </summary>
        public string PostaCeki
        {
            get { return _postaCeki; }
            set
            {
                _postaCeki = value;
                _kolonAdi = "POSTACEKI";
            }
        }

        /// <summary>
        /// Tahakkuk Beyanname Kesim İptal
        /// int
        /// </summary>
        public int Tahakkukiptalmi
        {
            get { return _tahakkukiptalmi; }
            set
            {
                _tahakkukiptalmi = value;
                _kolonAdi = "TAHAKKUKIPTALMI";
            }
        }
        /// <summary>
        /// Damga Vergisi Kalemi id
        /// bigint
        /// </summary>
        public long VergiKalemiIdDamgaVergisi
        {
            get { return _vergiKalemiIdDamgaVergisi; }
            set
            {
                _vergiKalemiIdDamgaVergisi = value;
                _kolonAdi = "DAMGAVERGIKALEMIID";
            }
        }



        /// <summary>
        /// IletisimBilgileri
        /// nchar(100)
        /// </summary>
        public string IletisimBilgileri
        {
            get { return _iletisimBilgileri; }
            set
            {
                _iletisimBilgileri = value;
                _kolonAdi = "ILETISIMBILGILERI";
            }
        }

        /// <summary>
        /// OnaylayanUnvan
        /// nchar(100)
        /// </summary>
        public string OnaylayanUnvan
        {
            get { return _onaylayanUnvan; }
            set
            {
                _onaylayanUnvan = value;
                _kolonAdi = "ONAYLAYANUNVAN";
            }
        }

        /// <summary>
        /// Onaylayan
        /// nchar(100)
        /// </summary>
        public string Onaylayan
        {
            get { return _onaylayan; }
            set
            {
                _onaylayan = value;
                _kolonAdi = "ONAYLAYAN";
            }
        }

        /// <summary>
        /// DuzenleyenUnvan
        /// nchar(100)
        /// </summary>
        public string DuzenleyenUnvan
        {
            get { return _duzenleyenUnvan; }
            set
            {
                _duzenleyenUnvan = value;
                _kolonAdi = "DUZENLEYENUNVAN";
            }
        }
        /// <summary>
        /// Duzenleyen
        /// nchar(100)
        /// </summary>
        public string Duzenleyen
        {
            get { return _duzenleyen; }
            set
            {
                _duzenleyen = value;
                _kolonAdi = "DUZENLEYEN";
            }
        }

        /// <summary>
        /// BankaAdiSube
        /// nchar(100)
        /// </summary>
        public string BankaAdiSube
        {
            get { return _bankaAdiSube; }
            set
            {
                _bankaAdiSube = value;
                _kolonAdi = "BANKAADISUBE";
            }
        }

        /// <summary>
        /// VadeyeEkGun
        /// int
        /// </summary>
        public int VadeyeEkGun
        {
            get { return _vadeyeEkGun; }
            set
            {
                _vadeyeEkGun = value;
                _kolonAdi = "VADEYEEKGUN";
            }
        }
        /// <summary>
        /// BirimSefiUnvan
        /// nchar(100)
        /// </summary>
        public string BirimSefiUnvan
        {
            get { return _birimSefiUnvan; }
            set
            {
                _birimSefiUnvan = value;
                _kolonAdi = "BIRIMSEFIUNVAN";
            }
        }

        /// <summary>
        /// BirimSefi
        /// nchar(100)
        /// </summary>
        public string BirimSefi
        {
            get { return _birimSefi; }
            set
            {
                _birimSefi = value;
                _kolonAdi = "BIRIMSEFI";
            }
        }

        /// <summary>
        /// LogIslemNo
        /// varchar(20)
        /// </summary>
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }

        /// <summary>
        /// IlkKayitKullaniciId
        /// numeric(20)
        /// </summary>
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }

        /// <summary>
        /// SonKayitKullaniciId
        /// numeric(20)
        /// </summary>
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }

        /// <summary>
        /// IlkKayitTarihi
        /// datetime
        /// </summary>
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }

        /// <summary>
        /// SonKayitTarihi
        /// datetime
        /// </summary>
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }


        /// <summary>
        /// LinkId
        /// LogId Link
        /// bigint
        /// 0 ise tüm kayıt  yapılıyordu,zaman içinde değer verildi,bu artık logId ye link oluyor
        /// ondan sonraki update ve delte ler loga yazılıyor
        /// Log update ve sildede kayıt satırı giriyor.
        /// </summary>
        public long LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }

        /// <summary>
        /// Drops every recorded column, so the next GetUpdate or GetInsert starts from an empty
        /// map; the pending column name is not cleared.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps an already recorded column but sets its value to null; a column that was never
        /// recorded is not added. The parameter hides the pending-name field, so the pending name
        /// is left as it was.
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
        /// Records the pending column with the given value, replacing any earlier entry for it,
        /// then clears the pending name. The stored value is the argument, not the property's
        /// field. Example: HesapNo = "A1" makes HESAPNO pending; SetDegisenler("A1") stores HESAPNO
        /// -&gt; "A1"; a second SetDegisenler("B") finds an empty name and stores nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();

            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // An empty pending name means no column setter ran since the last call, so nothing is
            // added.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            _kolonAdi = "";
        }

        /// <summary>
        /// Same effect as the one-argument SetDegisenlerBosalt: an existing entry keeps its key
        /// with a null value, and a missing one stays missing.
        /// </summary>
        public void GetBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();

            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Builds the UPDATE text from the whole change map, then restricts it by the current Id
        /// field.
        /// </summary>
        public string GetUpdate()
        {
            string strSql = "";
            strSql = SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE clause always uses _id, whether or not ID was recorded; for Id 42 the
            // result is "Update REKLAMGENELPARAMETRE SET " + the map's text + " Where ID = " +
            // KentLong's result for 42.
            strSql = "Update " + _tabloAdi + " SET " + strSql + " Where ID = " + Common.ObjeDonustur.KentLong(_id);
            return strSql;
        }

        /// <summary>
        /// Prefixes SqlVtIslem's rendering of the map with the table name, so columns left out of
        /// the map are left out of the insert; Id is included only if it was recorded.
        /// </summary>
        public string GetInsert()
        {
            string strSql = "";
            strSql = SqlVtIslem.GetInsert(_degisenObje);
            strSql = "Insert INTO " + _tabloAdi + " " + strSql;
            return strSql;
        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the same map without adding the table name.
        /// </summary>
        public string GetLog()
        {
            string strSql = SqlVtIslem.GetLog(_degisenObje);
            return strSql;
        }
    }
}
