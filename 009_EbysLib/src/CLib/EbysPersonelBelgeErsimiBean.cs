/*
 * Holds one EBYSPERSONELBELGEERISIM row in memory and turns the columns a caller changes into SQL
 * text. Each column property setter stores its value and puts that column's name in a pending
 * slot. A following SetDegisenler call moves the pending name, with the value it is given, into
 * the change map. GetUpdate, GetInsert and GetLog pass only that map to SqlVtIslem to build their
 * text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Ebys.Lib.CLib
{
    public class EbysPersonelBelgeErsimiBean
    {

        public EbysPersonelBelgeErsimiBean()
        {
            KayitVarmi = false;
            KayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        private long _gizlilikDerecesi;
        private long _ebysPersonelId;
        private long _id;
        private Nullable<DateTime> _gecerlilikTarihi;
        private long _ilkKayitKullaniciId;
        private Nullable<DateTime> _ilkKayitTarihi;
        private long _linkId;
        private long _sonKayitKullaniciId;
        private Nullable<DateTime> _sonKayitTarihi;

        public bool KayitVarmi{get; set;}
        public bool KayitEdildimi{get; set;}


        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Pending column name. Each column setter writes it, and the next SetDegisenler call uses
        /// it and then clears it. Non-column setters such as SiraNo leave it as it is. So after
        /// setting Id and then SiraNo, SetDegisenler(x) still records x under ID.
        /// </summary>
        private string _kolonAdi = "";
        private string _log = "";
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        private string _siraNo = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Only TabloAdi exposes this. GetUpdate and GetInsert write the table name literally, so a
        /// rename must change all three.
        /// </summary>
        private string _tabloAdi = "EBYSPERSONELBELGEERISIM";

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol
        { get { return _servisKontrol; } set { _servisKontrol = value; } }
        public string Log
        { get { return _log; } set { _log = value; } }
        public long SonKodu { get; set; }
        public string TabloAdi
        { get { return _tabloAdi; } }
        public Dictionary<string, object> DegisenObje
        { get { return _degisenObje; } set { _degisenObje = value; } }

        //getter & setter
        public long Id
        { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }

        public long EbysPersonelId
        { get { return _ebysPersonelId; } set { _ebysPersonelId = value; _kolonAdi = "EBYSPERSONELID"; } }

        public long GizlilikDerecesi
        { get { return _gizlilikDerecesi; } set { _gizlilikDerecesi = value; _kolonAdi = "GIZLILIK"; } }

        public Nullable<DateTime> GecerlilikTarihi
        { get { return _gecerlilikTarihi; } set { _gecerlilikTarihi = value; _kolonAdi = "GECERLILIKTARIHI"; } }

        public long IlkKayitKullaniciId
        { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId
        { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public Nullable<DateTime> IlkKayitTarihi
        { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public Nullable<DateTime> SonKayitTarihi
        { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId
        { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }

        public bool IptalEdildimi {

            get; set;
        }

        public string SiraNo
        { get { return _siraNo; } set { _siraNo = value; } }
        public string SonucAciklama
        { get { return _sonucAciklama; } set { _sonucAciklama = value; } }

        #region OZEL FONKSIYONLARIMIZ
        //---------------------------------------------------
        //ÖZEL FONKSIYONLARIMIZ
        //---------------------------------------------------
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Sets one recorded column back to null rather than removing it, so the key stays in the
        /// map. A name that was never recorded is ignored. The parameter hides the field of the
        /// same name, so the pending column is not touched, and a null name throws at ToUpper.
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
        /// Call this right after a column setter, passing the value to store. Example:
        /// EbysPersonelId = 7 followed by SetDegisenler(7) leaves EBYSPERSONELID = 7 in the map.
        /// Repeating the pair with 9 replaces the entry, because the old key is removed first. With
        /// no pending name, the empty-length check drops the value.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        public string GetUpdate()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE part uses the current Id field, not any ID entry in the change map, so Id
            // must hold the target row before this call. Example: Id = 42 ends the text with Where
            // ID = and then KentLong's text for 42.
            _sorgu = "Update EBYSPERSONELBELGEERISIM SET " + _sorgu +
              " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString() +
              "";
            return _sorgu;
        }

        public string GetInsert()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _sorgu = "Insert INTO EBYSPERSONELBELGEERISIM " + _sorgu;
            return _sorgu;
        }
        public string GetLog()
        {
            // The local variable hides the field of the same name, so the Log property is not
            // updated by this call.
            string _log = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _log;
        }

        #endregion
    }

}
