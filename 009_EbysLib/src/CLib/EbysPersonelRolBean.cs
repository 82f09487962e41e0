/*
 * Holds one personnel-to-user-role row with validity and audit fields and turns recorded changes
 * into SQL text. Setting a column property stores the value and sets the pending column name.
 * SetDegisenler then enters that name with a value into _degisenObje and empties the name.
 * GetUpdate, GetInsert and GetLog build their output from that map alone (plus _id for the update
 * filter), so each column must be set and then passed to SetDegisenler, one at a time.
 */
using System;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;

namespace Ebys.Lib.CLib
{
    public class EbysPersonelRolBean
    {
        #region Degiskenler

        private long _ebysKullaniciRolId;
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
        /// Pending column name from the last column setter; SetDegisenler reads it and sets it back
        /// to empty.
        /// </summary>
        private string _kolonAdi = "";
        private string _log = "";
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _siraNo = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Not used in the SQL text, which names the table itself; changing it affects only
        /// TabloAdi.
        /// </summary>
        private string _tabloAdi = "EBYSPERSONELROL";

        #endregion

        #region Yapici Metotlar

        public EbysPersonelRolBean()
        {
            KayitVarmi = false;
            KayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            SonKodu = 0;
            // Empties the change map so a fresh bean has no recorded columns.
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
        /// Assigning a different map makes it the one later recording and SQL building use.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public long Id
        {
            get { return _id; }
            // This setter also marks ID, so a SetDegisenler right after writes ID as a column, not
            // just as the Where key.
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }

        public long EbysPersonelId
        {
            get { return _ebysPersonelId; }
            set
            {
                _ebysPersonelId = value;
                _kolonAdi = "EBYSPERSONELID";
            }
        }

        /// <summary>
        /// Setting two columns before SetDegisenler keeps only the second: EbysPersonelId = 3,
        /// EbysKullaniciRolId = 10, SetDegisenler(10) records only EBYSKULLANICIROLID.
        /// </summary>
        public long EbysKullaniciRolId
        {
            get { return _ebysKullaniciRolId; }
            set
            {
                _ebysKullaniciRolId = value;
                _kolonAdi = "EBYSKULLANICIROLID";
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
        /// Not tied to a column, so it leaves the pending name and the change map alone.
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
        /// Upper-cases the name; if that column is recorded, its value becomes null and its key
        /// remains, otherwise nothing changes. A null name throws. The field of the same name is
        /// shadowed and not modified.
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
        /// Puts the given value, which need not match the field, under the pending column,
        /// replacing any prior entry for it. Nothing is added if no column is pending, and the
        /// cleared name makes a second call without a setter do nothing.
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
            // The SET clause lists only recorded columns; the filter uses _id whether ID was
            // recorded or not. Id = 30 with one recorded column gives "Update EBYSPERSONELROL SET
            // ", then SqlVtIslem's text for it, then " Where ID = " and the converted 30.
            _sonuc = SqlVtIslem.GetUpdate(this._degisenObje);
            _sonuc = "Update EBYSPERSONELROL SET " + _sonuc + " Where ID = " + ObjeDonustur.KentLong(_id);
            return _sonuc;
        }
	
        public string GetInsert()
        {
            string _sonuc = "";
            // All columns and values come from SqlVtIslem's rendering of the change map.
            _sonuc = SqlVtIslem.GetInsert(this._degisenObje);
            _sonuc = "Insert INTO EBYSPERSONELROL " + _sonuc;
            return _sonuc;
        }

        public string GetLog()
        {
            // Leaves the map as is; clear it with SetDegisenlerBosalt() before recording the next
            // changes.
            string _sonuc = SqlVtIslem.GetLog(this._degisenObje);
            return _sonuc;
        }

        #endregion
    }
}
