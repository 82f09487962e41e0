/*
 * Tracks one row of table BVKBEYANDETAYCTV and turns the columns a caller marks as changed into
 * SQL text. Each column-backed setter stores its value and leaves that column's name pending in
 * _kolonAdi. A following SetDegisenler(value) call moves the pending name and the given value into
 * the _degisenObje dictionary and clears the pending name. GetUpdate, GetInsert and GetLog hand
 * only that dictionary to SqlVtIslem, so a property set without a matching SetDegisenler call
 * never reaches the query. SetDegisenlerBosalt either empties the dictionary or nulls one of its
 * entries.
 */
using SabitTanitimlar.Lib.CLib;
using BelmeRo.Lib.Vt;
using System;

namespace Ctv.Lib.CLib
{
    public class BvkBeyanDetayCtvCL
    {
        private SbtFaaliyetTuruCL _faaliyetTuru = new SbtFaaliyetTuruCL();

        private long _beyanId = 0;
        private long _faaliyetTuruId = 0;
        private long _kullanımamacId = 0;
        private long _emlaksicilId = 0;
        private long _emlakbeyanId = 0;
        private DateTime? _mukellefiyetBaslamaTarihi;
        private DateTime? _kullanimaBaslamaTarihi;
        private int _ogrenciSayisi = 0;
        private int _yatakKapasitesi = 0;
        private int _kullanimAlani = 0;
        private int _koltukSayisi = 0;
        private int _personelSayisi = 0;
        private int _grup = 0;
        private int _derece = 0;
        private Decimal _hissePay = 0;
        private Decimal _hissePayda = 0;
        private long _muafiyetId = 0;
        private Decimal _muafiyetTutari = 0;
        private string _cilt = "";
        private string _sahife = "";
        private long _binasahibitcno = 0;
        private string _binasahibiadi = "";
        private string _binasahibisoyadi = "";
        private string _binasahibianaadi = "";
        private string _binasahibibabadi = "";
        private string _binasahibidogumyeri = "";
        private DateTime? _binasahibidogumtarihi;
        private string _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private Boolean _kayitVarmi = false;
        private Boolean _kayitEdildimi = false;
        private long _linkId = 0;
        private string _log = "";
        /// <summary>
        /// Pending column name, set by the last column-backed setter and consumed, then reset to
        /// empty, by SetDegisenler. Setting several properties in a row leaves only the last name
        /// pending.
        /// </summary>
        private string _kolonAdi = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Table name spliced into the UPDATE and INSERT text. Unlike the other two classes, this
        /// one lets callers replace it through TabloAdi.
        /// </summary>
        private string _tabloAdi = "BVKBEYANDETAYCTV";
        /// <summary>
        /// Maps column names to values for the changed columns; keys come from _kolonAdi. A second
        /// SetDegisenler for the same column replaces the earlier value rather than adding a
        /// duplicate.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();

        /// <summary>
        /// Leaves _kolonAdi empty, so calling SetDegisenler before any setter adds nothing.
        /// </summary>
        public BvkBeyanDetayCtvCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }
        /// <summary>
        /// These flags and text fields have setters that do not touch _kolonAdi. They never enter
        /// the change map, and a SetDegisenler after them still uses whatever column was pending
        /// before.
        /// </summary>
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

        public string TabloAdi
        {
            get { return _tabloAdi; }
            set { _tabloAdi = value; }
        }

        /// <summary>
        /// Replacing the dictionary makes the later SetDegisenler and SetDegisenlerBosalt calls and
        /// the query builders all work on the new instance.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// The FaaliyetTuru object is not column-backed; only FaaliyetTuruId records a column,
        /// SBTFAALIYETTURUID.
        /// </summary>
        public SbtFaaliyetTuruCL FaaliyetTuru
        {
            get { return _faaliyetTuru; }
            set { _faaliyetTuru = value; }
        }

        /// <summary>
        /// BeyanId both names the BVKBEYANID column and supplies the WHERE value in GetUpdate.
        /// Calling SetDegisenler right after setting it also puts BVKBEYANID into the SET list.
        /// </summary>
        public long BeyanId
        {
            get { return _beyanId; }
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
        }

