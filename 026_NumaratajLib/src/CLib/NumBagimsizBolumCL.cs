/*
 * Holds one independent-unit record of table NUMBAGIMSIZBOLUM and tracks which columns changed, so
 * that SQL text can be built from only those columns. Each tracked setter stores its field and
 * leaves its column name in _kolonAdi. The caller must then call SetDegisenler with the value,
 * which moves that name and value into _degisenObje and clears the pending name. GetUpdate,
 * GetInsert and GetLog turn the collected dictionary into text through SqlVtIslem, so the order
 * is: set a property, call SetDegisenler, repeat, then build the statement. SonucAdres builds an
 * address line by walking the linked building, street, neighbourhood, district and province
 * objects.
 */
using System;
using System.Collections.Generic;

using BelmeRo.Lib.Vt;
using Kent.Common;
using System.ServiceModel;
using SabitTanitimlar.Lib.CLib;

namespace Numarataj.Lib.CLib
{
    /// <summary>
    /// Marked Serializable, so an instance is serialized with all of its fields, including the
    /// change dictionary and the linked objects.
    /// </summary>
    [Serializable]
    public class NumBagimsizBolumCL
    {
        /// <summary>
        /// Linked lookup and building objects are plain references with no column name, so setting
        /// them never feeds the change dictionary.
        /// </summary>
        SbtInsaatTuruCL _InsaatTuruBilgi = null;
        SbtInsaatSinifiCL _InsaatSinifiBilgi = null;
        SbtKullanimTuruCL _KullanimTuruBilgi = null;
        NumBinaCL _binaBilgi = null;
        int _bagimsizBolumDurum = 0;
        int _bagimsizBolumTipi = 0;
        int _yapiKullanimAmac = 0;
        DateTime? _binaBitisTarihi = null;
        
        DateTime? _binaMuafBitisTarihi = null;
        long _bagimsizBolumArsaPay = 0;
        long _bagimsizBolumArsaPayda = 0;
        decimal _bagimsizBolumArsaAlani = 0;
        long _sbtKullanimTuruID = 0;
        long _sbtInsaatTuruID = 0;
        long _sbtInsaatSinifiID = 0;


        int _kaloroferVarmi = 0;
        int _asansorVarmi = 0;
        string _katNo;
        long _pasifMi = 0;
        DateTime? _pasiflestirmeTarihi = null;
        long _pasiflestirmeNedeni = 0;
        string _pasiflestirmeNedeniDiger;
        DateTime? _ilkKayitTarihi = null;
        DateTime? _sonKayitTarihi = null;
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        string _log = "";
        string _sonucAciklama = "";
        /// <summary>
        /// Column name left by the most recent tracked setter. It is empty after SetDegisenler uses
        /// it, and SetDegisenler adds nothing while it is empty.
        /// </summary>
        string _kolonAdi = "";
        /// <summary>
        /// Fixed table name used as the target of every statement that GetUpdate and GetInsert
        /// build; it has only a getter.
        /// </summary>
        string _tabloAdi = "NUMBAGIMSIZBOLUM";
        /// <summary>
        /// Changed columns, keyed by column name, with their new values. A column has at most one
        /// entry, because adding it again first removes the existing key.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        long _id = 0;
        long _numBinaid = 0;
        long _adresNo = 0;
        long _kpsKodu = 0;
        string _ickapiNo = "";
        long _nitelik = 0;
        long _nitelikTur = 0;
        string _tapuBagimsizBolumNo = "";
        decimal _distanDisaAlan = 0;
        int _emlakBeyanTipi = 0;
        int _emlakBeyanTuru = 0;
        int _beyanSayisi = 0;
        /// <summary>
        /// Stored address text; the SonucAdres getter overwrites it whenever Id is positive.
        /// </summary>
        string _sonucAdres = "";
        long _tanitimSekli = 0;
        string _logIslemNo = "";
        long _ilkKayitKullaniciId = 0;
        long _sonKayitKullaniciId = 0;
        long _linkId = 0;
        long _uavtLog = 0;

