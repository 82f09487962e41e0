/*
 * Holds one EBYSPERSONELBIRIM row (a personnel ID paired with a unit ID, plus validity and audit
 * fields) and builds SQL text from the columns marked as changed. Each column setter stores its
 * value and notes the column name in _kolonAdi. A following SetDegisenler call moves that name and
 * a value into _degisenObje and clears the name. GetUpdate, GetInsert and GetLog read only that
 * map, so a setter without its SetDegisenler call never reaches the SQL.
 */
using System;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;

namespace Ebys.Lib.CLib
{
    public class EbysPersonelBirimiBean
    {
        #region Degiskenler

        private long _ebysBirimId;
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
        /// Column chosen by the latest column setter and waiting for SetDegisenler; empty means no
        /// column is pending.
        /// </summary>
        private string _kolonAdi = "";
        private string _log = "";
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _siraNo = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// GetUpdate and GetInsert write the table name as their own literal, so changing this
        /// field alters only what TabloAdi returns.
        /// </summary>
        private string _tabloAdi = "EBYSPERSONELBIRIM";

        #endregion

        #region Yapici Metotlar

        public EbysPersonelBirimiBean()
        {
            KayitVarmi = false;
            KayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            SonKodu = 0;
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

        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public long Id
        {
            get { return _id; }
            // This marks ID as pending too; if SetDegisenler follows, ID joins the SET or insert
            // columns instead of appearing only in the Where clause.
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
        /// Only the last column setter before SetDegisenler counts: setting EbysPersonelId, then
        /// EbysBirimId, then calling SetDegisenler(7) records just EBYSBIRIMID = 7.
        /// </summary>
        public long EbysBirimId
        {
            get { return _ebysBirimId; }
            set
            {
                _ebysBirimId = value;
                _kolonAdi = "EBYSBIRIMID";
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
        /// Upper-cases the name and, only if that column is already recorded, keeps its key with a
        /// null value; an unknown name changes nothing and a null name throws. The parameter
        /// shadows the field, so the pending column stays as it was.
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
        /// Stores the argument, not the property's field, under the pending column and replaces any
        /// earlier value for it. With no pending column nothing is added. Clearing the name means a
        /// repeat call without a new setter adds nothing.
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
            // The SET part comes from the recorded columns only, while the row is picked by _id
            // whether or not ID was recorded. With EbysBirimId = 3 recorded and Id = 12, the text
            // is "Update EBYSPERSONELBIRIM SET ", then SqlVtIslem's text for that one entry, then
            // " Where ID = " and the converted 12.
            _sonuc = SqlVtIslem.GetUpdate(this._degisenObje);
            _sonuc = "Update EBYSPERSONELBIRIM SET " + _sonuc + " Where ID = " + ObjeDonustur.KentLong(_id);
            return _sonuc;
        }
	
        public string GetInsert()
        {
            string _sonuc = "";
            _sonuc = SqlVtIslem.GetInsert(this._degisenObje);
            _sonuc = "Insert INTO EBYSPERSONELBIRIM " + _sonuc;
            return _sonuc;
        }

        public string GetLog()
        {
            // Leaves the change map as it is; call SetDegisenlerBosalt() before starting a new set
            // of changes on the same bean.
            string _sonuc = SqlVtIslem.GetLog(this._degisenObje);
            return _sonuc;
        }

        #endregion
    }
}
