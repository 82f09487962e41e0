/*
 * Models one SBTMAHALLECSBMFIYATLARI row with Yili, CsbmId and a decimal Fiyati, plus audit
 * columns. Setting a column property notes its column name, and SetDegisenler moves that name and
 * a value into the _degisenObje change set. GetInsert and GetUpdate build statements on _tabloAdi
 * from that set through BelmeRo.Lib.Vt.SqlVtIslem, and GetLog returns that helper's log text for
 * it. Result members such as KayitEdildimi and SonucAciklama are plain fields that no method here
 * reads.
 */
using Kent.Common;
using System;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CLib
{
    [Serializable()]
    public class SbtMahalleCsbmFiyatlariCL
    {
        public SbtMahalleCsbmFiyatlariCL()
        {
            // _kayitEdildimi and _iptalEdildimi are not reset here; they start false from their
            // initializers.
            _kayitVarmi = false;
            this.SetDegisenlerBosalt();
        }

        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _sonucAciklama = "";
        private string _log = "";
        /// <summary>
        /// Set by column setters and emptied by SetDegisenler; an empty value means nothing is
        /// pending.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "SBTMAHALLECSBMFIYATLARI";
        /// <summary>
        /// Entries persist across Get calls until SetDegisenlerBosalt clears them.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _yili = 0;
        private long _csbmId = 0;
        private decimal _fiyati = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;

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

        public string TabloAdi { get => _tabloAdi; }
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }

        public long Yili
        {
            get { return _yili; }
            set { _yili = value; _kolonAdi = "YILI"; }
        }

        /// <summary>
        /// The column name differs from the property name: the entry is filed under NUMCSBMID.
        /// </summary>
        public long CsbmId
        {
            get { return _csbmId; }
            set { _csbmId = value; _kolonAdi = "NUMCSBMID"; }
        }

        /// <summary>
        /// Marks FIYATI. SetDegisenler stores whatever object it receives, so the filed value need
        /// not be this decimal.
        /// </summary>
        public decimal Fiyati
        {
            get { return _fiyati; }
            set { _fiyati = value; _kolonAdi = "FIYATI"; }
        }

        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }

        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }

        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }

        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }

        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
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



        #region DegisenNesne

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Nulls the value of a listed column without removing it, and absent names are ignored.
        /// The pending note is left alone because the parameter hides that field.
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
        /// Example: Yili = 2; SetDegisenler(2) files YILI → 2 and empties the note. Setting Fiyati
        /// and then CsbmId before one call files only NUMCSBMID.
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
        /// Row selection uses _id through ObjeDonustur.KentLong, so Id must already hold the row's
        /// key; it need not be in the change set.
        /// </summary>
        public string GetUpdate()
        {
            string str = "";
            str = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            str = "Update " + _tabloAdi + " SET " + str + " Where ID = " + ObjeDonustur.KentLong(_id);
            return str;
        }

        public string GetInsert()
        {
            string str = "";
            str = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            str = "Insert INTO " + _tabloAdi + " " + str;
            return str;
        }

        /// <summary>
        /// Gives the text SqlVtIslem.GetLog returns for the current entries; nothing is cleared
        /// afterwards.
        /// </summary>
        public string GetLog()
        {
            string str = "";
            str = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return str;
        }
        #endregion DegisenNesne


    }
}
