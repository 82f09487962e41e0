/*
 * Tracks staged column changes for one GENTHKKESPARACEZALARI row and produces insert, update and
 * log SQL text from them. Property setters stage an upper-case column name, and SetDegisenler
 * commits it with a value into _degisenObje. GetInsert, GetUpdate and GetLog read only that map,
 * the read-only table name and, for updates, the row's own _id. The object also carries a
 * SbtCezaMaddesiCL and a NumBagimsizBolumCL instance, which the SQL builders here do not read.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;
using SabitTanitimlar.Lib.CLib;
using Numarataj.Lib.CLib;

namespace GenThk.Lib.CLib
{
    public class GenThkKesinlesmemisParaCezalariCL
    {
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        /// <summary>
        /// Caller state like KayitEdildimi. The constructor resets all three flags, and no builder
        /// reads them.
        /// </summary>
        private bool _iptalEdildimi = false;
        private string _log = "";

        private string _sonucAciklama = "";
        private string _kolonAdi = "";
        /// <summary>
        /// Exposed read-only through TabloAdi, so every statement built by this class targets this
        /// table.
        /// </summary>
        private string _tabloAdi = "GENTHKKESPARACEZALARI";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        #region Degiskenler
        private long _id = 0;
        private long _bolgeId = 0;
        private long _sicilId = 0;
        private long _sicilBeyanSira = 0;
        private int _beyanSekli = 0;
        private DateTime? _beyanTarihi;
        private DateTime? _kabulTarihi;
        private long _encumenNo = 0;
        private DateTime? _encumenTarihi;
        private string _tutanakNo = "";
        private DateTime? _tebligTarihi;
        private string _dosyaNo = "";
        private long _taksitSayisi = 0;
        private decimal _cezaTutari = 0;
        private decimal _matrah = 0;
        private long _cezaMaddesiId = 0;
        private int _tebligEdildiMi = 0;
        private long _beyanId = 0;
        private string _aciklama = "";
        private long _bagimsizBolumId = 0;

        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;

        #endregion

        /// <summary>
        /// Both related objects are created with the instance and can be replaced through their
        /// properties. They have no link to _degisenObje, so changing them never changes the
        /// generated SQL.
        /// </summary>
        private SbtCezaMaddesiCL _sbtCezaMaddesiCl = new SbtCezaMaddesiCL();
        private NumBagimsizBolumCL _numBagimsizBolumCl = new NumBagimsizBolumCL();

        public GenThkKesinlesmemisParaCezalariCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #region Get Set
        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string Log { get { return _log; } set { _log = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public string TabloAdi { get { return _tabloAdi; } }
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }
        public SbtCezaMaddesiCL SbtCezaMaddesiCl { get { return _sbtCezaMaddesiCl; } set { _sbtCezaMaddesiCl = value; } }
        public NumBagimsizBolumCL NumBagimsizBolumCl { get { return _numBagimsizBolumCl; } set { _numBagimsizBolumCl = value; } }
        /// <summary>
        /// Id is the update key. GetUpdate reads the field directly, so record Id with
        /// SetDegisenler only if it must also be written as a column.
        /// </summary>
        public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        public long TaksitSayisi { get { return _taksitSayisi; } set { _taksitSayisi = value; _kolonAdi = "TAKSITSAYISI"; } }
        public long EncumenNo { get { return _encumenNo; } set { _encumenNo = value; _kolonAdi = "ENCUMENNO"; } }
        public string TutanakNo { get { return _tutanakNo; } set { _tutanakNo = value; _kolonAdi = "TUTANAKNO"; } }
        /// <summary>
        /// Several setters stage a column name that differs from the property name: BagimsizBolumId
        /// → NUMBAGIMSIZBOLUMID, BolgeId → SBTBOLGEID, SicilId → BVKSICILID, CezaMaddesiId →
        /// SBTCEZAMADDESIID. Use these names with SetDegisenlerBosalt(string) and GetBosalt.
        /// </summary>
        public long BagimsizBolumId { get { return _bagimsizBolumId; } set { _bagimsizBolumId = value; _kolonAdi = "NUMBAGIMSIZBOLUMID"; } }
        public DateTime? EncumenTarihi { get { return _encumenTarihi; } set { _encumenTarihi = value; _kolonAdi = "ENCUMENTARIHI"; } }
        public DateTime? TebligTarihi { get { return _tebligTarihi; } set { _tebligTarihi = value; _kolonAdi = "TEBLIGTARIHI"; } }
        public string DosyaNo { get { return _dosyaNo; } set { _dosyaNo = value; _kolonAdi = "DOSYANO"; } }
        public decimal CezaTutari { get { return _cezaTutari; } set { _cezaTutari = value; _kolonAdi = "CEZATUTARI"; } }
        public decimal Matrah { get { return _matrah; } set { _matrah = value; _kolonAdi = "MATRAH"; } }
        public long BolgeId { get { return _bolgeId; } set { _bolgeId = value; _kolonAdi = "SBTBOLGEID"; } }
        public long SicilId { get { return _sicilId; } set { _sicilId = value; _kolonAdi = "BVKSICILID"; } }
        public DateTime? BeyanTarihi { get { return _beyanTarihi; } set { _beyanTarihi = value; _kolonAdi = "BEYANTARIHI"; } }
        public DateTime? KabulTarihi { get { return _kabulTarihi; } set { _kabulTarihi = value; _kolonAdi = "KABULTARIHI"; } }
        public long BeyanId { get { return _beyanId; } set { _beyanId = value; _kolonAdi = "BVKBEYANID"; } }
        /// <summary>
        /// TebligEdildiMi is an int, so whatever number the caller passes to SetDegisenler is
        /// stored as given.
        /// </summary>
        public int TebligEdildiMi { get { return _tebligEdildiMi; } set { _tebligEdildiMi = value; _kolonAdi = "TEBLIGEDILDIMI"; } }
        public int BeyanSekli { get { return _beyanSekli; } set { _beyanSekli = value; _kolonAdi = "BEYANSEKLI"; } }
        public long SicilBeyanSira { get { return _sicilBeyanSira; } set { _sicilBeyanSira = value; _kolonAdi = "SICILBEYANSIRA"; } }
        public long CezaMaddesiId { get { return _cezaMaddesiId; } set { _cezaMaddesiId = value; _kolonAdi = "SBTCEZAMADDESIID"; } }
        public string Aciklama { get { return _aciklama; } set { _aciklama = value; _kolonAdi = "ACIKLAMA"; } }
        public string LogIslemNo { get { return _logIslemNo; } set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }
        #endregion

        #region Degisenler
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();

            // A column absent from the map stays absent; only a recorded one is kept, with a null
            // value.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Worked case: CezaTutari = 250 then SetDegisenler(250m) gives CEZATUTARI → 250. A
            // second pair with 300 removes that entry and adds CEZATUTARI → 300, so the map never
            // holds a duplicate key, which Dictionary.Add would reject with an exception.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Does the same as SetDegisenlerBosalt(string): it upper-cases the name and nulls its
        /// value if the column is recorded.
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
        #endregion

        #region Query
        public string GetUpdate()
        {
            string sqlstr = "";

            sqlstr = SqlVtIslem.GetUpdate(_degisenObje);

            // The WHERE clause uses the _id field through ObjeDonustur.KentLong. An object whose
            // Id was never set keeps 0 and filters on that.
            sqlstr = "Update " + _tabloAdi + " SET " + sqlstr +
                     " Where ID = " + ObjeDonustur.KentLong(_id);

            return sqlstr;
        }

        public string GetInsert()
        {
            string sqlstr = "";

            sqlstr = SqlVtIslem.GetInsert(_degisenObje);

            // Columns never passed through SetDegisenler, including Id, do not appear in the
            // insert text.
            sqlstr = "Insert INTO " + _tabloAdi + " " + sqlstr;

            return sqlstr;
        }

        public string GetLog()
        {
            // Log text comes from the same map as the insert and update. If all three must
            // describe the same change, clear the map with SetDegisenlerBosalt() only after all
            // three are built.
            string sqlstr = SqlVtIslem.GetLog(_degisenObje);

            return sqlstr;
        }



        #endregion
    }
}
