/*
 * Holds one notice header in memory and builds an UPDATE for the columns changed on it. Each
 * mapped setter stores its field and leaves one column name pending. SetDegisenler then moves that
 * name with the passed value into _degisenObje, and SetDegisenlerBosalt can later null out a
 * column already recorded. GetUpdate turns the change set into the SET list and uses the Id field
 * for the WHERE clause. Several property names differ from their columns, so the setter bodies are
 * the only reliable map.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;
using BireyKurum.Lib.CLib;
using Numarataj.Lib.CLib;

namespace Tebligat.Lib.CLib
{
    /// <summary>
    /// Record for one row of BVKTEBIHBARNAMEBASLIK, a tax notice (ihbarname) header. A mapped
    /// setter only names its column; SetDegisenler right after records the value, and only recorded
    /// columns reach the SQL. SicilBilgi, TebligatAdresi, KontrolOdemeId, ReklamDosyaNo,
    /// OtomatikVergiKalemiEkle map no column.
    /// </summary>
    [Serializable]
    public class BvkTebligatIhtarnameBaslikCL
    {
        #region Definitions

        /// <summary>
        /// These flags map no column. IptalEdildimi is separate from IptalDurumu, and only
        /// IptalDurumu reaches the SQL.
        /// </summary>
        private bool _kayitVarmi, _kayitEdildimi, _iptalEdildimi;
        private string _sonucAciklama = "";
        /// <summary>
        /// Holds the single column name waiting for SetDegisenler. Two mapped setters in a row
        /// leave only the second one, so each setter needs its own SetDegisenler call.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Maps each column to the object passed to SetDegisenler, which may differ from the stored
        /// field. Nothing here empties it, so every GetUpdate repeats all earlier columns.
        /// </summary>
        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();

        private long _id;
        private long _yil;
        private long _tebligatNo;
        private long _bvkSicilId;
        private DateTime? _belgeTarihi;
        private DateTime? _duzenlemeTarihi;
        private DateTime? _tebligatTarihi;
        private DateTime? _islemTarihi;
        private DateTime? _veritabaniTarihi;
        private long _tebligSekli;
        private long _bolumTipi;
        private long _sicilKodu;
        private long _tcKimlikNo;
        private string _vergiDairesi = "";
        private string _vergiNo = "";
        private string _adi = "";
        private string _soyadi = "";
        private string _firmaYekilisi = "";
        private string _firmaYekilisiSoyadi = "";
        private string _babaAdi = "";
        private string _anaAdi = "";
        private string _dogumYeri = "";
        private DateTime? _dogumTarihi;
        private string _gonderildigiAdres = "";
        private long _postaUcretiBeyanId;
        private long _numBagimsizBolumId;
        private string _duzenleyen = "";
        private string _duzenleyenUnvan = "";
        private string _onaylayan = "";
        private string _onaylayanUnvan = "";
        private string _tebligEden = "";
        private string _tebligEdenUnvan = "";
        private string _tebligAlan = "";
        private string _tebligAciklama = "";
        private int _iptalDurumu;
        private string _iptalAciklama = "";
        private DateTime? _iptalTarihi;
        private int _firYetkiliYollandiiMi;
        private DateTime? _firmaYetTarih;
        private int _eTebligatMi;
        private string _barkodNo = "";
        private int _tebligDurumu;
        private int _iadeTebligatGonderilmeyecek;
        private DateTime? _iadeTarihi;
        private string _iadeEden = "";
        private string _dayanaklar = "";
        /// <summary>
        /// SicilBilgi, TebligatAdresi, KontrolOdemeId, ReklamDosyaNo and OtomatikVergiKalemiEkle
        /// are plain fields. Their setters leave _kolonAdi untouched, so a SetDegisenler after one
        /// of them records whatever mapped column was still pending, or nothing.
        /// </summary>
        private BvkSicilCL _sicilBilgi;
        private NumBagimsizBolumCL _tebligatAdresi;
        private long _kontrolOdemeId;
        private long _reklamDosyaNo;
        private int _otomatikVergiKalemiEkle;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId;

        #endregion

        #region Methods

        public Boolean KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public Boolean KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        public Boolean IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public long Id
        {
            get { return _id; }
            // Setting Id marks ID as well. A SetDegisenler right after would put ID into the SET
            // list too.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long Yil
        {
            get { return _yil; }
            // The column is YILI, not YIL. A search by property name will not find it.
            set { _yil = value; _kolonAdi = "YILI"; }
        }
        public long TebligatNo
        {
            get { return _tebligatNo; }
            set { _tebligatNo = value; _kolonAdi = "TEBLIGATNO"; }
        }
        public long BvkSicilId
        {
            get { return _bvkSicilId; }
            set { _bvkSicilId = value; _kolonAdi = "BVKSICILID"; }
        }
        public DateTime? BelgeTarihi
        {
            get { return _belgeTarihi; }
            set { _belgeTarihi = value; _kolonAdi = "BELGETARIHI"; }
        }
        public DateTime? DuzenlemeTarihi
        {
            get { return _duzenlemeTarihi; }
            set { _duzenlemeTarihi = value; _kolonAdi = "DUZENLEMETARIHI"; }
        }
        public DateTime? TebligatTarihi
        {
            get { return _tebligatTarihi; }
            // The column is TEBLIGTARIHI, with TEBLIG rather than TEBLIGAT.
            set { _tebligatTarihi = value; _kolonAdi = "TEBLIGTARIHI"; }
        }
        public DateTime? IslemTarihi
        {
            get { return _islemTarihi; }
            set { _islemTarihi = value; _kolonAdi = "ISLEMTARIHI"; }
        }
        public DateTime? VeritabaniTarihi
        {
            get { return _veritabaniTarihi; }
            // The column is VTTARIHI, which does not follow the property name.
            set { _veritabaniTarihi = value; _kolonAdi = "VTTARIHI"; }
        }
        public long TebligSekli
        {
            get { return _tebligSekli; }
            // The column is BVKTEBLIGSEKLIID, an id column, though the property name has no Id
            // suffix.
            set { _tebligSekli = value; _kolonAdi = "BVKTEBLIGSEKLIID"; }
        }
        public long BolumTipi
        {
            get { return _bolumTipi; }
            set { _bolumTipi = value; _kolonAdi = "BOLUMTIPI"; }
        }
        public long SicilKodu
        {
            get { return _sicilKodu; }
            set { _sicilKodu = value; _kolonAdi = "SICILKODU"; }
        }
        public long TcKimlikNo
        {
            get { return _tcKimlikNo; }
            set { _tcKimlikNo = value; _kolonAdi = "TCKIMLIKNO"; }
        }
        public string VergiDairesi
        {
            get { return _vergiDairesi; }
            set { _vergiDairesi = value; _kolonAdi = "VERGIDAIRESI"; }
        }
        public string VergiNo
        {
            get { return _vergiNo; }
            set { _vergiNo = value; _kolonAdi = "VERGINO"; }
        }
        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }
        public string Soyadi
        {
            get { return _soyadi; }
            set { _soyadi = value; _kolonAdi = "SOYADI"; }
        }
        public string FirmaYekilisi
        {
            get { return _firmaYekilisi; }
            // The column is FIRMAYETKILISI, while the property spells the word differently.
            set { _firmaYekilisi = value; _kolonAdi = "FIRMAYETKILISI"; }
        }
        public string FirmaYekilisiSoyadi
        {
            get { return _firmaYekilisiSoyadi; }
            // The column is the shortened FIRMAYETSOYADI.
            set { _firmaYekilisiSoyadi = value; _kolonAdi = "FIRMAYETSOYADI"; }
        }
        public string BabaAdi
        {
            get { return _babaAdi; }
            set { _babaAdi = value; _kolonAdi = "BABAADI"; }
        }
        public string AnaAdi
        {
            get { return _anaAdi; }
            set { _anaAdi = value; _kolonAdi = "ANAADI"; }
        }
        public string DogumYeri
        {
            get { return _dogumYeri; }
            set { _dogumYeri = value; _kolonAdi = "DOGUMYERI"; }
        }
        public DateTime? DogumTarihi
        {
            get { return _dogumTarihi; }
            // A null date passed to SetDegisenler is still recorded, with null as its value.
            set { _dogumTarihi = value; _kolonAdi = "DOGUMTARIHI"; }
        }
        public string GonderildigiAdres
        {
            get { return _gonderildigiAdres; }
            set { _gonderildigiAdres = value; _kolonAdi = "GONDERILDIGIADRES"; }
        }
        public long PostaUcretiBeyanId
        {
            get { return _postaUcretiBeyanId; }
            set { _postaUcretiBeyanId = value; _kolonAdi = "POSTAUCRETIBEYANID"; }
        }
        public long NumBagimsizBolumId
        {
            get { return _numBagimsizBolumId; }
            set { _numBagimsizBolumId = value; _kolonAdi = "NUMBAGIMSIZBOLUMID"; }
        }
        /// <summary>
        /// The reads fill this from DUZENLEYENBILGISI, which falls back to the first saving user when DUZENLEYEN is empty.
        /// </summary>
        public string Duzenleyen
        {
            get { return _duzenleyen; }
            set { _duzenleyen = value; _kolonAdi = "DUZENLEYEN"; }
        }
        public string DuzenleyenUnvan
        {
            get { return _duzenleyenUnvan; }
            set { _duzenleyenUnvan = value; _kolonAdi = "DUZENLEYENUNVAN"; }
        }
        public string Onaylayan
        {
            get { return _onaylayan; }
            set { _onaylayan = value; _kolonAdi = "ONAYLAYAN"; }
        }
        public string OnaylayanUnvan
        {
            get { return _onaylayanUnvan; }
            set { _onaylayanUnvan = value; _kolonAdi = "ONAYLAYANUNVAN"; }
        }
        public string TebligEden
        {
            get { return _tebligEden; }
            set { _tebligEden = value; _kolonAdi = "TEBLIGEDEN"; }
        }
        public string TebligEdenUnvan
        {
            get { return _tebligEdenUnvan; }
            set { _tebligEdenUnvan = value; _kolonAdi = "TEBLIGEDENUNVAN"; }
        }
        public string TebligAlan
        {
            get { return _tebligAlan; }
            set { _tebligAlan = value; _kolonAdi = "TEBLIGALAN"; }
        }
        public string TebligAciklama
        {
            get { return _tebligAciklama; }
            set { _tebligAciklama = value; _kolonAdi = "TEBLIGACIKLAMA"; }
        }
        public int IptalDurumu
        {
            get { return _iptalDurumu; }
            set { _iptalDurumu = value; _kolonAdi = "IPTALDURUMU"; }
        }
        public string IptalAciklama
        {
            get { return _iptalAciklama; }
            set { _iptalAciklama = value; _kolonAdi = "IPTALACIKLAMA"; }
        }
        public DateTime? IptalTarihi
        {
            get { return _iptalTarihi; }
            set { _iptalTarihi = value; _kolonAdi = "IPTALTARIHI"; }
        }
        public int FirYetkiliYollandiiMi
        {
            get { return _firYetkiliYollandiiMi; }
            // The column is FIRMAYETYOLLANDIMI, which differs from the property name.
            set { _firYetkiliYollandiiMi = value; _kolonAdi = "FIRMAYETYOLLANDIMI"; }
        }
        public DateTime? FirmaYetTarih
        {
            get { return _firmaYetTarih; }
            // The column is FIRMAYETTARIHI.
            set { _firmaYetTarih = value; _kolonAdi = "FIRMAYETTARIHI"; }
        }
        public int ETebligatMi
        {
            get { return _eTebligatMi; }
            set { _eTebligatMi = value; _kolonAdi = "ETEBLIGATMI"; }
        }
        public string BarkodNo
        {
            get { return _barkodNo; }
            set { _barkodNo = value; _kolonAdi = "BARKODNO"; }
        }
        public int TebligDurumu
        {
            get { return _tebligDurumu; }
            set { _tebligDurumu = value; _kolonAdi = "TEBLIGDURUMU"; }
        }
        public int IadeTebligatGonderilmeyecek
        {
            get { return _iadeTebligatGonderilmeyecek; }
            set { _iadeTebligatGonderilmeyecek = value; _kolonAdi = "IADETEBLIGATGONDERILMEYECEK"; }
        }
        public DateTime? IadeTarihi
        {
            get { return _iadeTarihi; }
            set { _iadeTarihi = value; _kolonAdi = "IADETARIHI"; }
        }
        public string IadeEden
        {
            get { return _iadeEden; }
            set { _iadeEden = value; _kolonAdi = "IADEEDEN"; }
        }
        public string Dayanaklar
        {
            get { return _dayanaklar; }
            set { _dayanaklar = value; _kolonAdi = "DAYANAKLAR"; }
        }
        public BvkSicilCL SicilBilgi
        {
            get { return _sicilBilgi; }
            // Setting this object does not touch BvkSicilId or any column. The id must be set and
            // recorded on its own.
            set { _sicilBilgi = value; }
        }
        public NumBagimsizBolumCL TebligatAdresi
        {
            get { return _tebligatAdresi; }
            // Setting this object does not change NumBagimsizBolumId. Only that id setter reaches
            // the SQL.
            set { _tebligatAdresi = value; }
        }
        public long KontrolOdemeId
        {
            get { return _kontrolOdemeId; }
            set { _kontrolOdemeId = value; }
        }
        public long ReklamDosyaNo
        {
            get { return _reklamDosyaNo; }
            set { _reklamDosyaNo = value; }
        }
        public int OtomatikVergiKalemiEkle
        {
            get { return _otomatikVergiKalemiEkle; }
            set { _otomatikVergiKalemiEkle = value; }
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

        #endregion

        #region SetDegisen Methods

        /// <summary>
        /// Sets an already marked column's value to null while keeping it in the change set.
        /// Unmarked columns stay unmarked.
        /// </summary>
        public void SetDegisenlerBosalt(string kolonAdi)
        {
            // ToUpper follows the current culture. Under Turkish culture a lowercase i becomes a
            // dotted capital and would miss keys such as TEBLIGALAN.
            kolonAdi = kolonAdi.ToUpper();
            // Only a column already in the change set is nulled. Calling this before SetDegisenler
            // for that column does nothing.
            if (_degisenObje.ContainsKey(kolonAdi))
            {
                _degisenObje.Remove(kolonAdi);
                // Add with null keeps the key, so the column stays in the next UPDATE but now
                // carries null instead of its earlier value.
                _degisenObje.Add(kolonAdi, null);
            }
        }

        /// <summary>
        /// Records the column named by the last setter with this value. Two calls in a row add
        /// only the first; the latest value for a column wins.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing first avoids the exception Dictionary.Add throws on a duplicate key. A
            // column recorded again ends up with the newer value.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // An empty name means no mapped setter ran since the last call. The value is dropped
            // and no empty key is ever stored.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing the name stops a later call from writing an unrelated value under this
            // column.
            _kolonAdi = "";
        }
        #endregion

        #region Vt İşlemler

        public String GetUpdate()
        {
            // The SET part comes only from _degisenObje. A field changed without a matching
            // SetDegisenler is not written.
            string _sqlData = SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE clause reads the current _id field whether or not ID was recorded, so Id
            // must hold the header's key first.
            _sqlData = "Update BVKTEBIHBARNAMEBASLIK SET " + _sqlData + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sqlData;
        }

        #endregion
    }
}
