/*
 * Holds one YAZIENCUMENGUNDEM record and turns the columns marked as changed into INSERT, UPDATE
 * and log text. Marking a column takes two steps in order. First, assign a column property, which
 * records that column's name. Then call SetDegisenler with the value, which moves the pair into
 * _degisenObje. All three generators read only that dictionary, and SetDegisenlerBosalt() empties
 * it.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;

namespace EncumenMeclis.Lib.CLib
{
    #region EncumenMeclisGundemCL
    [Serializable]
    public class EncumenMeclisGundemCL
    {
        private DateTime? _tarihi;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private string _tabloAdi = "YAZIENCUMENGUNDEM";
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _sonucAciklama = "";
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        private string _log = "";
        /// <summary>
        /// Pending column name set by the last column setter and cleared by SetDegisenler. Two
        /// setters in a row leave only the second column pending.
        /// </summary>
        private string _kolonAdi = "";
        private string _siraNo = "";
        /// <summary>
        /// One entry per column name; a later SetDegisenler for the same column replaces the
        /// earlier value.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private long _yili = 0;
        private long _karaTipi = 0;
        private long _kodu = 0;
        private string _toplantiYeri = "";
        private string _saat = "";
        private string _kararText = "";
        private DataTable dt = new DataTable("YAZIENCUMENGUNDEM");
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #region Kalemler
        #region Kontroller

        /// <summary>
        /// Resets the state flags and empties the change set, so a fresh instance produces
        /// statements with no columns until some are marked.
        /// </summary>
        public EncumenMeclisGundemCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi { get => _kayitVarmi; set => _kayitVarmi = value; }
        public bool KayitEdildimi { get => _kayitEdildimi; set => _kayitEdildimi = value; }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get => _servisKontrol; set => _servisKontrol = value; }
        public string Log { get => _log; set => _log = value; }

        #endregion Kontroller
        #region Havuz ve İstek
        private long _sonKodu = 0;
        #endregion Havuz ve İstek

        #region Listeler

        public long SonKodu { get => _sonKodu; set => _sonKodu = value; }
        public string TabloAdi { get => _tabloAdi; }
        public Dictionary<string, object> DegisenObje { get => _degisenObje; set => _degisenObje = value; }

        #endregion Listeler
        /// <summary>
        /// Assigning Id also marks ID as pending. The WHERE clause in GetUpdate reads _id directly,
        /// whether or not ID was marked.
        /// </summary>
        public long Id { get => _id; set { _id = value; _kolonAdi = "ID"; } }
        public long Yili { get => _yili; set { _yili = value; _kolonAdi = "YIL"; } }
        public long Kodu { get => _kodu; set { _kodu = value; _kolonAdi = "KODU"; } }
        public long KaraTipi { get => _karaTipi; set { _karaTipi = value; _kolonAdi = "KARARTIPI"; } }
        public string ToplantiYeri { get => _toplantiYeri; set { _toplantiYeri = value; _kolonAdi = "TOPLANTIYERI"; } }
        public string KararText { get => _kararText; set { _kararText = value; _kolonAdi = "KARARTEXT"; } }
        public DateTime? Tarihi { get => _tarihi; set { _tarihi = value; _kolonAdi = "TARIHI"; } }
        /// <summary>
        /// Saat is kept as a string and stored as given; no time parsing happens here.
        /// </summary>
        public string Saat { get => _saat; set { _saat = value; _kolonAdi = "SAAT"; } }

        public long IlkKayitKullaniciId { get => _ilkKayitKullaniciId; set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId { get => _sonKayitKullaniciId; set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get => _ilkKayitTarihi; set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public DateTime? SonKayitTarihi { get => _sonKayitTarihi; set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get => _linkId; set { _linkId = value; _kolonAdi = "LINKID"; } }

        #endregion Kalemler
     

        /// <summary>
        /// These properties do not touch _kolonAdi, so they can be set freely between a column
        /// setter and its SetDegisenler call.
        /// </summary>
        public bool IptalEdildimi { get => _iptalEdildimi; set => _iptalEdildimi = value; }
        public string SiraNo { get => _siraNo; set => _siraNo = value; }
        public string SonucAciklama { get => _sonucAciklama; set => _sonucAciklama = value; }
        public DataTable Dt { get => dt; set => dt = value; }

        #region Fonksiyonlar

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Replaces the value of an already marked column with null and leaves unmarked columns
        /// out. The parameter hides the field of the same name and is upper-cased, so "saat"
        /// matches SAAT.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpperInvariant();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Adds param under the pending column after removing any earlier entry for it, then clears
        /// the pending name. With no pending column the change set is unchanged. Example: Tarihi =
        /// t, then SetDegisenler(t), yields the entry TARIHI with the value t.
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
        /// The SET part comes from SqlVtIslem and the key from _id through ObjeDonustur.KentLong.
        /// For Id 7 the text ends " Where ID = 7".
        /// </summary>
        public string GetUpdate()
        {
            string value = "";
            value = SqlVtIslem.GetUpdate(_degisenObje);
            value = "Update YAZIENCUMENGUNDEM SET " + value + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return value;
        }

        /// <summary>
        /// Only columns present in the change set appear in the insert text built by SqlVtIslem.
        /// </summary>
        public string GetInsert()
        {
            string value = "";
            value = SqlVtIslem.GetInsert(_degisenObje);
            value = "Insert INTO YAZIENCUMENGUNDEM " + value;
            return value;
        }

        /// <summary>
        /// Log text reflects the change set as it stands, the same data GetInsert and GetUpdate
        /// use.
        /// </summary>
        public string GetLog()
        {
            string log = SqlVtIslem.GetLog(_degisenObje);
            return log;
        }

        #endregion Fonksiyonlar
    }
    #endregion EncumenMeclisGundemCL
}
