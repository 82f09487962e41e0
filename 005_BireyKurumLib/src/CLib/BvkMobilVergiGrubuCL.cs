/*
 * Models one BVKMOBILVERGIKALEMI row and builds SQL from the columns a caller records. As in the
 * other row classes, a property setter names its column in _kolonAdi and a following
 * SetDegisenler(value) stores the pair in _degisenObje. GetInsert, GetUpdate and GetLog hand that
 * record to SqlVtIslem. This class adds SonucAciklama and a SbtCezaMaddesiCL object that are never
 * recorded as columns, and it has no GetBosalt.
 */
using Kent.Common;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using SabitTanitimlar.Lib.CLib;
using System;

using System.Collections.Generic;


namespace BireyKurum.Lib.CLib
{
    public class BvkMobilVergiGrubuCL
    {    //Base Metodlar
        private DateTime? _ilkKayitTarihi ;
        private DateTime? _sonKayitTarihi ;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _kolonAdi = "";
        private string _sonucAciklama = "";
        private string _tabloAdi = "BVKMOBILVERGIKALEMI";
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        //Base Metodlar
        private long _id = 0;
        private long _bolgeId = 0;
        private long _yili = 0;
        private long _vergiGrubu = 0;
        private long _sbtVergiKalemiId = 0;
        private long _sira = 0;
        private decimal _fiyat = 0;
        /// <summary>
        /// Public field behind Durum. Writing it directly changes the value without naming the
        /// DURUM column, so only the Durum setter feeds SetDegisenler.
        /// </summary>
        public int _durum = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        /// <summary>
        /// This object has no column name, so changes to it never reach the generated SQL.
        /// </summary>
        private SbtCezaMaddesiCL _cezaMaddesi = new SbtCezaMaddesiCL();

        /// <summary>
        /// Only _kayitVarmi is reset here; the other flags keep their initializer values of false.
        /// </summary>
        public BvkMobilVergiGrubuCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }
        
    public bool KayitVarmi { get { return _kayitVarmi;} set{_kayitVarmi = value;} }

    public bool KayitEdildimi { get { return _kayitEdildimi;} set{_kayitEdildimi = value;} }

    public bool IptalEdildimi { get { return _iptalEdildimi;} set{_iptalEdildimi = value;} }

    public string Log { get { return _log;} set{_log = value;} }

    public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }

    public string TabloAdi { get{return _tabloAdi;} }

    public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }
    
    public SbtCezaMaddesiCL CezaMaddesi { get { return _cezaMaddesi; } set { _cezaMaddesi = value; } }

    public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }

    /// <summary>
    /// Recorded under the column name SBTBOLGEID, not BOLGEID.
    /// </summary>
    public long BolgeId { get { return _bolgeId; } set { _bolgeId = value; _kolonAdi = "SBTBOLGEID"; } }

    public long Yili { get { return _yili; } set { _yili = value; _kolonAdi = "YILI"; } }

    public long VergiGrubu { get { return _vergiGrubu; } set { _vergiGrubu = value; _kolonAdi = "VERGIGRUBU"; } }

    public long SbtVergiKalemiId { get { return _sbtVergiKalemiId; } set { _sbtVergiKalemiId = value; _kolonAdi = "SBTVERGIKALEMIID"; } }

    public long Sira { get { return _sira; } set { _sira = value; _kolonAdi = "SIRA"; } }

    public decimal Fiyat { get { return _fiyat; } set { _fiyat = value; _kolonAdi = "FIYAT"; } }

    public int Durum { get { return _durum; } set { _durum = value; _kolonAdi = "DURUM"; } }

    public string LogIslemNo { get { return _logIslemNo; } set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; } }

    public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }

    public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }

    public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }

    public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }

    public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Sets an existing column's recorded value to null and ignores unknown names. The
        /// parameter hides the field, so a pending setter column is unaffected.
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

        // dışardan gönderilen değişkeni controlden geçirerek doldurur !!!!
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing before Add lets a repeated write to one column overwrite the earlier value
            // without a duplicate key exception.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // For example, Fiyat = 12.5M then SetDegisenler(12.5M) records FIYAT as 12.5. If no
            // setter has run since the last call, the name is empty and nothing is stored.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            // Forgetting the name means each SetDegisenler call uses at most one setter.
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            string _commn = "";

            _commn = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);

            // _id, converted by ObjeDonustur.KentLong, selects the row. An Id of 0 still produces
            // a statement.
            _commn = "Update " + _tabloAdi + " SET " + _commn + " Where ID = " + ObjeDonustur.KentLong(_id) + "";

            return _commn;
        }

        public string GetInsert()
        {
            string _commn = "";

            _commn = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);

            // Adds Insert INTO and the table name; SqlVtIslem.GetInsert supplies the rest.
            _commn = "Insert INTO " + _tabloAdi + " " + _commn + "";

            return _commn;
        }

        public string GetLog()
        {
            string _commn = "";

            // Unlike GetInsert and GetUpdate, this method does not add the table name to its
            // result.
            _commn = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
        

            
            return _commn;
        }

    }
}
