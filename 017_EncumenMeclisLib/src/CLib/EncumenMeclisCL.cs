/*
 * Holds one YAZIENCUMEN record and builds SQL text from only the columns a caller has marked as
 * changed. A column property's setter stores the value and remembers that column's name in
 * _kolonAdi. The caller then calls SetDegisenler with the value, which copies the name and value
 * pair into the _degisenObje change set and clears the name. GetInsert, GetUpdate and GetLog read
 * only that change set, so a property set without a following SetDegisenler call never reaches the
 * generated text.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;

namespace EncumenMeclis.Lib.CLib
{
    #region EncumenMeclisCL
    [Serializable]
    public class EncumenMeclisCL
    {
        private DateTime? _kararTarihi;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        /// <summary>
        /// Exposed read-only through TabloAdi. GetUpdate and GetInsert write the table name as
        /// literals rather than reading this field, so a rename has to touch all three places.
        /// </summary>
        private string _tabloAdi = "YAZIENCUMEN";
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _sonucAciklama = "";
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        private string _log = "";
        /// <summary>
        /// Column name of the most recently assigned column property, waiting for SetDegisenler;
        /// empty means nothing is pending. Only the last assignment counts: setting Konusu and then
        /// KararinOzu before one SetDegisenler call leaves only KARAROZU pending.
        /// </summary>
        private string _kolonAdi = "";
        private string _siraNo = "";
        /// <summary>
        /// Change set keyed by column name. Each key appears once, and its value is whatever was
        /// passed to SetDegisenler, not necessarily the property's current value.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private long _yili = 0;
        private long _karaTipi = 0;
        private long _kodu = 0;
        private string _konusu = "";
        private string _kararinOzu = "";
        private string _katilanlar = "";
        private string _katilmayanlar = "";
        private long _sbtBirimID = 0;
        private long _otorum = 0;
        private long _birlesim = 0;
        private string _donem = "";
        private long _gizlilik = 0;
        private string _kararText = "";
        private string _gundemNo = "";
        private DataTable dt = new DataTable("YAZIENCUMEN");
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #region Kalemler
        #region Kontroller

        /// <summary>
        /// Starts with no record found, nothing saved or cancelled, and an empty change set, so
        /// statements cover only columns marked after construction.
        /// </summary>
        public EncumenMeclisCL()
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
        /// Setting Id also marks ID as pending, so a SetDegisenler call right after it puts ID into
        /// the change set. GetUpdate uses _id for its WHERE clause either way.
        /// </summary>
        public long Id { get => _id; set { _id = value; _kolonAdi = "ID"; } }
        public long Yili { get => _yili; set { _yili = value; _kolonAdi = "YIL"; } }
        public long Kodu { get => _kodu; set { _kodu = value; _kolonAdi = "KODU"; } }
        /// <summary>
        /// Column names do not always match property names: KaraTipi records KARARTIPI, and Otorum
        /// below records OTURUM.
        /// </summary>
        public long KaraTipi { get => _karaTipi; set { _karaTipi = value; _kolonAdi = "KARARTIPI"; } }
        public string Konusu { get => _konusu; set { _konusu = value; _kolonAdi = "KONUSU"; } }
        public string KararText { get => _kararText; set { _kararText = value; _kolonAdi = "KARARTEXT"; } }
        public string KararinOzu { get => _kararinOzu; set { _kararinOzu = value; _kolonAdi = "KARAROZU"; } }
        public long SbtBirimId { get => _sbtBirimID; set { _sbtBirimID = value; _kolonAdi = "SBTBIRIMID"; } }
        public DateTime? KararTarihi { get => _kararTarihi; set { _kararTarihi = value; _kolonAdi = "KARARTARIHI"; } }
        public long Otorum { get => _otorum; set { _otorum = value; _kolonAdi = "OTURUM"; } }
        public long Birlesim { get => _birlesim; set { _birlesim = value; _kolonAdi = "BIRLESIM"; } }
        public string Donem { get => _donem; set { _donem = value; _kolonAdi = "DONEM"; } }
        public string GundemNo { get => _gundemNo; set { _gundemNo = value; _kolonAdi = "GUNDEMNO"; } }
        public long Gizlilik { get => _gizlilik; set { _gizlilik = value; _kolonAdi = "GIZLILIK"; } }
        public string Katilanlar { get => _katilanlar; set { _katilanlar = value; _kolonAdi = "KATILANLAR"; } }
        public string Katilmayanlar { get => _katilmayanlar; set { _katilmayanlar = value; _kolonAdi = "KATILMAYANLAR"; } }
        public long IlkKayitKullaniciId { get => _ilkKayitKullaniciId; set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId { get => _sonKayitKullaniciId; set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get => _ilkKayitTarihi; set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public DateTime? SonKayitTarihi { get => _sonKayitTarihi; set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get => _linkId; set { _linkId = value; _kolonAdi = "LINKID"; } }

        #endregion Kalemler


        /// <summary>
        /// These properties leave _kolonAdi alone, so setting them between a column setter and
        /// SetDegisenler does not disturb the pending column.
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
        /// Keeps an already marked column in the change set but sets its value to null; a column
        /// that was never marked is not added. The parameter hides the field of the same name, so
        /// the pending column is untouched. The name is upper-cased first, so "konusu" matches
        /// KONUSU.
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
        /// Stores param under the pending column and then clears the column name. A column marked
        /// twice keeps only the newer value, because the old entry is removed before the new one is
        /// added. If no setter ran since the last call, nothing is added. Example: KararTarihi = d,
        /// then SetDegisenler(d), gives the entry KARARTARIHI with the value d.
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
        /// Wraps the SET text that SqlVtIslem builds from the change set with the table name and a
        /// WHERE on _id converted through ObjeDonustur.KentLong. Example: with Id 42 and only
        /// KONUSU marked, the result starts "Update YAZIENCUMEN SET " and ends " Where ID = 42".
        /// </summary>
        public string GetUpdate()
        {
            string value = "";
            value = SqlVtIslem.GetUpdate(_degisenObje);
            value = "Update YAZIENCUMEN SET " + value + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return value;
        }

        /// <summary>
        /// Prefixes the column and value text that SqlVtIslem builds from the change set; columns
        /// never passed through SetDegisenler are absent from the insert.
        /// </summary>
        public string GetInsert()
        {
            string value = "";
            value = SqlVtIslem.GetInsert(_degisenObje);
            value = "Insert INTO YAZIENCUMEN " + value;
            return value;
        }

        /// <summary>
        /// Log text comes from the same change set, so it shows the columns GetInsert and GetUpdate
        /// would write at that moment.
        /// </summary>
        public string GetLog()
        {
            string log = SqlVtIslem.GetLog(_degisenObje);
            return log;
        }

        #endregion Fonksiyonlar
    }
    #endregion EncumenMeclisCL
}
