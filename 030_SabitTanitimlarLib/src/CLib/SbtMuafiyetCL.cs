/*
 * Represents one SBTMUAFIYET row: Kodu, Beyantipi, Adi, the IndirimOrani and IndirimTutari
 * decimals, Koydenmahalledonus, a decimal MuafSure and audit columns. Column setters note their
 * column name, and SetDegisenler stores that name with a value in _degisenObje. GetInsert,
 * GetUpdate and GetLog give the dictionary to BelmeRo.Lib.Vt.SqlVtIslem, and the first two add
 * _tabloAdi. IptalOnayi and the other outcome members sit outside this flow.
 */
using Kent.Common;
using System;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CLib
{
    public class SbtMuafiyetCL
    {
        /// <summary>
        /// Sets IptalOnayi and the three outcome flags to false and empties the change set.
        /// </summary>
        public SbtMuafiyetCL()
        {
            _kayitVarmi = false;
            _iptalOnayi = false;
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
        /// <summary>
        /// Pending column name; a second setter before SetDegisenler overwrites it.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "SBTMUAFIYET";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _kodu = 0;
        private long _beyantipi = 0;
        private string _adi = "";
        private decimal _indirimOrani = 0;
        private decimal _indirimTutari = 0;
        private bool _iptalOnayi = false;
        private int _koydenmahalledonus = 0;
        private decimal _muafSure = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;

        /// <summary>
        /// Plain flag with no column mark, so it never joins the change set through SetDegisenler.
        /// </summary>
        public bool IptalOnayi
        {
            get { return _iptalOnayi; }
            set { _iptalOnayi = value; }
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
        /// The getter shares the live dictionary. The setter replaces it, and after that
        /// SetDegisenler and the Get methods use the new one.
        /// </summary>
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

        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value; _kolonAdi = "KODU"; }
        }

        public long Beyantipi
        {
            get { return _beyantipi; }
            set { _beyantipi = value; _kolonAdi = "BEYANTIPI"; }
        }

        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }

        /// <summary>
        /// IndirimOrani and IndirimTutari are both decimal columns, filed separately under
        /// INDIRIMORANI and INDIRIMTUTARI.
        /// </summary>
        public decimal IndirimOrani
        {
            get { return _indirimOrani; }
            set { _indirimOrani = value; _kolonAdi = "INDIRIMORANI"; }
        }

        public decimal IndirimTutari
        {
            get { return _indirimTutari; }
            set { _indirimTutari = value; _kolonAdi = "INDIRIMTUTARI"; }
        }

        public int Koydenmahalledonus
        {
            get { return _koydenmahalledonus; }
            set { _koydenmahalledonus = value; _kolonAdi = "KOYDENMAHALLLEDONUS"; }
        }

        /// <summary>
        /// Decimal column MUAFSURE; SetDegisenler files whatever object it is given, not this
        /// field.
        /// </summary>
        public decimal MuafSure
        {
            get { return _muafSure; }
            set { _muafSure = value; _kolonAdi = "MUAFSURE"; }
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

        /// <summary>
        /// Empties the change set; call it after a statement is built if the next one should not
        /// repeat these columns.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Nulls the value of a listed column and keeps its key, and an unlisted name is ignored.
        /// The parameter hides the field, so a pending setter note survives.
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
        /// Example: Beyantipi = 3; SetDegisenler(3L) files BEYANTIPI → 3 and clears the note. If
        /// IndirimOrani and then MuafSure are set first, only MUAFSURE is filed. With no pending
        /// note, nothing is added.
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
        /// Needs Id set first: the WHERE clause uses _id through ObjeDonustur.KentLong, whether or
        /// not ID is in the change set.
        /// </summary>
        public string GetUpdate()
        {
            string str = "";
            str = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            str = "Update " + _tabloAdi + " SET " + str + " Where ID = " + ObjeDonustur.KentLong(_id);
            return str;
        }

        /// <summary>
        /// The table name from _tabloAdi comes first, then the text SqlVtIslem.GetInsert gives for
        /// the entries.
        /// </summary>
        public string GetInsert()
        {
            string str = "";
            str = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            str = "Insert INTO " + _tabloAdi + " " + str;
            return str;
        }

        /// <summary>
        /// Log text for the pending entries from SqlVtIslem.GetLog; entries stay until
        /// SetDegisenlerBosalt.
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
