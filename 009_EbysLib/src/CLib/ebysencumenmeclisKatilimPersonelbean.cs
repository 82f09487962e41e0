/*
 * Keeps one EBYSENCUMENMECLISKATILIMPER row in memory and records chosen column changes so they
 * can be produced as UPDATE or INSERT text. A tracked setter saves its value and notes its column
 * name. The following SetDegisenler call moves the value passed to it into the change dictionary
 * under that name. That dictionary is the only input to GetUpdate, GetInsert and GetLog.
 * PersonelBilgileri holds a separate EbysPersonelBean that is never written to the dictionary, so
 * it does not reach the generated SQL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Kent.Common;
using System.Data.OleDb;

using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Serializable, so every field is serialized with the object, including the nested
    /// EbysPersonelBean and the DataTable.
    /// </summary>
    [Serializable]
    public class EbysEncumenMeclisKatilimPersonelBean
    {
        #region Variables
        private Int64 _ebysEvrakID;
        private Int64 _ebysPersonelID;
        /// <summary>
        /// Row key, used in the WHERE clause of GetUpdate even when ID has not been recorded as
        /// changed.
        /// </summary>
        private Int64 _id;
        private Int64 _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private bool _iptalEdildimi;
        private Int64 _katilmaDurumu;
        private bool _kayitEdildimi;
        private bool _kayitVarmi;
        private Int64 _linkId;
        private Int64 _sira;
        private Int64 _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private Int64 _sonKodu;
        private Int64 _tur;
        /// <summary>
        /// Maps column name to value for each column recorded since the last clear. It is the only
        /// source for the SQL and log text, so values that were never copied here are left out.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Column name of the most recently set tracked property. SetDegisenler consumes it and
        /// leaves it empty, so only the last setter before each call counts.
        /// </summary>
        private string _kolonAdi = "";
        private string _log = "";
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _siraNo = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Matches the table literal written into GetUpdate and GetInsert; the two must change
        /// together.
        /// </summary>
        private string _tabloAdi = "EBYSENCUMENMECLISKATILIMPER";
        private string _turAciklama = "";
        private DataTable dtEbysEncumenMeclisKatilimPersonel = new DataTable("EBYSENCUMENMECLISKATILIMPER");
        /// <summary>
        /// Created with every bean, so PersonelBilgileri is non-null unless a caller assigns null.
        /// </summary>
        private EbysPersonelBean personelBilgileri = new EbysPersonelBean();
        #endregion

        #region Constructor
        /// <summary>
        /// Clears both record flags, sets result code 0 and empties the change dictionary, so
        /// nothing is pending on a new bean.
        /// </summary>
        public EbysEncumenMeclisKatilimPersonelBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }
        #endregion

        #region Bean Uzantıları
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
        public Int64 SonKodu
        {
            get { return _sonKodu; }
            set { _sonKodu = value; }
        }
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// Also marks ID as pending, so SetDegisenler right after records ID into the SET or INSERT
        /// list.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }
        
        public Int64 EbysEvrakId
        {
            get { return _ebysEvrakID; }
            set
            {
                _ebysEvrakID = value;
                _kolonAdi = "EBYSEVRAKID";
            }
        }
        public Int64 EbysPersonelId
        {
            get { return _ebysPersonelID; }
            set
            {
                _ebysPersonelID = value;
                _kolonAdi = "EBYSPERSONELID";
            }
        }
        public Int64 Tur
        {
            get { return _tur; }
            set
            {
                _tur = value;
                _kolonAdi = "TUR";
            }
        }
        public Int64 Sira
        {
            get { return _sira; }
            set
            {
                _sira = value;
                _kolonAdi = "SIRA";
            }
        }
        /// <summary>
        /// Stores the text exactly as given, single quotes and null included.
        /// </summary>
        public string TurAciklama
        {
            get { return _turAciklama; }
            set
            {
                _turAciklama = value;
                _kolonAdi = "TURACIKLAMA";
            }
        }
        /// <summary>
        /// The pending key is KATILMADURUM, which differs from the property name; SetDegisenler
        /// after this setter writes the KATILMADURUM column.
        /// </summary>
        public Int64 KatilmaDurumu
        {
            get { return _katilmaDurumu; }
            set
            {
                _katilmaDurumu = value;
                _kolonAdi = "KATILMADURUM";
            }
        }
        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        public Int64 SonKayitKullaniciId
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
        public Int64 LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }
        /// <summary>
        /// Untracked: the pending column is not changed, so a SetDegisenler call after this records
        /// under the previous column, or records nothing.
        /// </summary>
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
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
        public DataTable DtEbysEncumenMeclisKatilimPersonel
        {
            get { return dtEbysEncumenMeclisKatilimPersonel; }
            set { dtEbysEncumenMeclisKatilimPersonel = value; }
        }
        /// <summary>
        /// Untracked and outside the change dictionary; changes to the nested bean appear in none
        /// of this bean's generated text.
        /// </summary>
        public EbysPersonelBean PersonelBilgileri
        {
            get { return personelBilgileri; }
            set { personelBilgileri = value; }
        }
        #endregion

        #region Bean Fonks.
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// An existing entry is set to null and stays in the dictionary; an absent column is not
        /// added. The parameter hides the pending-column field, which stays as it was.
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
        /// Pair with the setter just before it. For example, Sira = 3 then SetDegisenler(3) stores
        /// SIRA → 3. The value recorded is param, so it can differ from the property if the caller
        /// passes something else.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing first lets the latest value win, because Dictionary.Add throws on a
            // duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // Nothing is recorded when no tracked setter ran since the last call.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Reset so that a repeated call without a new setter records nothing.
            _kolonAdi = "";
        }

        /// <summary>
        /// For _id 7 and fragment F, this returns "Update EBYSENCUMENMECLISKATILIMPER SET F Where
        /// ID = 7". F comes from SqlVtIslem.GetUpdate and is joined as plain text.
        /// </summary>
        public string GetUpdate()
        {
            string sonuc = "";
            sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            sonuc = "Update " + "EBYSENCUMENMECLISKATILIMPER" + " SET " + sonuc + " Where ID = " + ObjeDonustur.KentLong(_id);
            return sonuc;
        }
        /// <summary>
        /// Puts "Insert INTO EBYSENCUMENMECLISKATILIMPER " in front of the column and value text
        /// SqlVtIslem.GetInsert builds from the dictionary.
        /// </summary>
        public string GetInsert()
        {
            string sonuc = "";
            sonuc = SqlVtIslem.GetInsert(_degisenObje);
            sonuc = "Insert INTO " + "EBYSENCUMENMECLISKATILIMPER" + " " + sonuc;
            return sonuc;
        }
        /// <summary>
        /// Builds text from the change dictionary through SqlVtIslem.GetLog; the Log property is
        /// left unchanged.
        /// </summary>
        public string GetLog()
        {
            string sonuc = SqlVtIslem.GetLog(_degisenObje);
            return sonuc;
        }
        #endregion
    }
}