        /// <summary>
        /// Starts a new record as not saved and not cancelled, with an empty change dictionary.
        /// </summary>
        public NumBagimsizBolumCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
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
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }
        /// <summary>
        /// Setting this replaces the whole dictionary, so later SetDegisenler calls and statement
        /// builders act on the supplied instance.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        public long Id
        {
            get { return _id; }
            // ID is the key in GetUpdate's WHERE clause and also a tracked column, so calling
            // SetDegisenler after setting it puts ID into the changed set.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public int BagimsizBolumDurum
        {
            get { return _bagimsizBolumDurum; }
            // The string each setter puts in _kolonAdi is the key written to the change
            // dictionary, and it need not match the property's spelling: YapiKullanimAmac records
            // YAPIKULLANIMAMACI and PasiflestirmeTarihi records PASIFLESMETARIHI.
            set { _bagimsizBolumDurum = value; _kolonAdi = "BAGIMSIZBOLUMDURUM"; }
        }
        public int BagimsizBolumTipi
        {
            get { return _bagimsizBolumTipi; }
            set { _bagimsizBolumTipi = value; _kolonAdi = "BAGIMSIZBOLUMTIPI"; }
        }
        public int YapiKullanimAmac
        {
            get { return _yapiKullanimAmac; }
            set { _yapiKullanimAmac = value; _kolonAdi = "YAPIKULLANIMAMACI"; }
        }
        public string TapuBagimsizBolumNo
        {
            get { return _tapuBagimsizBolumNo; }
            set { _tapuBagimsizBolumNo = value; _kolonAdi = "TAPUBAGIMSIZBOLUMNO"; }
        }
        public DateTime? BinaBitisTarihi
        {
            get { return _binaBitisTarihi; }
            set { _binaBitisTarihi = value; _kolonAdi = "BINABITISTARIHI"; }
        }
        public DateTime? BinaMuafBitisTarihi
        {
            get { return _binaMuafBitisTarihi; }
            set { _binaMuafBitisTarihi = value; _kolonAdi = "BINAMUAFBITISTARIHI"; }
        }
        public long AdresNo
        {
            get { return _adresNo; }
            set { _adresNo = value; _kolonAdi = "ADRESNO"; }
        }
        public long NumBinaid
        {
            get { return _numBinaid; }
            set { _numBinaid = value; _kolonAdi = "NUMBINAID"; }
        }
        public long KpsKodu
        {
            get { return _kpsKodu; }
            set { _kpsKodu = value; _kolonAdi = "KPSKODU"; }
        }
        public string IckapiNo
        {
            get { return _ickapiNo; }
            set { _ickapiNo = value; _kolonAdi = "ICKAPINO"; }
        }
        public long Nitelik
        {
            get { return _nitelik; }
            set { _nitelik = value; _kolonAdi = "NITELIK"; }
        }
        public long NitelikTur
        {
            get { return _nitelikTur; }
            set { _nitelikTur = value; _kolonAdi = "NITELIKTUR"; }
        }
        public long TanitimSekli
        {
            get { return _tanitimSekli; }
            set { _tanitimSekli = value; _kolonAdi = "TANITIMSEKLI"; }
        }
        public long BagimsizBolumArsaPay
        {
            get { return _bagimsizBolumArsaPay; }
            set { _bagimsizBolumArsaPay = value; _kolonAdi = "BAGIMSIZBOLUMARSAPAY"; }
        }
        public long BagimsizBolumArsaPayda
        {
            get { return _bagimsizBolumArsaPayda; }
            set { _bagimsizBolumArsaPayda = value; _kolonAdi = "BAGIMSIZBOLUMARSAPAYDA"; }
        }
        public decimal BagimsizBolumArsaAlani
        {
            get { return _bagimsizBolumArsaAlani; }
            set { _bagimsizBolumArsaAlani = value; _kolonAdi = "BAGIMSIZBOLUMARSAALANI"; }
        }
        public decimal DistanDisaAlan
        {
            get { return _distanDisaAlan; }
            set { _distanDisaAlan = value; _kolonAdi = "DISTANDISAALAN"; }
        }
        public long SbtKullanimTuruId
        {
            get { return _sbtKullanimTuruID; }
            set { _sbtKullanimTuruID = value; _kolonAdi = "SBTKULLANIMTURUID"; }
        }
        public long SbtInsaatTuruId
        {
            get { return _sbtInsaatTuruID; }
            set { _sbtInsaatTuruID = value; _kolonAdi = "SBTINSAATTURUID"; }
        }
        public long SbtInsaatSinifiId
        {
            get { return _sbtInsaatSinifiID; }
            set { _sbtInsaatSinifiID = value; _kolonAdi = "SBTINSAATSINIFIID"; }
        }
        public int KaloroferVarmi
        {
            get { return _kaloroferVarmi; }
            set { _kaloroferVarmi = value; _kolonAdi = "KALORIFERVARMI"; }
        }
        public int AsansorVarmi
        {
            get { return _asansorVarmi; }
            set { _asansorVarmi = value; _kolonAdi = "ASANSORVARMI"; }
        }
        public string KatNo
        {
            get { return _katNo; }
            set { _katNo = value; _kolonAdi = "KATNO"; }
        }
        public int EmlakBeyanTipi
        {
            get { return _emlakBeyanTipi; }
            set { _emlakBeyanTipi = value; _kolonAdi = "EMLAKBEYANTIPI"; }
        }
        public int EmlakBeyanTuru
        {
            get { return _emlakBeyanTuru; }
            set { _emlakBeyanTuru = value; _kolonAdi = "EMLAKBEYANTURU"; }
        }
        public long PasifMi
        {
            get { return _pasifMi; }
            set { _pasifMi = value; _kolonAdi = "PASIFMI"; }
        }
        public DateTime? PasiflestirmeTarihi
        {
            get { return _pasiflestirmeTarihi; }
            set { _pasiflestirmeTarihi = value; _kolonAdi = "PASIFLESMETARIHI"; }
        }
        public long PasiflestirmeNedeni
        {
            get { return _pasiflestirmeNedeni; }
            set { _pasiflestirmeNedeni = value; _kolonAdi = "PASIFLESMENEDENI"; }
        }
        public string PasiflestirmeNedeniDiger
        {
            get { return _pasiflestirmeNedeniDiger; }
            set { _pasiflestirmeNedeniDiger = value; _kolonAdi = "PASIFLESMENEDENIDIGERACK"; }
        }
        public long UavtLog
        {
            get { return _uavtLog; }
            // UavtLog and the other properties that never assign _kolonAdi leave the pending name
            // as it is. A SetDegisenler call after one of them records its value under whatever
            // name an earlier tracked setter left, or does nothing if no name is pending.
            set { _uavtLog = value; }
        }

        public NumBinaCL BinaBilgi
        {
            get { return _binaBilgi; }
            set { _binaBilgi = value; }
        }
        public string SonucAdres
        {
            get
            {
                // Only a record with a positive Id rebuilds the address; otherwise the getter
                // returns whatever was last set or built. Every link from BinaBilgi down to
                // IlBilgi is dereferenced, so all of them must be loaded first.
                if (Id > 0)
                {
                    char[] charsToTrim = { ' ' };
                    // A neighbourhood name without "MAH" gets " MAH. " appended, so "YENI" becomes
                    // "YENI MAH. ". A name that already contains it is used as is.
                    if (BinaBilgi.CsbmBilgi.MahalleBilgi.Adi.IndexOf("MAH") == -1)
                    {
                        _sonucAdres = BinaBilgi.CsbmBilgi.MahalleBilgi.Adi + " MAH. ";
                    }
                    else
                    {
                        _sonucAdres = BinaBilgi.CsbmBilgi.MahalleBilgi.Adi;
                    }
                    // Leading spaces are trimmed only from the street name. The other parts are
                    // joined with single spaces, the door number and IckapiNo are separated by " /
                    // ", and the district and province by "/".
                    _sonucAdres += BinaBilgi.CsbmBilgi.Adi.TrimStart(charsToTrim) + " " + BinaBilgi.CsbmBilgi.TipAdi + " " + BinaBilgi.SiteAdi + " " + BinaBilgi.BlokAdi + " NO:" + BinaBilgi.DiskapiNo + " / " + IckapiNo + " " + BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi.Adi + "/" + BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi.IlBilgi.Adi;
                }
                return _sonucAdres;
            }
            set { _sonucAdres = value; }
        }
        public int BeyanSayisi
        {
            get { return _beyanSayisi; }
            set { _beyanSayisi = value; }
        }


        public SbtInsaatTuruCL InsaatTuruBilgi
        {
            get { return _InsaatTuruBilgi; }
            set { _InsaatTuruBilgi = value; }
        }
        public SbtInsaatSinifiCL InsaatSinifiBilgi
        {
            get { return _InsaatSinifiBilgi; }
            set { _InsaatSinifiBilgi = value; }
        }
        public SbtKullanimTuruCL KullanimTuruBilgi
        {
            get { return _KullanimTuruBilgi; }
            set { _KullanimTuruBilgi = value; }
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
        /// Empties the change set, so the next statement covers only columns recorded after this
        /// call.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the field of the same name, so this acts only on the given column
        /// and leaves the pending name unchanged. If the column has an entry, the key stays and its
        /// value becomes null; a column with no entry is not added. Keys are compared by their
        /// exact stored text.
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
        /// Records param under the pending column name, replacing any earlier value for that
        /// column, then clears the pending name so a second call without a new setter adds nothing.
        /// Call it right after the matching setter, because the next tracked setter overwrites the
        /// pending name.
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
        /// Builds the UPDATE text from the changed columns through SqlVtIslem and limits it to the
        /// row whose ID is _id passed through KentLong.
        /// </summary>
        public string GetUpdate()
        {
            string _result = "";
            _result = SqlVtIslem.GetUpdate(_degisenObje);
            _result = "Update " + _tabloAdi + " SET " + _result + " Where ID = " + _id.KentLong();
            return _result;
        }
        /// <summary>
        /// Puts the table name in front of the text that SqlVtIslem.GetInsert builds from the
        /// changed columns. The ID column is included only if Id was set and then recorded through
        /// SetDegisenler.
        /// </summary>
        public string GetInsert()
        {
            string _result = "";
            _result = SqlVtIslem.GetInsert(_degisenObje);
            _result = "Insert INTO " + _tabloAdi + " " + _result;
            return _result;
        }
        /// <summary>
        /// Returns SqlVtIslem's log text for the same change set, without adding the table name.
        /// </summary>
        public string GetLog()
        {
            string _result = "";
            _result = SqlVtIslem.GetLog(_degisenObje);
            return _result;
        }
    }
}
