using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace GenThk.Lib.CLib
{
    /// <summary>
    /// Record for one detail line of a provisional occupation-penalty assessment. Each column
    /// setter records its column name, and the next SetDegisenler call stores the given value under
    /// that name. The insert, update and log statements are built only from what is stored.
    /// </summary>
    public class GenThkKesinlesmemisEcrimisilDetayCL
    {
        #region Variables
        private DateTime? _tahakkukTarihi;
        private DateTime? _vadeTarihi;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        /// <summary>
        /// State flags for callers. Nothing in this class reads them or changes them after
        /// construction.
        /// </summary>
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        string _log = "";
        string _sonucAciklama = "";
        /// <summary>
        /// Holds the column named by the most recent setter until SetDegisenler uses it and clears
        /// it back to empty.
        /// </summary>
        string _kolonAdi = "";
        /// <summary>
        /// Fixed table name used in every statement this record builds.
        /// </summary>
        string _tabloAdi = "GENTHKKESECRIMISILDETAY";
        /// <summary>
        /// Maps column name to the value to write. Only columns passed through SetDegisenler appear
        /// here, so unchanged columns stay out of insert and update statements.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _genTkKesEcrimisilId = 0;
        private long _bvkTahakkukBaslikId = 0;
        private long _bvkTahakkukDetayId = 0;
        private long _bvkBeyanId = 0;
        private long _sbtVergiKalemiId = 0;
        private long _beyanAnaGelirMi = 0;
        private long _sira = 0;
        private string _vergiAdi = "";
        private int _taksitNo = 0;
        private decimal _matrah = 0;
        private decimal _carpan = 0;
        private decimal _bolen = 0;
        private decimal _tutar = 0;
        private decimal _kdvOrani = 0;
        private decimal _kdvTutari = 0;
        private decimal _toplam = 0;
        private decimal _iptal = 0;
        private decimal _tahsilat = 0;
        private string _kdvDurumu = "";
        private long _tahakkukNo = 0;
        private int _tahakkukBugunMu = 0;
        private decimal _indirimTutari = 0;
        private decimal _indirimSonrasiToplam = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #endregion

        /// <summary>
        /// Sınıfın türeticisi, değişkenleri başlatır
        /// </summary>
        public GenThkKesinlesmemisEcrimisilDetayCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            // The dictionary is new and empty at this point. The call keeps construction and reset
            // on the same path.
            SetDegisenlerBosalt();
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde KayitVarmi özelliğini GET/SET eder
        /// </summary>
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde KayitEdildimi özelliğini GET/SET eder
        /// </summary>
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde IptalEdildimi özelliğini GET/SET eder
        /// </summary>
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde LogSonuc özelliğini GET/SET eder
        /// </summary>
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde SonucAciklama özelliğini GET/SET eder
        /// </summary>
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }


        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içindeki tablo adı GET eder
        /// </summary>
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde değiştirilen objelerin bilgisi tutan değişken DICTIONARY<>obje GET/SET eder
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            // Returns the live dictionary, not a copy. Callers that change it change the
            // statements GetUpdate, GetInsert and GetLog build.
            get { return _degisenObje; }
            // Replacing the dictionary keeps later SetDegisenler calls writing into the new one.
            // The class does not check it for null.
            set { _degisenObje = value; }
        }

        /// <summary>
        /// Tablonun ID alanının GET/SET eder
        /// </summary>
        public long Id
        {
            get { return _id; }
            // Setting Id also names the ID column. A SetDegisenler call right after it puts ID
            // among the changed columns, and GetUpdate would then list it in the SET part too.
            set { _id = value; _kolonAdi = "ID"; }
        }
        /// <summary>
        /// Tablonun GenTkKesEcrimisilId alanının GET/SET eder
        /// </summary>
        public long GenTkKesEcrimisilId
        {
            get { return _genTkKesEcrimisilId; }
            // Assigning the field alone does not mark the column as changed. Call
            // SetDegisenler(value) before any other setter runs, or the pending column name is
            // replaced.
            set { _genTkKesEcrimisilId = value; _kolonAdi = "GENTHKKESECRIMISILID"; }
        }
        /// <summary>
        /// Tablonun BvkTahakkukBaslikId alanının GET/SET eder
        /// </summary>
        public long BvkTahakkukBaslikId
        {
            get { return _bvkTahakkukBaslikId; }
            set { _bvkTahakkukBaslikId = value; _kolonAdi = "BVKTAHAKKUKBASLIKID"; }
        }
        /// <summary>
        /// Tablonun BvkTahakkukDetayId alanının GET/SET eder
        /// </summary>
        public long BvkTahakkukDetayId
        {
            get { return _bvkTahakkukDetayId; }
            set { _bvkTahakkukDetayId = value; _kolonAdi = "BVKTAHAKKUKDETAYID"; }
        }
        /// <summary>
        /// Tablonun BvkBeyanId alanının GET/SET eder
        /// </summary>
        public long BvkBeyanId
        {
            get { return _bvkBeyanId; }
            set { _bvkBeyanId = value; _kolonAdi = "BVKBEYANID"; }
        }
        /// <summary>
        /// Tablonun SbtVergiKalemiId alanının GET/SET eder
        /// </summary>
        public long SbtVergiKalemiId
        {
            get { return _sbtVergiKalemiId; }
            set { _sbtVergiKalemiId = value; _kolonAdi = "SBTVERGIKALEMIID"; }
        }
        /// <summary>
        /// Tablonun BeyanAnaGelirMi alanının GET/SET eder
        /// </summary>
        public long BeyanAnaGelirMi
        {
            get { return _beyanAnaGelirMi; }
            set { _beyanAnaGelirMi = value; _kolonAdi = "BEYANANAGELIRMI"; }
        }
        /// <summary>
        /// Tablonun Sira alanının GET/SET eder
        /// </summary>
        public long Sira
        {
            get { return _sira; }
            set { _sira = value; _kolonAdi = "SIRA"; }
        }
        /// <summary>
        /// Tablonun TahakkukTarihi alanının GET/SET eder
        /// </summary>
        public DateTime? TahakkukTarihi
        {
            get { return _tahakkukTarihi; }
            set { _tahakkukTarihi = value; _kolonAdi = "TAHAKKUKTARIHI"; }
        }
        /// <summary>
        /// Tablonun VergiAdi alanının GET/SET eder
        /// </summary>
        public string VergiAdi
        {
            get { return _vergiAdi; }
            set { _vergiAdi = value; _kolonAdi = "VERGIADI"; }
        }
        /// <summary>
        /// Tablonun TaksitNo alanının GET/SET eder
        /// </summary>
        public int TaksitNo
        {
            get { return _taksitNo; }
            set { _taksitNo = value; _kolonAdi = "TAKSITNO"; }
        }
        /// <summary>
        /// Tablonun VadeTarihi alanının GET/SET eder
        /// </summary>
        public DateTime? VadeTarihi
        {
            get { return _vadeTarihi; }
            set { _vadeTarihi = value; _kolonAdi = "VADETARIHI"; }
        }
        /// <summary>
        /// Tablonun Matrah alanının GET/SET eder
        /// </summary>
        public decimal Matrah
        {
            get { return _matrah; }
            set { _matrah = value; _kolonAdi = "MATRAH"; }
        }
        /// <summary>
        /// Tablonun Carpan alanının GET/SET eder
        /// </summary>
        public decimal Carpan
        {
            get { return _carpan; }
            set { _carpan = value; _kolonAdi = "CARPAN"; }
        }
        /// <summary>
        /// Tablonun Bolen alanının GET/SET eder
        /// </summary>
        public decimal Bolen
        {
            get { return _bolen; }
            set { _bolen = value; _kolonAdi = "BOLEN"; }
        }
        /// <summary>
        /// Tablonun Tutar alanının GET/SET eder
        /// </summary>
        public decimal Tutar
        {
            get { return _tutar; }
            set { _tutar = value; _kolonAdi = "TUTAR"; }
        }
        /// <summary>
        /// Tablonun KdvOrani alanının GET/SET eder
        /// </summary>
        public decimal KdvOrani
        {
            get { return _kdvOrani; }
            set { _kdvOrani = value; _kolonAdi = "KDVORANI"; }
        }
        /// <summary>
        /// Tablonun KdvTutari alanının GET/SET eder
        /// </summary>
        public decimal KdvTutari
        {
            get { return _kdvTutari; }
            set { _kdvTutari = value; _kolonAdi = "KDVTUTARI"; }
        }
        /// <summary>
        /// Tablonun Toplam alanının GET/SET eder
        /// </summary>
        public decimal Toplam
        {
            get { return _toplam; }
            set { _toplam = value; _kolonAdi = "TOPLAM"; }
        }
        /// <summary>
        /// Tablonun Iptal alanının GET/SET eder
        /// </summary>
        public decimal Iptal
        {
            get { return _iptal; }
            set { _iptal = value; _kolonAdi = "IPTAL"; }
        }
        /// <summary>
        /// Tablonun Tahsilat alanının GET/SET eder
        /// </summary>
        public decimal Tahsilat
        {
            get { return _tahsilat; }
            set { _tahsilat = value; _kolonAdi = "TAHSILAT"; }
        }
        /// <summary>
        /// Tablonun KdvDurumu alanının GET/SET eder
        /// </summary>
        public string KdvDurumu
        {
            get { return _kdvDurumu; }
            set { _kdvDurumu = value; _kolonAdi = "KDVDURUMU"; }
        }
        /// <summary>
        /// Tablonun TahakkukNo alanının GET/SET eder
        /// </summary>
        public long TahakkukNo
        {
            get { return _tahakkukNo; }
            set { _tahakkukNo = value; _kolonAdi = "TAHAKKUKNO"; }
        }
        /// <summary>
        /// Tablonun TahakkukBugunMu alanının GET/SET eder
        /// </summary>
        public int TahakkukBugunMu
        {
            get { return _tahakkukBugunMu; }
            set { _tahakkukBugunMu = value; _kolonAdi = "TAHAKKUKBUGUNMU"; }
        }
        /// <summary>
        /// Tablonun IndirimTutari alanının GET/SET eder
        /// </summary>
        public decimal IndirimTutari
        {
            get { return _indirimTutari; }
            set { _indirimTutari = value; }
        }
        /// <summary>
        /// Tablonun IndirimSonrasiToplam alanının GET/SET eder
        /// </summary>
        public decimal IndirimSonrasiToplam
        {
            get { return _indirimSonrasiToplam; }
            set { _indirimSonrasiToplam = value; }
        }
        /// <summary>
        /// Tablonun LogIslemNo alanının GET/SET eder
        /// </summary>
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
        /// <summary>
        /// Tablonun IlkKayitKullaniciId alanının GET/SET eder
        /// </summary>
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        /// <summary>
        /// Tablonun SonKayitKullaniciId alanının GET/SET eder
        /// </summary>
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }
        /// <summary>
        /// Tablonun IlkKayitTarihi alanının GET/SET eder
        /// </summary>
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        /// <summary>
        /// Tablonun SonKayitTarihi alanının GET/SET eder
        /// </summary>
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }
        /// <summary>
        /// Tablonun LinkId alanının GET/SET eder
        /// </summary>
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }


        /// <summary>
        /// Değişikliği olan objeleri tutan dictionary objesini boşaltır.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            // Forgets every change recorded so far. Call this after a statement has run, or the
            // next one repeats the same columns.
            _degisenObje.Clear();
        }

        /// <summary>
        /// Değişikliği olan value tutan dictionary objesine istenen kolon bilgisini boşaltır.
        /// </summary>
        /// <param name="_kolonAdi"></param>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            // The entry is kept with a null value rather than removed, so the column stays in
            // later statements. A name not already present is left out, and nothing is added.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Değişen değerleri dictionary objesine atar 
        /// </summary>
        /// <param name="param"></param>
        public void SetDegisenler(object param)
        {

            _kolonAdi.ToUpper();
            // Removing first keeps a second change to the same column from failing Dictionary.Add
            // with a duplicate key; the newest value wins.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // When no setter has named a column since the last call, the name is empty and the
            // value is dropped.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            // Clearing the name means each setter call pairs with at most one SetDegisenler call.
            _kolonAdi = "";

        }

        /// <summary>
        /// Dictionary objesindeki istenen Value değerini boşaltır.
        /// </summary>
        /// <param name="_kolonAdi"></param>
        public void GetBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            // Does the same as SetDegisenlerBosalt(string): the value of a recorded column becomes
            // null and the key stays.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Update modunda dictionary objesindeki değişen değerlere göre query oluşturur.
        /// </summary>
        /// <returns></returns>
        public string GetUpdate()
        {
            String _queryString = "";
            _queryString = SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE part always uses the current _id, whether or not ID was recorded as
            // changed. Set Id before calling this. Example: with _id = 42, the statement ends with
            // "Where ID = 42".
            _queryString = "Update " + _tabloAdi + " SET " + _queryString + " Where ID = " + ObjeDonustur.KentLong(_id);
            return _queryString;
        }

        /// <summary>
        /// Insert modunda dictionary objesindeki değişen değerlere göre query oluşturur.
        /// </summary>
        /// <returns></returns>
        public string GetInsert()
        {
            String _queryString = "";
            _queryString = SqlVtIslem.GetInsert(_degisenObje);
            // Table name followed by the column and value text built from the changed entries.
            _queryString = "Insert INTO " + _tabloAdi + " " + _queryString;
            return _queryString;
        }
        /// <summary>
        /// Builds the log text from the same changed entries, so call it before SetDegisenlerBosalt
        /// clears them.
        /// </summary>
        public string GetLog()
        {
            String _queryString = "";
            _queryString = SqlVtIslem.GetLog(_degisenObje);
            return _queryString;
        }
    }
}
