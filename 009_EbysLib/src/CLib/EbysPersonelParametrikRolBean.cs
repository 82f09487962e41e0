/*
 * Holds one personnel-to-parametric-role row with validity and audit fields and renders changed
 * columns as SQL text. A column setter saves the value and records which column it was in
 * _kolonAdi. SetDegisenler copies that column name and a value into the _degisenObje map and
 * clears _kolonAdi. GetUpdate, GetInsert and GetLog pass only that map to SqlVtIslem, so a change
 * reaches the SQL only through the setter-then-SetDegisenler order.
 */
using System;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;

namespace Ebys.Lib.CLib
{
    public class EbysPersonelParametrikRolBean
    {
        #region Degiskenler

        private long _ebysParametrikRolId;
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
        /// Holds the column named by the last column setter until SetDegisenler uses and empties
        /// it.
        /// </summary>
        private string _kolonAdi = "";
        private string _log = "";
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _siraNo = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// The builders below hard-code the same table name in their text, so this field serves
        /// only TabloAdi.
        /// </summary>
        private string _tabloAdi = "EBYSPERSONELPARAMETRIKROL";

        #endregion

        #region Yapici Metotlar

        public EbysPersonelParametrikRolBean()
        {
            KayitVarmi = false;
            KayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            SonKodu = 0;
            // The change map starts empty; SQL built right away has no columns in it.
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
        /// A replaced map becomes the target of all later change recording and SQL building.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public long Id
        {
            get { return _id; }
            // Marking ID here means a following SetDegisenler writes ID as a column too, besides
            // its use in the Where clause.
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
        /// Only the most recent setter's column is pending: EbysPersonelId = 6, then
        /// EbysParametrikRolId = 11, then SetDegisenler(11) records one entry, for this property's
        /// column.
        /// </summary>
        public long EbysParametrikRolId
        {
            get { return _ebysParametrikRolId; }
            set
            {
                _ebysParametrikRolId = value;
                _kolonAdi = "EBYSKULLANICIROLPARAMETREID";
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
        /// Setting this picks no column, so SetDegisenler after it records nothing new unless a
        /// column setter ran before.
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
        /// For a column already recorded, the key is kept and its value set to null; an absent
        /// upper-cased name is ignored, and a null one throws. The hidden field keeps its pending
        /// name.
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
        /// Records the passed value, not the field, under the pending column, and an earlier value
        /// for that column is replaced. An empty pending name adds nothing. Resetting the name
        /// makes a repeat call without a setter do nothing.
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
            // The SET list is only what was recorded; the target row always comes from _id,
            // recorded or not. Id = 15 with one recorded column yields "Update
            // EBYSPERSONELPARAMETRIKROL SET ", then SqlVtIslem's text for it, then " Where ID = "
            // and the converted 15.
            _sonuc = SqlVtIslem.GetUpdate(this._degisenObje);
            _sonuc = "Update EBYSPERSONELPARAMETRIKROL SET " + _sonuc + " Where ID = " + ObjeDonustur.KentLong(_id);
            return _sonuc;
        }
	
        public string GetInsert()
        {
            string _sonuc = "";
            // The whole part after the table name is SqlVtIslem's output for the change map.
            _sonuc = SqlVtIslem.GetInsert(this._degisenObje);
            _sonuc = "Insert INTO EBYSPERSONELPARAMETRIKROL " + _sonuc;
            return _sonuc;
        }

        public string GetLog()
        {
            // The map is left unchanged; SetDegisenlerBosalt() clears it between saves.
            string _sonuc = SqlVtIslem.GetLog(this._degisenObje);
            return _sonuc;
        }

        #endregion
    }
}
