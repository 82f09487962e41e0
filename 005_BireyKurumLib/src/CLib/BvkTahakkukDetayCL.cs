/*
 * Holds one accrual detail row and the set of columns marked as changed, and turns that set into
 * UPDATE, INSERT or log text through SqlVtIslem. Each mapped setter stores its value and names its
 * column in _kolonAdi. SetDegisenler then files a value under that name, so the two calls must
 * come in pairs, setter first. The row points to its header through TahakkukBaslikId and to a tax
 * item through VergiKalemiId; the matching object properties are carried alongside and are never
 * written. Its TUTAR, KDV and TOPLAM are the accrued amounts that V_BVKBORC nets against
 * cancellations, collections and refunds.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using SabitTanitimlar.Lib.CLib;

namespace BireyKurum.Lib.CLib
{
    /// <summary>
    /// Record for one row of BVKTAHAKKUKDETAY, one instalment line of an accrual. TahakkukBaslik and
    /// VergiKalemi carry the rows read for it and map no column.
    /// </summary>
    public class BvkTahakkukDetayCL
    {
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Holds the column of the last mapped setter until SetDegisenler consumes it; the next
        /// mapped setter overwrites it.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "BVKTAHAKKUKDETAY"; // Tablonun adı
        /// <summary>
        /// Change set keyed by upper-case column name; it alone decides which columns GetUpdate and
        /// GetInsert write.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _tahakkukBaslikId = 0;
        private BvkTahakkukBaslikCL _tahakkukBaslik;
        private long _vergiKalemiId = 0;
        private SbtVergiKalemiCL _vergiKalemi;
        private DateTime? _vadeTarihi;
        private long _tahakkukSira = 0;
        private long _beyanAltSira = 0;
        private int _yili = 0;
        private int _donem = 0;
        private int _donemSira = 0;
        private int _taksitNo = 0;
        private decimal _carpan = 0;
        private decimal _bolen = 0;
        private decimal _matrah = 0;
        private decimal _muafiyet = 0;
        private decimal _netMatrah = 0;
        private decimal _vergi = 0;
        private decimal _tutar = 0;
        private decimal _kdv = 0;
        private decimal _toplam = 0;
        private long _tahakkukTecilBaslikId = 0;
        private long _tahakkukTecilBaslikIdIptGel = 0;
        private long _suEndexId = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;

        public bool KayitVarmi { get => _kayitVarmi; set => _kayitVarmi = value; }
        public bool KayitEdildimi { get => _kayitEdildimi; set => _kayitEdildimi = value; }
        public bool IptalEdildimi { get => _iptalEdildimi; set => _iptalEdildimi = value; }
        public string Log { get => _log; set => _log = value; }
        public string SonucAciklama { get => _sonucAciklama; set => _sonucAciklama = value; }
        public string TabloAdi { get => _tabloAdi; set => _tabloAdi = value; }
        public Dictionary<string, object> DegisenObje { get => _degisenObje; set => _degisenObje = value; }

        public long Id
        {
            get => _id;
            // V_BVKBORC joins cancellation, collection and refund sums to a detail by this ID, and
            // GetUpdate targets it in the WHERE.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long TahakkukBaslikId
        {
            get => _tahakkukBaslikId;
            // V_BVKBORC reaches the header, and from it the declaration and registry, through
            // inner joins on this value. A detail whose header is absent therefore does not appear
            // in that view.
            set { _tahakkukBaslikId = value; _kolonAdi = "BVKTAHAKKUKBASLIKID"; }
        }
        /// <summary>
        /// Not mapped: setting it leaves the pending column as is, and neither GetInsert nor
        /// GetUpdate writes it.
        /// </summary>
        public BvkTahakkukBaslikCL TahakkukBaslik { get => _tahakkukBaslik; set => _tahakkukBaslik = value; }
        public long VergiKalemiId
        {
            get => _vergiKalemiId;
            // V_BVKBORC inner-joins this to SBTVERGIKALEMI and then to SBTBUTCEKODU, so a tax item
            // without a budget code also hides the detail from that view.
            set { _vergiKalemiId = value; _kolonAdi = "SBTVERGIKALEMIID"; }
        }
        public SbtVergiKalemiCL VergiKalemi { get => _vergiKalemi; set => _vergiKalemi = value; }
        /// <summary>
        /// V_BVKBORC returns this as VADETARIHI, and also as VADEYILI, its year read back as a
        /// number.
        /// </summary>
        public DateTime? VadeTarihi
        {
            get => _vadeTarihi;
            set { _vadeTarihi = value; _kolonAdi = "VADETARIHI"; }
        }
        public long TahakkukSira
        {
            get => _tahakkukSira;
            set { _tahakkukSira = value; _kolonAdi = "TAHAKKUKSIRA"; }
        }
        public long BeyanAltSira
        {
            get => _beyanAltSira;
            set { _beyanAltSira = value; _kolonAdi = "BEYANALTSIRA"; }
        }
        public int Yili
        {
            get => _yili;
            set { _yili = value; _kolonAdi = "YILI"; }
        }
        public int Donem
        {
            get => _donem;
            set { _donem = value; _kolonAdi = "DONEM"; }
        }
        public int DonemSira
        {
            get => _donemSira;
            set { _donemSira = value; _kolonAdi = "DONEMSIRA"; }
        }
        public int TaksitNo
        {
            get => _taksitNo;
            set { _taksitNo = value; _kolonAdi = "TAKSITNO"; }
        }
        /// <summary>
        /// V_BVKBORC exposes this as TAHAKKUKCARPAN, beside the tax item's own CARPAN as
        /// VERGICARPAN; Bolen pairs the same way.
        /// </summary>
        public decimal Carpan
        {
            get => _carpan;
            set { _carpan = value; _kolonAdi = "CARPAN"; }
        }
        public decimal Bolen
        {
            get => _bolen;
            set { _bolen = value; _kolonAdi = "BOLEN"; }
        }
        public decimal Matrah
        {
            get => _matrah;
            set { _matrah = value; _kolonAdi = "MATRAH"; }
        }
        public decimal Muafiyet
        {
            get => _muafiyet;
            set { _muafiyet = value; _kolonAdi = "MUAFIYET"; }
        }
        public decimal NetMatrah
        {
            get => _netMatrah;
            set { _netMatrah = value; _kolonAdi = "NETMATRAH"; }
        }
        public decimal Vergi
        {
            get => _vergi;
            set { _vergi = value; _kolonAdi = "VERGI"; }
        }
        /// <summary>
        /// TUTAR, KDV and TOPLAM are the accrued figures that V_BVKBORC reduces by cancellations
        /// and collections and raises by refunds. A row stays in that view only while the remainder
        /// of TOPLAM is above 0.
        /// </summary>
        public decimal Tutar
        {
            get => _tutar;
            set { _tutar = value; _kolonAdi = "TUTAR"; }
        }
        public decimal Kdv
        {
            get => _kdv;
            set { _kdv = value; _kolonAdi = "KDV"; }
        }
        public decimal Toplam
        {
            get => _toplam;
            set { _toplam = value; _kolonAdi = "TOPLAM"; }
        }
        public long TahakkukTecilBaslikId
        {
            get => _tahakkukTecilBaslikId;
            set { _tahakkukTecilBaslikId = value; _kolonAdi = "BVKTAHAKKUKTECILBASLIKID"; }
        }
        public long TahakkukTecilBaslikIdIptGel
        {
            get => _tahakkukTecilBaslikIdIptGel;
            set { _tahakkukTecilBaslikIdIptGel = value; _kolonAdi = "BVKTAHAKKUKTECILBASLIKIDIPTGEL"; }
        }
        public long SuEndexId
        {
            get => _suEndexId;
            set { _suEndexId = value; _kolonAdi = "SUENDEXID"; }
        }
        public string LogIslemNo
        {
            get => _logIslemNo;
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
        public long IlkKayitKullaniciId
        {
            get => _ilkKayitKullaniciId;
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        public long SonKayitKullaniciId
        {
            get => _sonKayitKullaniciId;
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }
        public DateTime? IlkKayitTarihi
        {
            get => _ilkKayitTarihi;
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        public DateTime? SonKayitTarihi
        {
            get => _sonKayitTarihi;
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }
        public long LinkId
        {
            get => _linkId;
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        /// <summary>
        /// Without this, entries filed earlier stay in the set and appear in every later GetUpdate
        /// or GetInsert.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps the column in the change set with a null value; a column not in the set is not added.
        /// </summary>
        public void SetDegisenlerBosalt(string kolonAdi)
        {
            // The name is upper-cased to match the keys the setters produce; a null name throws on
            // ToUpper.
            kolonAdi = kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(kolonAdi))
            {
                _degisenObje.Remove(kolonAdi);
                _degisenObje.Add(kolonAdi, null);
            }
        }

        /// <summary>
        /// Records the value under the column named by the last mapped setter, then clears that
        /// name; with no name pending it records nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // The value filed is param, not the field: Toplam = 100 then SetDegisenler(90) writes
            // 90 under TOPLAM while Toplam still reads 100.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // With no pending name, as after a second SetDegisenler call in a row, nothing is
            // filed and the value is dropped.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// The SET text comes from the change set through SqlVtIslem. The WHERE uses _id after
        /// KentLong, so Id must name the row first.
        /// </summary>
        public string GetUpdate()
        {
            return "Update " + _tabloAdi + " SET " + SqlVtIslem.GetUpdate(_degisenObje) + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
        }

        /// <summary>
        /// The insert's column and value list comes from the change set alone.
        /// </summary>
        public string GetInsert()
        {
            return "Insert INTO " + _tabloAdi + " " + SqlVtIslem.GetInsert(_degisenObje);
        }

        /// <summary>
        /// Log text is built from the same change set that the statements use.
        /// </summary>
        public string GetLog()
        {
            return SqlVtIslem.GetLog(_degisenObje);
        }
    }
}
