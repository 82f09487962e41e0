/*
 * Models one GENTHKHASARBEDELIDETAY row: typed fields for identifiers, dates and decimal amounts,
 * plus a dictionary of changed columns that drives SQL generation. A column setter stores the
 * value and leaves its column name pending in _kolonAdi. SetDegisenler(param) then records param
 * under that name and clears it, so each setter must be followed by its own SetDegisenler call
 * before the next setter. GetInsert, GetUpdate and GetLog hand the dictionary to SqlVtIslem, with
 * GetUpdate targeting the row whose ID equals the Id field. The amounts are only stored and
 * recorded; the class computes none of them from the others.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace GenThk.Lib.CLib
{
    public class GenThkHasarBedeliDetayCL
    {
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";

        /// <summary>
        /// Pending column name, set by each column setter and emptied by SetDegisenler; only the
        /// last setter before a SetDegisenler call counts.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "GENTHKHASARBEDELIDETAY";
        /// <summary>
        /// Change set keyed by upper-case column name, holding the values given to SetDegisenler
        /// rather than the backing fields.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private Int64 _id = 0;
        private Int64 _genThkHasarBedeliId = 0;
        private Int64 _bvkTahakkukBaslikId = 0;
        private Int64 _bvkTahakkukDetayId = 0;
        private Int64 _bvkBeyanId = 0;
        private Int64 _sbtVergiKalemiId = 0;
        private Int64 _beyanAnaGelirMi = 0;
        private Int64 _sira = 0;
        private DateTime? _tahakkukTarihi;
        private string _vergiAdi = "";
        private int _taksitNo = 0;
        private DateTime? _vadeTarihi;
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
        private Int64 _tahakkukNo = 0;
        private int _tahakkukBugunMu = 0;
        private string _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private Int64 _linkId = 0;

        /// <summary>
        /// Created with the instance and kept outside the change set, so it never appears in the
        /// generated SQL.
        /// </summary>
        private SabitTanitimlar.Lib.CLib.SbtCezaMaddesiCL _cezaMaddesi = new SabitTanitimlar.Lib.CLib.SbtCezaMaddesiCL();

        public GenThkHasarBedeliDetayCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            // The dictionary starts empty anyway; the clear gives the same state that
            // SetDegisenlerBosalt() restores later.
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
        }

        /// <summary>
        /// A replacement dictionary becomes the source for all SQL builders. Assigning null makes
        /// them throw NullReferenceException.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// The setter leaves _kolonAdi alone, so a SetDegisenler call right after it does not
        /// record anything for this object.
        /// </summary>
        public SabitTanitimlar.Lib.CLib.SbtCezaMaddesiCL CezaMaddesi
        {
            get { return _cezaMaddesi; }
            set { _cezaMaddesi = value; }
        }

        /// <summary>
        /// GetUpdate's WHERE part reads this field directly; recording it with SetDegisenler would
        /// also add ID to the columns being written.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        
        /// <summary>
        /// Its column name is the table name of the GenThkHasarBedeliCL class with ID appended.
        /// </summary>
        public Int64 GenThkHasarBedeliId
        {
            get { return _genThkHasarBedeliId; }
            set { _genThkHasarBedeliId = value; _kolonAdi = "GENTHKHASARBEDELIID"; }
        }
        
        public Int64 BvkTahakkukBaslikId
        {
            get { return _bvkTahakkukBaslikId; }
            set { _bvkTahakkukBaslikId = value; _kolonAdi = "BVKTAHAKKUKBASLIKID"; }
        }
        
        public Int64 BvkTahakkukDetayId
        {
            get { return _bvkTahakkukDetayId; }
            set { _bvkTahakkukDetayId = value; _kolonAdi = "BVKTAHAKKUKDETAYID"; }
        }
        
        public Int64 BvkBeyanId
        {
            get { return _bvkBeyanId; }
            set { _bvkBeyanId = value; _kolonAdi = "BVKBEYANID"; }
        }
        
        public Int64 SbtVergiKalemiId
        {
            get { return _sbtVergiKalemiId; }
            set { _sbtVergiKalemiId = value; _kolonAdi = "SBTVERGIKALEMIID"; }
        }
        
        public Int64 BeyanAnaGelirMi
        {
            get { return _beyanAnaGelirMi; }
            set { _beyanAnaGelirMi = value; _kolonAdi = "BEYANANAGELIRMI"; }
        }
        
        public Int64 Sira
        {
            get { return _sira; }
            set { _sira = value; _kolonAdi = "SIRA"; }
        }
        
        public DateTime? TahakkukTarihi
        {
            get { return _tahakkukTarihi; }
            set { _tahakkukTarihi = value; _kolonAdi = "TAHAKKUKTARIHI"; }
        }
        
        public string VergiAdi
        {
            get { return _vergiAdi; }
            set { _vergiAdi = value; _kolonAdi = "VERGIADI"; }
        }
        
        public int TaksitNo
        {
            get { return _taksitNo; }
            set { _taksitNo = value; _kolonAdi = "TAKSITNO"; }
        }
        
        public DateTime? VadeTarihi
        {
            get { return _vadeTarihi; }
            set { _vadeTarihi = value; _kolonAdi = "VADETARIHI"; }
        }
        
        /// <summary>
        /// Matrah, Carpan, Bolen, Tutar, KdvOrani, KdvTutari, Toplam, Iptal and Tahsilat are
        /// independent here. Setting one does not update another, so each changed amount needs its
        /// own setter and SetDegisenler pair.
        /// </summary>
        public decimal Matrah
        {
            get { return _matrah; }
            set { _matrah = value; _kolonAdi = "MATRAH"; }
        }
        
        public decimal Carpan
        {
            get { return _carpan; }
            set { _carpan = value; _kolonAdi = "CARPAN"; }
        }
        
        public decimal Bolen
        {
            get { return _bolen; }
            set { _bolen = value; _kolonAdi = "BOLEN"; }
        }
        
        public decimal Tutar
        {
            get { return _tutar; }
            set { _tutar = value; _kolonAdi = "TUTAR"; }
        }
        
        public decimal KdvOrani
        {
            get { return _kdvOrani; }
            set { _kdvOrani = value; _kolonAdi = "KDVORANI"; }
        }
        
        public decimal KdvTutari
        {
            get { return _kdvTutari; }
            set { _kdvTutari = value; _kolonAdi = "KDVTUTARI"; }
        }
        
        public decimal Toplam
        {
            get { return _toplam; }
            set { _toplam = value; _kolonAdi = "TOPLAM"; }
        }
        
        public decimal Iptal
        {
            get { return _iptal; }
            set { _iptal = value; _kolonAdi = "IPTAL"; }
        }
        
        public decimal Tahsilat
        {
            get { return _tahsilat; }
            set { _tahsilat = value; _kolonAdi = "TAHSILAT"; }
        }
        
        public string KdvDurumu
        {
            get { return _kdvDurumu; }
            set { _kdvDurumu = value; _kolonAdi = "KDVDURUMU"; }
        }
        
        public Int64 TahakkukNo
        {
            get { return _tahakkukNo; }
            set { _tahakkukNo = value; _kolonAdi = "TAHAKKUKNO"; }
        }
        
        /// <summary>
        /// Stored as an int, and whatever is passed to SetDegisenler is what gets recorded.
        /// </summary>
        public int TahakkukBugunMu
        {
            get { return _tahakkukBugunMu; }
            set { _tahakkukBugunMu = value; _kolonAdi = "TAHAKKUKBUGUNMU"; }
        }
        
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }

        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        
        public Int64 SonKayitKullaniciId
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
        
        public Int64 LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        /// <summary>
        /// Forgets every recorded column, so the next statement is built only from changes recorded
        /// after this point.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// For a column already recorded, swaps its value for null while keeping the key. For
        /// example, KDVTUTARI recorded as 18 becomes null after passing "kdvtutari". A column not
        /// recorded is left out. The parameter shadows the field of the same name, so the pending
        /// column stays as it was.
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
        /// Stores param under the pending column and clears the name. A repeat for the same column
        /// overwrites the old value. For example, with Tutar set and SetDegisenler(100m) then Tutar
        /// set and SetDegisenler(120m), TUTAR holds 120. With no pending name, nothing is stored.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing first avoids the exception Dictionary.Add raises on a duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Clearing the name means a SetDegisenler call without a new setter records nothing.
            _kolonAdi = "";
        }

        /// <summary>
        /// Same as SetDegisenlerBosalt(string): an existing key is kept with a null value, and a
        /// missing key is not created.
        /// </summary>
        public void GetBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// The SET clause is whatever SqlVtIslem.GetUpdate produces from the change set. The row is
        /// picked by the _id field through ObjeDonustur.KentLong, so Id must hold the target row's
        /// ID before the call, and an ID entry in the dictionary does not change the WHERE part.
        /// </summary>
        public string GetUpdate()
        {
            string strsql = "";

            strsql = SqlVtIslem.GetUpdate(_degisenObje);
            strsql = "Update " + _tabloAdi + " SET " + strsql + " Where ID = " + ObjeDonustur.KentLong(_id);
            return strsql;
        }

        /// <summary>
        /// Only the table name and a space are added in front of SqlVtIslem.GetInsert's text, so
        /// the insert holds exactly the recorded columns.
        /// </summary>
        public string GetInsert()
        {
            string strsql = "";

            strsql = SqlVtIslem.GetInsert(_degisenObje);
            strsql = "Insert INTO " + _tabloAdi + " " + strsql;

            return strsql;
        }

        /// <summary>
        /// Returns SqlVtIslem.GetLog's result for the current change set unchanged.
        /// </summary>
        public string GetLog()
        {
            string strsql = SqlVtIslem.GetLog(_degisenObje);

            return strsql;
        }
    }
}
