/*
 * Holds one SBTKULLANIMAMACI row and turns the columns a caller marks into SQL text. Each column
 * setter stores its value and notes its column name in _kolonAdi. A following SetDegisenler call
 * files that name with a value in _degisenObje and clears the note. GetInsert, GetUpdate and
 * GetLog pass that dictionary to BelmeRo.Lib.Vt.SqlVtIslem, and the first two add the table name.
 * Status members such as KayitVarmi, SonucAciklama and Log mark no column.
 */
using Kent.Common;
using System;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CLib
{
    public class SbtKullanimAmaciCL
    {
        /// <summary>
        /// A new object has all three status flags false and an empty change set, so no column is
        /// pending until a setter and SetDegisenler are paired.
        /// </summary>
        public SbtKullanimAmaciCL()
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
        /// <summary>
        /// Holds at most one pending column name, the one from the latest setter; SetDegisenler
        /// consumes it and empties it.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "SBTKULLANIMAMACI";
        /// <summary>
        /// Change set keyed by column name, read by the Get methods below.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _kodu = 0;
        private string _adi = "";
        private int _hesapYapilacakmi = 0;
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
        /// <summary>
        /// The getter hands out the live dictionary, so edits through it change the generated SQL;
        /// the setter swaps in another dictionary, which later SetDegisenler calls fill.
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

        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }

        public int HesapYapilacakmi
        {
            get { return _hesapYapilacakmi; }
            set { _hesapYapilacakmi = value; _kolonAdi = "HESAPYAPILACAKMI"; }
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
        /// Sets an entry already in the change set back to null while keeping its key; a name not
        /// present is not added. The parameter hides the field, so a note pending from a setter
        /// stays in place.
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
        /// Must follow one column setter: Kodu = 7; SetDegisenler(7) leaves {KODU: 7} and an empty
        /// note. If two setters run before one call, only the second is recorded. A call with no
        /// setter before it adds nothing, and a column filed twice keeps the newer value.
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
        /// The SET part comes from SqlVtIslem.GetUpdate over the change set, and the row is chosen
        /// by _id after ObjeDonustur.KentLong, so Id must hold the target key first.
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
        /// Returns the text SqlVtIslem.GetLog gives for the pending entries, with no table name
        /// added.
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
