/*
 * Holds one personnel-to-folder row with validity and audit fields and produces SQL text for the
 * columns the caller has marked. A column property's setter saves the value and stores the
 * column's name as pending. SetDegisenler moves the pending name and a given value into
 * _degisenObje and empties the pending name. GetUpdate and GetInsert prepend their own statement
 * head to SqlVtIslem's rendering of that map, and GetLog renders it alone, so unmarked columns are
 * left out of all three.
 */
using System;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;

namespace Ebys.Lib.CLib
{
    public class EbysPersonelKlasorBean
    {
        #region Degiskenler

        private long _ebysKlasorId;
        private long _ebysPersonelId;
        private long _id;
        private DateTime? _gecerlilikTarihi;
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private long _linkId;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Name of the column awaiting SetDegisenler; an empty string means nothing is pending.
        /// </summary>
        private string _kolonAdi = "";
        private string _log = "";
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _siraNo = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// GetUpdate and GetInsert carry their own table name literal; editing this changes only
        /// TabloAdi.
        /// </summary>
        private string _tabloAdi = "EBYSPERSONELKlASOR";

        #endregion

        #region Yapici Metotlar

        public EbysPersonelKlasorBean()
        {
            KayitVarmi = false;
            KayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            SonKodu = 0;
            // Clears the change map, so a new bean begins with no recorded columns.
            SetDegisenlerBosalt();
        }

        #endregion

        #region Yardimci Metotlar

        public bool KayitVarmi { get; set; }

        public bool KayitEdildimi { get; set; }

        public ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public long SonKodu { get; set; }

        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// Swapping this map redirects every later SetDegisenler, GetUpdate, GetInsert and GetLog
        /// call to the new one.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public long Id
        {
            get { return _id; }
            // Also marks ID as pending, so a SetDegisenler right after puts ID among the written
            // columns as well as in the Where clause.
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }

        /// <summary>
        /// Each column setter overwrites the pending name: setting EbysPersonelId = 5 and then Id =
        /// 2 before SetDegisenler(5) files 5 under ID, not EBYSPERSONELID.
        /// </summary>
        public long EbysPersonelId
        {
            get { return _ebysPersonelId; }
            set
            {
                _ebysPersonelId = value;
                _kolonAdi = "EBYSPERSONELID";
            }
        }

        public long EbysKlasorId
        {
            get { return _ebysKlasorId; }
            set
            {
                _ebysKlasorId = value;
                _kolonAdi = "EBYSARSIVKONUMID";
            }
        }

        public DateTime? GecerlilikTarihi
        {
            get { return _gecerlilikTarihi; }
            set
            {
                _gecerlilikTarihi = value;
                _kolonAdi = "GECERLILIKTARIHI";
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

        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }

        public DateTime? SonKayitTarihi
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

        public bool IptalEdildimi { get; set; }

        /// <summary>
        /// Has no column name, so setting it does not affect what SetDegisenler records.
        /// </summary>
        public string SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// If the upper-cased column is already recorded, its value becomes null but the key stays;
        /// otherwise the map is unchanged. A null name throws. Because the parameter hides the
        /// field, the pending name is not touched.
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
        /// Writes the argument under the pending column, dropping any earlier value so the latest
        /// call wins. Nothing is added when no column is pending, and emptying the name afterwards
        /// keeps a second call from adding again.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            this._kolonAdi = "";
        }

        public string GetUpdate()
        {
            string _sonuc = "";
            // SET holds only recorded columns, and the row filter uses _id even when ID itself was
            // not recorded. For Id = 8 and one recorded column, the result is "Update
            // EBYSPERSONELKlASOR SET ", SqlVtIslem's text for that entry, " Where ID = ", then the
            // converted 8.
            _sonuc = SqlVtIslem.GetUpdate(this._degisenObje);
            _sonuc = "Update EBYSPERSONELKlASOR SET " + _sonuc + " Where ID = " + ObjeDonustur.KentLong(_id);
            return _sonuc;
        }
	
        public string GetInsert()
        {
            string _sonuc = "";
            // Everything after the table name is SqlVtIslem's rendering of the change map; no key
            // condition is added.
            _sonuc = SqlVtIslem.GetInsert(this._degisenObje);
            _sonuc = "Insert INTO EBYSPERSONELKlASOR " + _sonuc;
            return _sonuc;
        }

        public string GetLog()
        {
            // Reading the log leaves the map intact; only SetDegisenlerBosalt() resets it.
            string _sonuc = SqlVtIslem.GetLog(this._degisenObje);
            return _sonuc;
        }

        #endregion
    }
}
