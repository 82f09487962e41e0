/*
 * Holds the EMANETGENELPARAMETRE row and builds Insert, Update and log text from the columns
 * recorded as changed. Every column setter leaves its column name pending, and
 * SetDegisenler(value) moves the value into DegisenObje under that name, so each set must be
 * paired with SetDegisenler before the next set. SetDegisenlerBosalt() clears every record, while
 * SetDegisenlerBosalt(name) and GetBosalt(name) null the value of one recorded column. GetUpdate
 * targets the row whose ID equals Id; GetInsert and GetLog depend only on DegisenObje.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Emanet.Lib.CLib
{
    public class EmanetGenelParametreCL
    {
        #region "Kolonlar"
        private Nullable<DateTime> _ilkKayitTarihi;
        private Nullable<DateTime> _sonKayitTarihi;
        #endregion

        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        private string _kolonAdi = "";
        /// <summary>
        /// The table name is fixed: TabloAdi has only a getter and nothing assigns this field
        /// again, so GetInsert and GetUpdate always address EMANETGENELPARAMETRE.
        /// </summary>
        private string _tabloAdi = "EMANETGENELPARAMETRE";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        #region "Değişkenler"
        private long _id = 0;
        private long _vezneId = 0;
        private int _kalanKontrol = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;

      
        #endregion



        /// <summary>
        /// Clears DegisenObje and all three flags, so a new instance starts with nothing recorded.
        /// </summary>
        public EmanetGenelParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            this.SetDegisenlerBosalt();
        }


        #region "Set - Get"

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

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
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

        /// <summary>
        /// Id is also the row key in GetUpdate's Where clause, so it must be set before GetUpdate
        /// whether or not it was recorded; recording it as well also places ID in DegisenObje.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }

        /// <summary>
        /// The property name and the column name differ: VezneId records under TAHSVEZNEID, and
        /// that is the key to pass to SetDegisenlerBosalt or GetBosalt.
        /// </summary>
        public long VezneId
        {
            get { return _vezneId; }
            set
            {
                _vezneId = value;
                _kolonAdi = "TAHSVEZNEID";
            }
        }

        public int KalanKontrol
        {
            get { return _kalanKontrol; }
            set
            {
                _kalanKontrol = value;
                _kolonAdi = "KALANKONTROL";
            }
        }

        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }

        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }

        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }


        public Nullable<DateTime> IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }

        public Nullable<DateTime> SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }

        public long LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }

        #endregion

        #region "DegisenlerTekrar"
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Nulls the value of one recorded column while keeping its key. The name is upper-cased,
        /// so "kalankontrol" matches KALANKONTROL; an unrecorded name changes nothing, and null
        /// throws NullReferenceException.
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
        /// Pairs the pending column with param and resets the pending name. Example: KalanKontrol =
        /// 1 leaves KALANKONTROL pending, and SetDegisenler(1) stores it; a second SetDegisenler
        /// with no setter in between finds an empty name and stores nothing. Setting two properties
        /// before one call records only the second, because each setter overwrites the pending
        /// name.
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
        /// Same effect as SetDegisenlerBosalt(string): the column key stays in DegisenObje with a
        /// null value, so it is still passed to SqlVtIslem by the builders.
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
        #endregion

        #region "Metotlar"

        /// <summary>
        /// Wraps SqlVtIslem's SET text as "Update EMANETGENELPARAMETRE SET ... Where ID = "
        /// followed by Id through ObjeDonustur.KentLong; the key is Id as it stands at call time, 0
        /// if it was never set.
        /// </summary>
        public string GetUpdate()
        {
            string _degerler = "";
            _degerler = SqlVtIslem.GetUpdate(_degisenObje);

            _degerler = "Update " + _tabloAdi + " SET " + _degerler + " Where ID = " + ObjeDonustur.KentLong(_id);

            return _degerler;
        }

        /// <summary>
        /// The insert covers only recorded columns; properties set without SetDegisenler, and the
        /// three flags, are left out.
        /// </summary>
        public string GetInsert()
        {
            string _degerler = "";

            _degerler = SqlVtIslem.GetInsert(_degisenObje);

            _degerler = "Insert INTO " + _tabloAdi + " " + _degerler;

            return _degerler;

        }


        /// <summary>
        /// Loglama yapıldığında GetLog ile insert veya update edilen sql komutu log değerine set ediliyor.
        /// </summary>
        public string GetLog()
        {
            // Returns the log text for the current DegisenObje without touching the Log property,
            // because the local _log hides the field.
            string _log = SqlVtIslem.GetLog(_degisenObje);

            return _log;
        }

        #endregion

    }
}
