/*
 * Records which columns of one SBTBIRIM row have changed and turns them into SQL text. Each data
 * setter stores its value and notes its column name in _kolonAdi. A following call to
 * SetDegisenler(param) moves that name and param into _degisenObje and then clears the name.
 * GetUpdate, GetInsert and GetLog each hand the whole dictionary to SqlVtIslem, so only columns
 * recorded this way reach the generated text.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;
using BelmeRo.Lib.CIstek;



namespace SabitTanitimlar.Lib.CLib
{
    public class SbtBirimCL
    {


        /// <summary>
        /// A new object starts with every status flag false and no recorded columns.
        /// </summary>
        public SbtBirimCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #region Class Variables

        /// <summary>
        /// Backing fields for the two nullable dates, where null means no date is held.
        /// </summary>
        private System.Nullable<System.DateTime> _ilkKayitTarihi;
        private System.Nullable<System.DateTime> _sonKayitTarihi;
		
        

        /// <summary>
        /// KayitVarmi, KayitEdildimi and IptalEdildimi are plain stored flags; apart from the
        /// constructor, nothing in this class reads or sets them.
        /// </summary>
        private bool _kayitVarmi = false;
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        private bool _kayitEdildimi = false;
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }
        private bool _iptalEdildimi = false;
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        private string _log = "";
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        private string _sonucAciklama = "";
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        /// <summary>
        /// Holds the column of the property set most recently and not yet consumed by
        /// SetDegisenler; empty means none is pending. If two properties are set before
        /// SetDegisenler, only the second name is kept.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "SBTBIRIM";
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }


        /// <summary>
        /// Maps column names to the values to write. If DegisenObje is replaced with null,
        /// SetDegisenlerBosalt and SetDegisenler throw when they touch it.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        #endregion

	

        #region XSD

        private long _id = 0;
        public long Id
        {
            get { return _id; }
            // Like every data setter below, this also marks its column as pending, so setting Id
            // and then calling SetDegisenler puts ID among the changed columns.
            set { _id = value;_kolonAdi="ID"; }
        }

        private long _kodu = 0;
        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value; _kolonAdi = "KODU"; }
        }
        private string _adi = "";
        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }
        private int _grubu = 0;
        public int Grubu
        {
            get { return _grubu; }
            set { _grubu = value; _kolonAdi = "GRUBU"; }
        }
        private string _haberlesmeNo = "";
        public string HaberlesmeNo
        {
            get { return _haberlesmeNo; }
            set { _haberlesmeNo = value; _kolonAdi = "HABERLESMENO"; }
        }

        private string _logIslemNo = "";
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }

        private long _ilkKayitKullaniciId = 0;
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }

        private long _sonKayitKullaniciId = 0;
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }

        public System.Nullable<System.DateTime> IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }

        public System.Nullable<System.DateTime> SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }

        private long _linkId = 0;
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        #endregion

	

        #region Methodes

        /// <summary>
        /// Forgets every recorded change; the constructor calls it so each instance starts empty.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter hides the field of the same name, so the pending column is not touched. A
        /// recorded column keeps its key with its value replaced by null, and a name that was never
        /// recorded is ignored.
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
        /// Stores param under the pending column, replacing any earlier value there, then clears
        /// the name. Example: after Adi = "a", SetDegisenler("a") leaves {ADI: "a"}. A second call
        /// with no setter in between adds nothing because the name is empty. The stored value is
        /// param, not what the setter kept.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length>0) 
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Wraps SqlVtIslem's SET text in an UPDATE for SBTBIRIM, limited to the row whose ID is
        /// _id as converted by ObjeDonustur.KentLong, so Id must be set first.
        /// </summary>
        public string GetUpdate()
        {
            string update = "";
            update = SqlVtIslem.GetUpdate(_degisenObje);
            update = "Update SBTBIRIM SET " + update + " Where ID = " +  ObjeDonustur.KentLong(_id) ;
            return update;
        }
        /// <summary>
        /// Prefixes SqlVtIslem's insert text with the table; _id plays no part here.
        /// </summary>
        public string GetInsert()
        {
            string insert = "";
            insert = SqlVtIslem.GetInsert(_degisenObje);
            insert = "Insert INTO SBTBIRIM " + insert;
            return insert;
        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the same changed-column dictionary.
        /// </summary>
        public string GetLog()
        {
            string log = SqlVtIslem.GetLog(_degisenObje);
            return log;
        }
        #endregion

   }
}
