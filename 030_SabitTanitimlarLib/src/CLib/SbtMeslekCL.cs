/*
 * Represents one SBTMESLEK row with a code, a name and audit columns, and builds SQL from the
 * columns marked since the last clear. A setter records its column name, and the next
 * SetDegisenler stores that name with a value in _degisenObje. GetUpdate and GetInsert write
 * SBTMESLEK literally around the text BelmeRo.Lib.Vt.SqlVtIslem makes from the dictionary. GetLog
 * returns that helper's log for it.
 */
using Kent.Common;
using System;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CLib
{
    [Serializable()]
    public class SbtMeslekCL
    {
        /// <summary>
        /// Clears the three outcome flags and the change set, so a new instance has nothing to
        /// write.
        /// </summary>
        public SbtMeslekCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            this.SetDegisenlerBosalt();
        }

        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        private string _kolonAdi = "";
        /// <summary>
        /// The same name that GetUpdate and GetInsert spell out literally; it is exposed through
        /// TabloAdi.
        /// </summary>
        private string _tabloAdi = "SBTMESLEK";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _kodu = 0;
        private string _adi = "";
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

        public string TabloAdi { get => _tabloAdi; }
        /// <summary>
        /// Returns the same dictionary instance the class writes to, so a caller's edits show up in
        /// the next generated statement.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// Marks ID, so a SetDegisenler call right after puts the key itself among the filed
        /// columns.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }

        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value; _kolonAdi = "KODU"; }
        }

        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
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
        /// An existing entry becomes null with its key kept; a name absent from the set is not
        /// added.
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
        /// Sequence for one column: Adi = "B"; SetDegisenler("B") gives {ADI: "B"} and an empty
        /// note. Calling it again without a setter adds nothing, and filing ADI again replaces the
        /// old value.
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
        /// Id must be set before this call, since the WHERE clause uses _id through
        /// ObjeDonustur.KentLong; an Id of 0 still produces text.
        /// </summary>
        public string GetUpdate()
        {
            string str = "";
            str = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            str = "Update SBTMESLEK SET " + str + " Where ID = " + ObjeDonustur.KentLong(_id);
            return str;
        }

        /// <summary>
        /// The prefix "Insert INTO SBTMESLEK " goes before the output of SqlVtIslem.GetInsert for
        /// the entries.
        /// </summary>
        public string GetInsert()
        {
            string str = "";
            str = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            str = "Insert INTO SBTMESLEK " + str;
            return str;
        }

        /// <summary>
        /// Returns log text from SqlVtIslem.GetLog; the change set is left as is.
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
