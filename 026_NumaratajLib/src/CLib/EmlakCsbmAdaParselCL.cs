/*
 * Represents one row of the EMLAKCSBMADAPARSEL table and tracks which columns were set so they can
 * become SQL text. Each property setter stores its value and records the matching column name in
 * _kolonAdi. A following SetDegisenler call saves the given value under that name in _degisenObje
 * and clears _kolonAdi. GetUpdate, GetInsert and GetLog pass that dictionary to SqlVtIslem, so
 * only columns recorded this way reach their output.
 */
#region Kütüphaneler
using System;
using Kent.Common;
using System.Collections.Generic;
using System.Data.Common;


using BelmeRo.Lib.Vt;
#endregion
namespace Numarataj.Lib.CLib
{
    public class EmlakCsbmAdaParselCL
    {
        #region Özellikler
        DateTime? _ilkKayitTarihi;
        DateTime? _sonKayitTarihi;
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        String _log = "";
        String _sonucAciklama = "";
        String _kolonAdi = "";
        String _tabloAdi = "EMLAKCSBMADAPARSEL";
        /// <summary>
        /// Maps column names to changed values; apart from the table name and _id, it is the only
        /// input to GetUpdate, GetInsert and GetLog.
        /// </summary>
        Dictionary<String, Object> _degisenObje = new Dictionary<string, object>();
        long _id = 0;
        long _csmbId = 0;
        long _ada = 0;
        String _parsel = "";
        int _pasifmi = 0;
        String _logIslemNo = "";
        long _ilkKayitKullaniciId = 0;
        long _sonKayitKullaniciId = 0;
        long _linkId = 0;
        #endregion

        #region Constructur
        /// <summary>
        /// Starts with an empty change map, so no column counts as changed until SetDegisenler is
        /// called.
        /// </summary>
        public EmlakCsbmAdaParselCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #endregion

        #region Genel Özellikler
        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public String Log { get { return _log; } set { _log = value; } }
        public String SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public String TabloAdi { get { return _tabloAdi; } }
        public Dictionary<String, Object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }
        #endregion
        public String LogIslemNo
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
            set { _linkId = value;_kolonAdi = "LINKID";}
        }
        public long Id
        {
            get { return _id; }
            set { _id = value;_kolonAdi = "ID";}
        }
        /// <summary>
        /// CsmbId maps to the NUMCSBMID column, and Ada and Parsel map to TAPUMUDADA and
        /// TAPUMUDPARSEL; Parsel is a String while Ada is a long.
        /// </summary>
        public long CsmbId
        {
            get { return _csmbId; }
            set { _csmbId = value;_kolonAdi = "NUMCSBMID";}
        }
        public long Ada
        {
            get { return _ada; }
            set { _ada = value;_kolonAdi = "TAPUMUDADA";}
        }
        public String Parsel
        {
            get { return _parsel; }
            set { _parsel = value; _kolonAdi = "TAPUMUDPARSEL"; }
        }
        public int Pasifmi
        {
            get { return _pasifmi; }
            set { _pasifmi = value;_kolonAdi = "PASIFMI";}
        }
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the _kolonAdi field, so only the name passed in is looked up. If the
        /// key exists, its value becomes null and the entry stays; if not, the map is unchanged.
        /// Keys are compared case-sensitively.
        /// </summary>
        public void SetDegisenlerBosalt(String _kolonAdi)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Must follow a property setter, which sets _kolonAdi; this call stores param under that
        /// name and replaces any earlier value. Example: setting Ada = 12 sets _kolonAdi to
        /// TAPUMUDADA, then SetDegisenler(12) stores TAPUMUDADA with value 12 and clears _kolonAdi.
        /// If two properties are set first, only the second column name is kept. If no setter came
        /// before, the name is empty and nothing is added.
        /// </summary>
        public void SetDegisenler(Object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Has the same effect as SetDegisenlerBosalt(String): an existing key gets a null value,
        /// and a missing key stays absent.
        /// </summary>
        public void GetBosalt(String _kolonAdi)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Wraps the SET text from SqlVtIslem.GetUpdate in an UPDATE on _tabloAdi for the row whose
        /// ID equals _id, so Id must hold the row's key before this call.
        /// </summary>
        public String GetUpdate()
        {
            String _sql = "";
            _sql = SqlVtIslem.GetUpdate(_degisenObje);
            _sql = "Update " + _tabloAdi + " SET " + _sql + " Where ID = " + ObjeDonustur.KentLong(_id);
            return _sql;
        }
        /// <summary>
        /// Puts INSERT INTO and the table name in front of the text from SqlVtIslem.GetInsert; _id
        /// is not added here, so an ID column appears only if it was recorded in the change map.
        /// </summary>
        public String GetInsert()
        {
            String _sql = "";
            _sql = SqlVtIslem.GetInsert(_degisenObje);
            _sql = "Insert INTO " + _tabloAdi + " " + _sql;
            return _sql;
        }
        public String GetLog()
        {
            String _deger = SqlVtIslem.GetLog(_degisenObje);
            return _deger;
        }
    }
}
