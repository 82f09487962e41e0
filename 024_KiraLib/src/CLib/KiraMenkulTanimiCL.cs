/*
 * Represents a KIRAMENKULTANIMI record with change tracking for SQL generation. Scalar properties,
 * including BagimsizbolumId, GruptanimiId and Pasifmi, name their column when set, and
 * SetDegisenler files the supplied value under that name in _degisenObje. GetUpdate and GetInsert
 * put the table name in front of SqlVtIslem output built from that dictionary, while GetLog
 * returns SqlVtIslem's log text unchanged. A KiraGrupTanimiCL object can also be attached, but it
 * takes no part in the tracked columns.
 */
using System;
using System.Collections.Generic;

using System.Xml.Linq;
using System.Data.SqlClient;

namespace Kira.Lib.CLib
{
    public class KiraMenkulTanimiCL
    {
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;

        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        private string _log = "";
        private string _sonucAciklama = "";
        private string _kolonAdi = "";
        private string _tabloAdi = "KIRAMENKULTANIMI";

        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();
        private long _id = 0;
        private long _kodu = 0;
        private string _adi = "";
        private long _bagimsizbolumId = 0;
        private long _gruptanimiId = 0;
        private int _pasifmi = 0;

        /// <summary>
        /// Attached group object, kept apart from _gruptanimiId; nothing in this class keeps the
        /// two in step.
        /// </summary>
        private KiraGrupTanimiCL _grupTanimi;

        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;

        public KiraMenkulTanimiCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;

            SetDegisenlerBosalt();
        }
        // loglama
        public bool KayitVarmi { set { _kayitVarmi = value; } get { return _kayitVarmi; } }
        public bool KayitEdildimi { set { _kayitEdildimi = value; } get { return _kayitEdildimi; } }
        public bool IptalEdildimi { set { _iptalEdildimi = value; } get { return _iptalEdildimi; } }
        public string Log { set { _log = value; } get { return _log; } }
        public string SonucAciklama { set { _sonucAciklama = value; } get { return _sonucAciklama; } }
        public string TabloAdi { get { return _tabloAdi; } }
        public Dictionary<String, Object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }

        public string LogIslemNo { get { return _logIslemNo;} set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId;} set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId;} set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi;} set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi;} set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId;} set { _linkId = value; _kolonAdi = "LINKID"; } }

        public long Id { get { return _id;} set { _id = value; _kolonAdi = "ID"; } }
        public long Kodu { get { return _kodu;} set { _kodu = value; _kolonAdi = "KODU"; } }
        public string Adi { get { return _adi; } set { _adi = value; _kolonAdi = "ADI"; } }
        /// <summary>
        /// Property and column names differ for two of these: BagimsizbolumId maps to
        /// NUMBAGIMSIZBOLUMID and GruptanimiId to KIRAGRUPTANIMIID, so SetDegisenler after them
        /// records those keys, while Pasifmi records PASIFMI.
        /// </summary>
        public long BagimsizbolumId { get { return _bagimsizbolumId; } set { _bagimsizbolumId = value; _kolonAdi = "NUMBAGIMSIZBOLUMID"; } }
        public long GruptanimiId { get { return _gruptanimiId; } set { _gruptanimiId = value; _kolonAdi = "KIRAGRUPTANIMIID"; } }
        public int Pasifmi { get { return _pasifmi; } set { _pasifmi = value; _kolonAdi = "PASIFMI"; } }

        /// <summary>
        /// Its setter does not touch _kolonAdi, so a SetDegisenler call right after it records
        /// nothing new; the pending name is still whatever an earlier column setter left, or empty.
        /// </summary>
        public KiraGrupTanimiCL GrupTanimi { get { return _grupTanimi; } set { _grupTanimi = value; } }


        /// <summary>
        /// Drops every recorded column, so a later GetUpdate or GetInsert covers only columns
        /// recorded after this call.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi,null);
            }
        }

        /// <summary>
        /// Stores param exactly as passed, not the property's value; if a different value is passed
        /// than was just set, that other value is the one in the dictionary.
        /// </summary>
        public void SetDegisenler(Object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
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
            string _sonuc = "";

            _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);

            // The WHERE value comes from _id, so Id has to be set to the target row before this
            // call; with Id still at its default of 0, the clause is built from 0.
            _sonuc = "Update " + _tabloAdi + " SET " + _sonuc + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _sonuc;
        }

        public string GetInsert()
        {
            string _sonuc = "";

            _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);

            _sonuc = "Insert INTO " + _tabloAdi + " " + _sonuc;
            return _sonuc;
        }

        /// <summary>
        /// Passes the recorded-column dictionary straight to SqlVtIslem.GetLog and returns its text
        /// with no table name added.
        /// </summary>
        public string GetLog()
        {
            string _sonuc = "";

            _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);

            return _sonuc;
        }

    }

}