        public long FaaliyetTuruId
        {
            get { return _faaliyetTuruId; }
            set { _faaliyetTuruId = value; _kolonAdi = "SBTFAALIYETTURUID"; }
        }
        public long KullanımamacId
        {
            get { return _kullanımamacId; }
            set { _kullanımamacId = value; _kolonAdi = "SBTKULLANIMAMACIID"; }
        }
        public long EmlaksicilId
        {
            get { return _emlaksicilId; }
            set { _emlaksicilId = value; _kolonAdi = "BVKEMLAKSICILID"; }
        }
        public long EmlakbeyanId
        {
            get { return _emlakbeyanId; }
            set { _emlakbeyanId = value; _kolonAdi = "BVKEMLAKBEYANID"; }
        }
        public DateTime? MukellefiyetBaslamaTarihi
        {
            get { return _mukellefiyetBaslamaTarihi; }
            set { _mukellefiyetBaslamaTarihi = value; _kolonAdi = "MUKELLEFIYETBASLAMATARIHI"; }
        }
        public DateTime? KullanimaBaslamaTarihi
        {
            get { return _kullanimaBaslamaTarihi; }
            set { _kullanimaBaslamaTarihi = value; _kolonAdi = "KULLANIMABASLAMATARIHI"; }
        }
        public int OgrenciSayisi
        {
            get { return _ogrenciSayisi; }
            set { _ogrenciSayisi = value; _kolonAdi = "OGRENCISAYISI"; }
        }
        public int YatakKapasitesi
        {
            get { return _yatakKapasitesi; }
            set { _yatakKapasitesi = value; _kolonAdi = "YATAKKAPASITESI"; }
        }
        public int KullanimAlani
        {
            get { return _kullanimAlani; }
            set { _kullanimAlani = value; _kolonAdi = "KULLANIMALANI"; }
        }
        public int KoltukSayisi
        {
            get { return _koltukSayisi; }
            set { _koltukSayisi = value; _kolonAdi = "KOLTUKSAYISI"; }
        }
        public int PersonelSayisi
        {
            get { return _personelSayisi; }
            set { _personelSayisi = value; _kolonAdi = "PERSONELSAYISI"; }
        }
        public int Grup
        {
            get { return _grup; }
            set { _grup = value; _kolonAdi = "GRUP"; }
        }
        public int Derece
        {
            get { return _derece; }
            set { _derece = value; _kolonAdi = "DERECE"; }
        }
        public decimal HissePay
        {
            get { return _hissePay; }
            set { _hissePay = value; _kolonAdi = "HISSEPAY"; }
        }
        public decimal HissePayda
        {
            get { return _hissePayda; }
            set { _hissePayda = value; _kolonAdi = "HISSEPAYDA"; }
        }
        public long MuafiyetId
        {
            get { return _muafiyetId; }
            set { _muafiyetId = value; _kolonAdi = "SBTMUAFIYETID"; }
        }
        public decimal MuafiyetTutari
        {
            get { return _muafiyetTutari; }
            set { _muafiyetTutari = value; _kolonAdi = "MUAFIYETTUTARI"; }
        }
        public string Cilt
        {
            get { return _cilt; }
            set { _cilt = value; _kolonAdi = "CILT"; }
        }
        public string Sahife
        {
            get { return _sahife; }
            set { _sahife = value; _kolonAdi = "SAHIFE"; }
        }
        /// <summary>
        /// Property and column names differ here: the key recorded is BINASAHIBITCKIMLIKNO, and
        /// BinaSahibiBabadi likewise records BINASAHIBIBABAADI.
        /// </summary>
        public long BinaSahibiTcno
        {
            get { return _binasahibitcno; }
            set { _binasahibitcno = value; _kolonAdi = "BINASAHIBITCKIMLIKNO"; }
        }
        public string BinaSahibiAdi
        {
            get { return _binasahibiadi; }
            set { _binasahibiadi = value; _kolonAdi = "BINASAHIBIADI"; }
        }
        public string BinaSahibiSoyadi
        {
            get { return _binasahibisoyadi; }
            set { _binasahibisoyadi = value; _kolonAdi = "BINASAHIBISOYADI"; }
        }
        public string BinaSahibiBabadi
        {
            get { return _binasahibibabadi; }
            set { _binasahibibabadi = value; _kolonAdi = "BINASAHIBIBABAADI"; }
        }
        public string BinaSahibiAnaadi
        {
            get { return _binasahibianaadi; }
            set { _binasahibianaadi = value; _kolonAdi = "BINASAHIBIANAADI"; }
        }
        public string BinaSahibiDogumyeri
        {
            get { return _binasahibidogumyeri; }
            set { _binasahibidogumyeri = value; _kolonAdi = "BINASAHIBIDOGUMYERI"; }
        }
        public DateTime? BinaSahibiDogumtarihi
        {
            get { return _binasahibidogumtarihi; }
            set { _binasahibidogumtarihi = value; _kolonAdi = "BINASAHIBIDOGUMTARIHI"; }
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
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        /// <summary>
        /// Drops every recorded change, so the next GetUpdate or GetInsert sees only columns
        /// recorded afterwards.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Upper-cases the given name and, only if that key is already recorded, keeps the key but
        /// sets its value to null. Unknown names are ignored, and a null argument throws on
        /// ToUpper. The parameter shadows the field, so the pending column is left untouched.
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
        /// Stores param, not the property's value, under the pending column, removing any existing
        /// entry for that key first so the new value wins. An empty pending name adds nothing, and
        /// the pending name is cleared afterwards. Example: setting EmlaksicilId = 5 and then
        /// calling SetDegisenler(5) records BVKEMLAKSICILID with 5; a second SetDegisenler(7) with
        /// no setter in between is ignored.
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
        /// Produces "Update &lt;table&gt; SET &lt;fragment&gt; Where BVKBEYANID = &lt;id&gt;". The
        /// fragment is whatever SqlVtIslem.GetUpdate builds from the change map, and the id is
        /// _beyanId passed through KentLong.
        /// </summary>
        public string GetUpdate()
        {
            string Query = "";
            Query = SqlVtIslem.GetUpdate(this._degisenObje);
            Query = "Update " + _tabloAdi + " SET " + Query + " Where BVKBEYANID = " + Kent.Common.ObjeDonustur.KentLong(_beyanId).ToString();
            return Query;
        }
        /// <summary>
        /// Prefixes the fragment SqlVtIslem.GetInsert builds from the change map with "Insert INTO
        /// &lt;table&gt; ". Only recorded columns are inserted, and the table name follows any
        /// TabloAdi change.
        /// </summary>
        public string GetInsert()
        {
            string Query = "";
            Query = SqlVtIslem.GetInsert(this._degisenObje);
            Query = "Insert INTO " + _tabloAdi + " " + Query;
            return Query;
        }
        /// <summary>
        /// Returns SqlVtIslem's log text for the same change map, with no table name or key around
        /// it.
        /// </summary>
        public string GetLog()
        {
            string Query = SqlVtIslem.GetLog(this._degisenObje);
            return Query;
        }
    }
}
