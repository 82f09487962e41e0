/*
 * Keeps one row of the BVKDUZELTMEIADEPARAMETRE table and builds SQL text for the columns a caller
 * has marked as changed. Each column setter stores the value and names its column in _kolonAdi.
 * SetDegisenler moves that name and a given value into _degisenObje. GetUpdate, GetInsert and
 * GetLog then pass the dictionary to SqlVtIslem. Because the table name is readonly, every
 * statement built here targets the same table.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;

namespace BireyKurum.Lib.CLib
{
    public class BvkDuzeltmeIadeParametreCL
    {
        private DateTime? _ilkKayitTarihi,_sonKayitTarihi;
        private bool _kayitVarmi = false,_kayitEdildimi = false,_iptalEdildimi = false;
        /// <summary>
        /// _kolonAdi carries the column name from a setter to the next SetDegisenler call and is
        /// emptied by that call.
        /// </summary>
        private string _log = "",_kolonAdi = "";
        private long _id = 0,_ilkKayitKullaniciId = 0,_sonKayitKullaniciId = 0,_linkId = 0;
        /// <summary>
        /// Stored as an int, not a bool. Whatever number is set is passed on without a range check.
        /// </summary>
        private int _onaylayanAdiGorunsunMu = 0;
        private string _ortaAciklama = "",_sagAciklama = "";
        private readonly string _tabloAdi = "BVKDUZELTMEIADEPARAMETRE";
        /// <summary>
        /// Pending column changes keyed by column name. They persist until SetDegisenlerBosalt()
        /// clears them.
        /// </summary>
        private Dictionary<string,object> _degisenObje = new Dictionary<string,object>();
        private string _logIslemNo = "";
        /// <summary>
        /// Starts with all flags false and an empty change set.
        /// </summary>
        public BvkDuzeltmeIadeParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        public bool KayitVarmi
        {
            get
            {
                return _kayitVarmi;
            }
            set
            {
                _kayitVarmi = value;
            }
        }
        public bool KayitEdildimi
        {
            get
            {
                return _kayitEdildimi;
            }
            set
            {
                _kayitEdildimi = value;
            }
        }
        public bool IptalEdildimi
        {
            get
            {
                return _iptalEdildimi;
            }
            set
            {
                _iptalEdildimi = value;
            }
        }
        public string Log
        {
            get
            {
                return _log;
            }
            set
            {
                _log = value;
            }
        }
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }
        /// <summary>
        /// Assigning a dictionary shares the caller's instance; later marks and statements use it,
        /// and a null makes them throw.
        /// </summary>
        public Dictionary<string,object> DegisenObje
        {
            get
            {
                return _degisenObje;
            }
            set
            {
                _degisenObje = value;
            }
        }
        /// <summary>
        /// Marking Id puts ID among the pending columns. The WHERE clause of GetUpdate uses _id
        /// regardless.
        /// </summary>
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }
        /// <summary>
        /// Example: OrtaAciklama = "x" then SetDegisenler("x") leaves ORTAACIKLAMA -&gt; "x"
        /// pending. Assigning SagAciklama before that call would file "x" under SAGACIKLAMA
        /// instead.
        /// </summary>
        public string OrtaAciklama
        {
            get
            {
                return _ortaAciklama;
            }
            set
            {
                _ortaAciklama = value;
                _kolonAdi = "ORTAACIKLAMA";
            }
        }
        public string SagAciklama
        {
            get
            {
                return _sagAciklama;
            }
            set
            {
                _sagAciklama = value;
                _kolonAdi = "SAGACIKLAMA";
            }
        }
        public int OnaylayanAdiGorunsunMu
        {
            get
            {
                return _onaylayanAdiGorunsunMu;
            }
            set
            {
                _onaylayanAdiGorunsunMu = value;
                _kolonAdi = "ONAYLAYANADIGORUNSUNMU";
            }
        }
        public string LogIslemNo
        {
            get
            {
                return _logIslemNo;
            }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }
        /// <summary>
        /// The audit user ids and dates are not filled in automatically. They reach a statement
        /// only when set and then recorded with SetDegisenler.
        /// </summary>
        public long IlkKayitKullaniciId
        {
            get
            {
                return _ilkKayitKullaniciId;
            }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        public long SonKayitKullaniciId
        {
            get
            {
                return _sonKayitKullaniciId;
            }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }
        public DateTime? IlkKayitTarihi
        {
            get
            {
                return _ilkKayitTarihi;
            }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }
        public DateTime? SonKayitTarihi
        {
            get
            {
                return _sonKayitTarihi;
            }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }
        public long LinkId
        {
            get
            {
                return _linkId;
            }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }
        /// <summary>
        /// Clears every pending change so the next statement starts with no columns.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The argument is upper-cased and hides the field of the same name. A pending column keeps
        /// its key with a null value; an unmarked column is ignored.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if(_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Files param under the last setter's column, replacing an earlier value for it, then
        /// empties the name. Without a setter in between, the empty name makes the call record
        /// nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if(_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if(_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi,param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Does the same as SetDegisenlerBosalt(string): it nulls an already pending column and
        /// ignores unknown ones.
        /// </summary>
        public void GetBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if(_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi,null);
            }
        }
        /// <summary>
        /// Builds the update from the SET text SqlVtIslem.GetUpdate returns, limited to the row
        /// whose ID equals _id after ObjeDonustur.KentLong.
        /// </summary>
        public string GetUpdate()
        {
            string sQuery = "";
            sQuery = SqlVtIslem.GetUpdate(_degisenObje);
            sQuery = "Update " +_tabloAdi +" SET " +  sQuery + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return sQuery;
        }
        /// <summary>
        /// Prefixes the SqlVtIslem.GetInsert text with the table name. It inserts only the pending
        /// columns, including ID only if marked.
        /// </summary>
        public string GetInsert()
        {
            string sQuery = "";
            sQuery = SqlVtIslem.GetInsert(_degisenObje);
            sQuery = "Insert INTO " +_tabloAdi  +" " + sQuery;
            return sQuery;
        }
        /// <summary>
        /// Returns SqlVtIslem's log text for the pending columns and leaves the Log property
        /// untouched.
        /// </summary>
        public string GetLog()
        {
            string _strLog = SqlVtIslem.GetLog(_degisenObje);
            return _strLog;
        }
    }
}
