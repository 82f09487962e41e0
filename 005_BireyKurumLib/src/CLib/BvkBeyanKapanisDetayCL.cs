/*
 * Holds one row of the BVKBEYANKAPANISDETAY table in memory and turns the columns a caller marks
 * as changed into SQL text. Each column property setter stores its value and leaves that column's
 * name in _kolonAdi. A following SetDegisenler call files the name with a value in the
 * _degisenObje dictionary, then clears the name. GetUpdate, GetInsert and GetLog hand that
 * dictionary to SqlVtIslem, so only marked columns reach the generated statement or log string.
 * Callers must pair each setter with its SetDegisenler call before touching another property, and
 * must empty the dictionary between unrelated statements.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;

namespace BireyKurum.Lib.CLib
{
    /// <summary>
    /// KayitVarmi, KayitEdildimi, IptalEdildimi, Log and SonucAciklama are plain storage: no method
    /// in this class reads them, and setting them names no column.
    /// </summary>
    public class BvkBeyanKapanisDetayCL
    {
        private DateTime? _vadeTarihi,_tahakkukTarihi,_ilkKayitTarihi,_sonKayitTarihi;
        private bool _kayitVarmi = false,_kayitEdildimi = false,_iptalEdildimi = false;
        /// <summary>
        /// _kolonAdi is the hand-off between a setter and SetDegisenler. It holds the column of the
        /// most recent setter call and goes back to an empty string once SetDegisenler has used it.
        /// </summary>
        private string _log = "",_sonucAciklama = "",_kolonAdi = "";
        private long _id = 0,_beyanKapanisBaslikId = 0,_detaySira = 0,_tahakkukDetayId = 0,_ilkKayitKullaniciId = 0,_sonKayitKullaniciId = 0,_linkId = 0;
        private decimal _borcTutar = 0,_borcKdv = 0,_borcToplam = 0,_borcGecikme = 0;
        private string _aciklama = "";
        /// <summary>
        /// Used as the table name in both generated statements. It can be changed through TabloAdi,
        /// which records nothing in _degisenObje.
        /// </summary>
        private string _tabloAdi = "BVKBEYANKAPANISDETAY";
        /// <summary>
        /// Pending column changes keyed by column name. Each value is what SetDegisenler or
        /// SetDegisenlerBosalt(string) put there, which need not equal the property's current
        /// value.
        /// </summary>
        private Dictionary<string,object> _degisenObje = new Dictionary<string,object>();
        private string _logIslemNo = "";
        /// <summary>
        /// Starts with every flag false and no pending changes, so a new object produces statements
        /// only for columns marked afterwards.
        /// </summary>
        public BvkBeyanKapanisDetayCL()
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
        public string SonucAciklama
        {
            get
            {
                return _sonucAciklama;
            }
            set
            {
                _sonucAciklama = value;
            }
        }
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
            set
            {
                _tabloAdi = value;
            }
        }
        /// <summary>
        /// Assigning a dictionary makes every later SetDegisenler call and generated statement work
        /// on that same instance, shared with the caller. Assigning null makes those later calls
        /// throw.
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
        /// Setting Id names the ID column like any other property. GetUpdate still reads _id
        /// directly for its WHERE clause, whether or not ID was recorded.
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
        public long BeyanKapanisBaslikId
        {
            get
            {
                return _beyanKapanisBaslikId;
            }
            set
            {
                _beyanKapanisBaslikId = value;
                _kolonAdi = "BVKBEYANKAPANISBASLIKID";
            }
        }
        public long DetaySira
        {
            get
            {
                return _detaySira;
            }
            set
            {
                _detaySira = value;
                _kolonAdi = "DETAYSIRA";
            }
        }
        public long TahakkukDetayId
        {
            get
            {
                return _tahakkukDetayId;
            }
            set
            {
                _tahakkukDetayId = value;
                _kolonAdi = "BVKTAHAKKUKDETAYID";
            }
        }
        /// <summary>
        /// Example: BorcTutar = 250m followed by SetDegisenler(250m) leaves BORCTUTAR -&gt; 250
        /// pending. Setting BorcKdv before that call would file the value under BORCKDV instead,
        /// because each setter overwrites _kolonAdi.
        /// </summary>
        public decimal BorcTutar
        {
            get
            {
                return _borcTutar;
            }
            set
            {
                _borcTutar = value;
                _kolonAdi = "BORCTUTAR";
            }
        }
        public decimal BorcKdv
        {
            get
            {
                return _borcKdv;
            }
            set
            {
                _borcKdv = value;
                _kolonAdi = "BORCKDV";
            }
        }
        public decimal BorcToplam
        {
            get
            {
                return _borcToplam;
            }
            set
            {
                _borcToplam = value;
                _kolonAdi = "BORCTOPLAM";
            }
        }
        public decimal BorcGecikme
        {
            get
            {
                return _borcGecikme;
            }
            set
            {
                _borcGecikme = value;
                _kolonAdi = "BORCGECIKME";
            }
        }
        public string Aciklama
        {
            get
            {
                return _aciklama;
            }
            set
            {
                _aciklama = value;
                _kolonAdi = "ACIKLAMA";
            }
        }
        public DateTime? VadeTarihi
        {
            get
            {
                return _vadeTarihi;
            }
            set
            {
                _vadeTarihi = value;
                _kolonAdi = "VADETARIHI";
            }
        }
        public DateTime? TahakkukTarihi
        {
            get
            {
                return _tahakkukTarihi;
            }
            set
            {
                _tahakkukTarihi = value;
                _kolonAdi = "TAHAKKUKTARIHI";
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
        /// Empties the pending changes. Without this call, columns marked for one statement are
        /// carried into the next GetUpdate or GetInsert.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the _kolonAdi field, so the setter hand-off is left alone. A column
        /// already pending keeps its key but its value becomes null; a column never marked is
        /// ignored, so no key is added. Example: with BORCKDV -&gt; 18 pending,
        /// SetDegisenlerBosalt("borckdv") leaves BORCKDV -&gt; null.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if(_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi,null);
            }
        }
        /// <summary>
        /// Files param under the column named by the last setter, replacing any earlier value for
        /// that column, then clears the name. With no setter since the previous call the name is
        /// empty and nothing is recorded, so a second call after one setter has no effect.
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
        /// Wraps the SET text that SqlVtIslem.GetUpdate builds from the pending columns into a
        /// statement on _tabloAdi. The statement targets the row whose ID equals _id, passed
        /// through ObjeDonustur.KentLong.
        /// </summary>
        public string GetUpdate()
        {
            string sQuery = "";
            sQuery = SqlVtIslem.GetUpdate(_degisenObje);
            sQuery = "Update " + _tabloAdi + " SET " +  sQuery + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return sQuery;
        }
        /// <summary>
        /// Puts the table name in front of whatever SqlVtIslem.GetInsert returns for the pending
        /// columns. ID is part of the insert only if it was marked through Id and SetDegisenler.
        /// </summary>
        public string GetInsert()
        {
            string sQuery = "";
            sQuery = SqlVtIslem.GetInsert(_degisenObje);
            sQuery = "Insert INTO " + _tabloAdi + " " + sQuery;
            return sQuery;
        }
        /// <summary>
        /// Delegates to SqlVtIslem.GetLog over the same pending columns. It neither reads nor
        /// writes the Log property.
        /// </summary>
        public string GetLog()
        {
            string _strLog = SqlVtIslem.GetLog(_degisenObje);
            return _strLog;
        }
    }
}
