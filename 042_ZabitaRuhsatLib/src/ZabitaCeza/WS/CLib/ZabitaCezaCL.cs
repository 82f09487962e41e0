/*
 * Holds one row of the ZABITACEZA table and builds statement text from the columns a caller marks
 * as changed. Each column property setter stores its value and leaves its column name in
 * _kolonAdi. SetDegisenler then records the passed value under that name in _degisenObje and
 * clears the name. GetUpdate, GetInsert and GetLog pass that dictionary to SqlVtIslem and add the
 * table name, so a column reaches the output only if SetDegisenler ran right after its setter. The
 * three linked objects at the end start as new instances and never enter the change set.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using Kent.Common;
using BireyKurum.Lib;
using BireyKurum.Lib.CLib;
using Numarataj.Lib;
using Numarataj.Lib.CLib;

namespace ZabitaCeza.WS.CLib
{
    /// <summary>
    /// Serializable lets the standard .NET formatters copy an instance, including its change set
    /// and the three linked objects. Every field type, NumBagimsizBolumCL and BvkSicilCL included,
    /// must itself be serializable for that to work.
    /// </summary>
    [Serializable()]
    public class ZabitaCezaCL
    {

        /// <summary>
        /// Nullable dates, so an unset date stays null rather than DateTime.MinValue. How
        /// SqlVtIslem writes a recorded null is decided there.
        /// </summary>
        private DateTime? _verilisTarihi;
        private DateTime? _makbuzTarihi;
        private DateTime? _encumeneSunusTarihi;
        private DateTime? _encumenDonusTarihi;
        private DateTime? _encumenTarihi;
        private DateTime? _baskanlikOlurTarihi;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;

        /// <summary>
        /// Flags exposed through KayitVarmi, KayitEdildimi and IptalEdildimi. Inside this class
        /// they are only ever set to false, so any other value comes from callers.
        /// </summary>
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;

        /// <summary>
        /// Caller-owned text. Log returns this stored string, which is separate from the output of
        /// GetLog.
        /// </summary>
        string _log = "";
        string _sonucAciklama = "";

        /// <summary>
        /// Name of the column whose setter ran last, emptied by SetDegisenler. Setting Adi and then
        /// Tur before one SetDegisenler call records only TUR, with the value passed to that call.
        /// </summary>
        string _kolonAdi = "";
        /// <summary>
        /// Table name that GetUpdate and GetInsert put in front of the SqlVtIslem fragments.
        /// </summary>
        string _tabloAdi = "ZABITACEZA";
        /// <summary>
        /// Change set keyed by upper-case column name, holding the values passed to SetDegisenler.
        /// Only entries in it appear in the built text.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// Starts with every flag false and an empty change set, so nothing is written until
        /// columns are recorded.
        /// </summary>
        public ZabitaCezaCL()
        {
            this._kayitVarmi = false;
            this._kayitEdildimi = false;
            this._iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi
        {
            get { return this._kayitVarmi; }
            set { this._kayitVarmi = value; }
        }

        public bool KayitEdildimi
        {
            get { return this._kayitEdildimi; }
            set { this._kayitEdildimi = value; }
        }

        public bool IptalEdildimi
        {
            get { return this._iptalEdildimi; }
            set { this._iptalEdildimi = value; }
        }

        public String SonucAciklama
        {
            get { return this._sonucAciklama; }
            set { this._sonucAciklama = value; }
        }
        public String Log
        {
            get { return this._log; }
            set { this._log = value; }
        }
        public String TabloAdi
        {
            get { return this._tabloAdi; }
        }
        /// <summary>
        /// Replacing the dictionary means all later recording and statement building use the new
        /// one.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return this._degisenObje; }
            set { this._degisenObje = value; }
        }

        /// <summary>
        /// Number fields start at 0 and text fields at an empty string. For these, an unset value
        /// cannot be told apart from a real 0 or empty value, unlike the nullable dates.
        /// </summary>
        private long _id = 0;
        private long _yili = 0;
        private long _kodu = 0;
        private long _tur = 0;


        private string _adi = "";
        private long _bvkSicilId = 0;
        private string _isyeriSahibininAdresi = "";
        private long _numBagimsizBolumID = 0;
        private long _sbtFaliyetTuruID = 0;
        private decimal _alani = 0;

        private string _parsel = "";
        private string _ada = "";
        private string _pafta = "";
        private string _blok = "";


        private string _evTelefonu = "";
        private string _isTelefonu = "";
        private string _faxs = "";
        private string _ePosta = "";
        private string _gsmTelefon = "";
        private string _webAdresi = "";

        private long _bvkSicilIDDuzenleyenMemur = 0;
        private decimal _makbuzTutari = 0;
        private string _makbuzNo = "";
        private string _encumenNo = "";

        private string _baskanlikNo = "";
        private decimal _encumenTutari = 0;
        private string _encumenAciklama = "";
        private string _sucAdresi = "";

        private string _sucAciklamasi = "";
        private string _defterBilgisi = "";
        private string _zabitNo = "";
        private string _cezaKonusu = "";
        private long _sbtCezaMaddesiID = 0;

        private string _izahatAciklamasi = "";
        private string _sonucAciklamasi = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;


        /// <summary>
        /// Setting Id leaves ID pending like any other column. GetUpdate still uses _id for its
        /// Where clause even if ID was never recorded.
        /// </summary>
        public long Id
        {
            set { this._id = value; _kolonAdi = "ID"; }
            get { return this._id; }
        }

        public long Yili
        {
            set { this._yili = value; _kolonAdi = "YILI"; }
            get { return this._yili; }
        }

        public long Kodu
        {
            set { this._kodu = value; _kolonAdi = "KODU"; }
            get { return this._kodu; }
        }

        /// <summary>
        /// A setter records only a column name, never its value. The value enters the change set
        /// only as the argument to SetDegisenler.
        /// </summary>
        public long Tur
        {
            set { this._tur = value; _kolonAdi = "TUR"; }
            get { return this._tur; }
        }

        /// <summary>
        /// The key is the setter's text, VERILISTARIH, not the property name.
        /// </summary>
        public DateTime? VerilisTarihi
        {
            set { this._verilisTarihi = value; _kolonAdi = "VERILISTARIH"; }
            get { return this._verilisTarihi; }
        }

        public string Adi
        {
            set { this._adi = value; _kolonAdi = "ADI"; }
            get { return this._adi; }
        }

        public long BvkSicilId
        {
            set { this._bvkSicilId = value; _kolonAdi = "BVKSICILID"; }
            get { return this._bvkSicilId; }
        }

        /// <summary>
        /// Recorded as ISYERISAHIPADRES, a name quite different from the property name.
        /// </summary>
        public string IsyeriSahibininAdresi
        {
            set { this._isyeriSahibininAdresi = value; _kolonAdi = "ISYERISAHIPADRES"; }
            get { return this._isyeriSahibininAdresi; }
        }

        public long NumBagimsizBolumId
        {
            set { this._numBagimsizBolumID = value; _kolonAdi = "NUMBAGIMSIZBOLUMID"; }
            get { return this._numBagimsizBolumID; }
        }

        /// <summary>
        /// The key is SBTFAALIYETTURUID, spelled differently from the property; GetUpdate and
        /// GetInsert receive this spelling.
        /// </summary>
        public long SbtFaliyetTuruId
        {
            set { this._sbtFaliyetTuruID = value; _kolonAdi = "SBTFAALIYETTURUID"; }
            get { return this._sbtFaliyetTuruID; }
        }
        public decimal Alani
        {
            set { this._alani = value; _kolonAdi = "ALANI"; }
            get { return this._alani; }
        }

        public string Parsel
        {
            set { this._parsel = value; _kolonAdi = "PARSEL"; }
            get { return this._parsel; }
        }

        public string Ada
        {
            set { this._ada = value; _kolonAdi = "ADA"; }
            get { return this._ada; }
        }

        public string Pafta
        {
            set { this._pafta = value; _kolonAdi = "PAFTA"; }
            get { return this._pafta; }
        }

        public string Blok
        {
            set { this._blok = value; _kolonAdi = "BLOK"; }
            get { return this._blok; }
        }

        /// <summary>
        /// Contact columns use short keys: EVTEL here, then ISTEL, FAKS, EPOSTA, GSM and WEB.
        /// </summary>
        public string EvTelefonu
        {
            set { this._evTelefonu = value; _kolonAdi = "EVTEL"; }
            get { return this._evTelefonu; }
        }

        public string IsTelefonu
        {
            set { this._isTelefonu = value; _kolonAdi = "ISTEL"; }
            get { return this._isTelefonu; }
        }

        public string Faxs
        {
            set { this._faxs = value; _kolonAdi = "FAKS"; }
            get { return this._faxs; }
        }

        public string EPosta
        {
            set { this._ePosta = value; _kolonAdi = "EPOSTA"; }
            get { return this._ePosta; }
        }
        public string GsmTelefon
        {
            set { this._gsmTelefon = value; _kolonAdi = "GSM"; }
            get { return this._gsmTelefon; }
        }

        public string WebAdresi
        {
            set { this._webAdresi = value; _kolonAdi = "WEB"; }
            get { return this._webAdresi; }
        }

        public long BvkSicilIdDuzenleyenMemur
        {
            set { this._bvkSicilIDDuzenleyenMemur = value; _kolonAdi = "BVKSICILIDDUZENLEYENMEMUR"; }
            get { return this._bvkSicilIDDuzenleyenMemur; }
        }

        public decimal MakbuzTutari
        {
            set { this._makbuzTutari = value; _kolonAdi = "MAKBUZTUTARI"; }
            get { return this._makbuzTutari; }
        }

        public DateTime? MakbuzTarihi
        {
            set { this._makbuzTarihi = value; _kolonAdi = "MAKBUZTARIHI"; }
            get { return this._makbuzTarihi; }
        }

        public string MakbuzNo
        {
            set { this._makbuzNo = value; _kolonAdi = "MAKBUZNO"; }
            get { return this._makbuzNo; }
        }

        /// <summary>
        /// Council dates are recorded under shortened names such as ENCSUNUSTARIH and
        /// ENCDONUSTARIH.
        /// </summary>
        public DateTime? EncumeneSunusTarihi
        {
            set { this._encumeneSunusTarihi = value; _kolonAdi = "ENCSUNUSTARIH"; }
            get { return this._encumeneSunusTarihi; }
        }

        public DateTime? EncumenDonusTarihi
        {
            set { this._encumenDonusTarihi = value; _kolonAdi = "ENCDONUSTARIH"; }
            get { return this._encumenDonusTarihi; }
        }

        public DateTime? EncumenTarihi
        {
            set { this._encumenTarihi = value; _kolonAdi = "ENCUMENTARIH"; }
            get { return this._encumenTarihi; }
        }

        public string EncumenNo
        {
            set { this._encumenNo = value; _kolonAdi = "ENCUMENNO"; }
            get { return this._encumenNo; }
        }

        public DateTime? BaskanlikOlurTarihi
        {
            set { this._baskanlikOlurTarihi = value; _kolonAdi = "BASKANLIKOLURTARIH"; }
            get { return this._baskanlikOlurTarihi; }
        }

        public string BaskanlikNo
        {
            set { this._baskanlikNo = value; _kolonAdi = "BASKANLIKNO"; }
            get { return this._baskanlikNo; }
        }

        public decimal EncumenTutari
        {
            set { this._encumenTutari = value; _kolonAdi = "ENCUMENTUTAR"; }
            get { return this._encumenTutari; }
        }

        public string EncumenAciklama
        {
            set { this._encumenAciklama = value; _kolonAdi = "ENCUMENACIKLAMA"; }
            get { return this._encumenAciklama; }
        }

        public string SucAdresi
        {
            set { this._sucAdresi = value; _kolonAdi = "SUCADRES"; }
            get { return this._sucAdresi; }
        }

        public string SucAciklamasi
        {
            set { this._sucAciklamasi = value; _kolonAdi = "SUCACIKLAMA"; }
            get { return this._sucAciklamasi; }
        }

        public string DefterBilgisi
        {
            set { this._defterBilgisi = value; _kolonAdi = "DEFTERBILGISI"; }
            get { return this._defterBilgisi; }
        }

        public string ZabitNo
        {
            set { this._zabitNo = value; _kolonAdi = "ZABITNO"; }
            get { return this._zabitNo; }
        }

        public string CezaKonusu
        {
            set { this._cezaKonusu = value; _kolonAdi = "CEZAKONUSU"; }
            get { return this._cezaKonusu; }
        }

        /// <summary>
        /// Recorded as SBTCEZAMADDEID, not under the property name.
        /// </summary>
        public long SbtCezaMaddesiId
        {
            set { this._sbtCezaMaddesiID = value; _kolonAdi = "SBTCEZAMADDEID"; }
            get { return this._sbtCezaMaddesiID; }
        }

        public string IzahatAciklamasi
        {
            set { this._izahatAciklamasi = value; _kolonAdi = "IZAHATACIKLAMA"; }
            get { return this._izahatAciklamasi; }
        }

        /// <summary>
        /// A table column recorded as SONUCACIKLAMA. It is a different member from the
        /// SonucAciklama result text above, which has no column and is never recorded.
        /// </summary>
        public string SonucAciklamasi
        {
            set { this._sonucAciklamasi = value; _kolonAdi = "SONUCACIKLAMA"; }
            get { return this._sonucAciklamasi; }
        }

        public long IlkKayitKullaniciId
        {
            set { this._ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
            get { return this._ilkKayitKullaniciId; }
        }

        public long SonKayitKullaniciId
        {
            set { this._sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
            get { return this._sonKayitKullaniciId; }
        }

        public DateTime? IlkKayitTarihi
        {
            set { this._ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
            get { return this._ilkKayitTarihi; }
        }

        public DateTime? SonKayitTarihi
        {
            set { this._sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
            get { return this._sonKayitTarihi; }
        }

        public long LinkId
        {
            set { this._linkId = value; _kolonAdi = "LINKID"; }
            get { return this._linkId; }
        }

        /// <summary>
        /// Linked objects start as new instances rather than null, so their members can be read
        /// without a null check until a caller assigns null. Their setters do not set _kolonAdi, so
        /// they never enter the change set.
        /// </summary>
        private BvkSicilCL sicilDuzenleyenMemurBilgisi = new BvkSicilCL();
        public BvkSicilCL SicilDuzenleyenMemurBilgisi
        {
            set { sicilDuzenleyenMemurBilgisi = value; }
            get { return sicilDuzenleyenMemurBilgisi; }
        }

        /// <summary>
        /// Sits beside NumBagimsizBolumId but is not kept in step with it; assigning one leaves the
        /// other unchanged.
        /// </summary>
        private NumBagimsizBolumCL bagimsizBolumBilgisi = new NumBagimsizBolumCL();
        public NumBagimsizBolumCL BagimsizBolumBilgisi
        {
            set { bagimsizBolumBilgisi = value; }
            get { return bagimsizBolumBilgisi; }
        }

        /// <summary>
        /// Likewise separate from BvkSicilId, and replacing this object changes no column value.
        /// </summary>
        private BvkSicilCL sicilBilgisi = new BvkSicilCL();
        public BvkSicilCL SicilBilgisi
        {
            set { sicilBilgisi = value; }
            get { return sicilBilgisi; }
        }


        /// <summary>
        /// Empties the change set. Until this is called, every later GetUpdate or GetInsert repeats
        /// all columns recorded so far.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter hides the field, so any pending column name survives this call. An
        /// existing key keeps its place with a null value, and an unknown name changes nothing.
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
        /// Example: Tur = 2 leaves TUR pending, then SetDegisenler(2) stores {TUR: 2} and clears
        /// the name. A second call with nothing pending stores nothing. Setting Tur again and
        /// recording 3 replaces the entry.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // Remove before Add, because Dictionary.Add throws when the key already exists.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Clearing the name means a value can be recorded only once per setter call.
            _kolonAdi = "";
        }

        /// <summary>
        /// Joins "Update ZABITACEZA SET ", SqlVtIslem's fragment for the change set, and " Where ID
        /// = " with _id converted by ObjeDonustur.KentLong. Id must hold the target row when this
        /// runs.
        /// </summary>
        public String GetUpdate()
        {
            String sonuc = "";
            sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            sonuc = "Update " + _tabloAdi + " SET "
                    + sonuc
                    + " Where ID = " + ObjeDonustur.KentLong(_id);
            return sonuc;
        }

        /// <summary>
        /// Puts "Insert INTO ZABITACEZA " in front of SqlVtIslem's fragment. Everything after the
        /// table name comes from the recorded columns.
        /// </summary>
        public String GetInsert()
        {
            String sonuc = "";
            sonuc = SqlVtIslem.GetInsert(_degisenObje);
            sonuc = "Insert INTO " + _tabloAdi + " " + sonuc;
            return sonuc;
        }

        /// <summary>
        /// Text from SqlVtIslem for the current change set. The stored Log property is not used
        /// here.
        /// </summary>
        public String GetLog()
        {
            String sonuc = SqlVtIslem.GetLog(_degisenObje);
            return sonuc;
        }

    }
}
