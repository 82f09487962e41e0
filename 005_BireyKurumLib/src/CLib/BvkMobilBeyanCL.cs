/*
 * Maps one BVKMOBILBEYAN row and builds SQL text for it from a record of changed columns. Each
 * property setter stores its value and remembers the matching column name in _kolonAdi. A
 * SetDegisenler(value) call made right after the setter copies that name and value into
 * _degisenObje. GetInsert, GetUpdate and GetLog pass that record to SqlVtIslem, so only columns
 * recorded this way reach the statements.
 */
using Kent.Common;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

using System;

using System.Collections.Generic;


namespace BireyKurum.Lib.CLib
{
    public class BvkMobilBeyanCL
    {    //Base Metodlar
        private DateTime? _IslemTarihi;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _kolonAdi = "";
        private string _tabloAdi = "BVKMOBILBEYAN";
        /// <summary>
        /// Maps each column name to its value and is read by GetInsert, GetUpdate and GetLog. The
        /// DegisenObje setter can replace it with a dictionary shared with the caller.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        //Base Metodlar

        private long _id = 0;
        private long _mobilKullaniciId = 0;
        private long _vergiGrubu = 0;
        private int _islemYili = 0;
        private long _islemNo = 0;
        private long _bvkBeyanId = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;


        public BvkMobilBeyanCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        
    public bool KayitVarmi { get { return _kayitVarmi;} set{_kayitVarmi = value;} }

    public bool KayitEdildimi { get { return _kayitEdildimi;} set{_kayitEdildimi = value;} }

    public bool IptalEdildimi { get { return _iptalEdildimi;} set{_iptalEdildimi = value;} }

    public string Log { get { return _log;} set{_log = value;} }

    public string TabloAdi { get{return _tabloAdi;} }

    public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }

    public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }

    public long MobilKullaniciId { get { return _mobilKullaniciId; } set { _mobilKullaniciId = value; _kolonAdi = "BVKMOBILKULLANICIID"; } }

    public long VergiGrubu { get { return _vergiGrubu; } set { _vergiGrubu = value; _kolonAdi = "VERGIGRUBU"; } }

    public int IslemYili { get { return _islemYili; } set { _islemYili = value; _kolonAdi = "ISLEMYILI"; } }

    public long IslemNo { get { return _islemNo; } set { _islemNo = value; _kolonAdi = "ISLEMNO"; } }

    public long BvkBeyanId { get { return _bvkBeyanId; } set { _bvkBeyanId = value; _kolonAdi = "BVKBEYANID"; } }
    public DateTime? IslemTarihi { get { return _IslemTarihi; } set { _IslemTarihi = value; _kolonAdi = "ISLEMTARIHI"; } }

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
        /// Keeps a column that is already recorded but sets its value to null, and ignores a name
        /// that is not yet recorded. The parameter hides the _kolonAdi field, so the pending column
        /// name is left as it was.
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
            // Removing the entry first lets a later write to the same column replace the earlier
            // value, where Add alone would throw on the duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // An empty pending name stores nothing. After IslemNo = 7, SetDegisenler(7) records
            // ISLEMNO as 7, but a second SetDegisenler(7) with no setter in between adds nothing.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            // Clearing the name ties each call to one preceding setter. If two setters run first,
            // only the later column is recorded.
            _kolonAdi = "";
        }

        public void GetBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }


        public string GetUpdate()
        {
            string _commn = "";

            _commn = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);

            // Wraps the SqlVtIslem fragment as Update BVKMOBILBEYAN SET … Where ID = followed by
            // _id converted through ObjeDonustur.KentLong. The Where clause uses _id even if ID
            // was never recorded.
            _commn = "Update " + _tabloAdi + " SET " + _commn + " Where ID = " + ObjeDonustur.KentLong(_id) + "";

            return _commn;
        }

        public string GetInsert()
        {
            string _commn = "";

            _commn = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);

            // Only the table name is added here; the column list and values come entirely from the
            // SqlVtIslem.GetInsert fragment.
            _commn = "Insert INTO " + _tabloAdi + " " + _commn + "";

            return _commn;
        }

        public string GetLog()
        {
            string _commn = "";

            // Returned as SqlVtIslem builds it, without the table name or Id.
            _commn = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
        

            
            return _commn;
        }

    }  
}
