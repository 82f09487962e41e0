/*
 * Holds one row of the NUMBINAPARSEL table, which ties a building id to a map sheet, block and
 * parcel for a given year, and records which columns changed. It uses the same handoff as
 * NumBinaCL. A column setter stores the value and leaves its column name in _kolonAdi, and
 * SetDegisenler moves that name and a value into _degisenObje. GetInsert and GetUpdate turn the
 * map into SQL for this table.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;


namespace Numarataj.Lib.CLib
{
    /// <summary>
    /// Serialization carries the change map and the pending column name along with the values.
    /// </summary>
    [Serializable()]
    public class NumBinaParselCL
    {

        public NumBinaParselCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        #region "Standart fonksiyonlar"
        private bool _kayitVarmi = false;
        public bool KayitVarmi
        {
            set
            {
                _kayitVarmi = value;
            }
            get
            {
                return _kayitVarmi;
            }
        }

        private bool _kayitEdildimi = false;
        public bool KayitEdildimi
        {
            set
            {
                _kayitEdildimi = value;
            }
            get
            {
                return _kayitEdildimi;
            }
        }

        private bool _iptalEdildimi = false;
        public bool IptalEdildimi
        {
            set
            {
                _iptalEdildimi = value;
            }
            get
            {
                return _iptalEdildimi;
            }
        }

        private string _sonucAciklama = "";
        public string SonucAciklama
        {
            set
            {
                _sonucAciklama = value;
            }
            get
            {
                return _sonucAciklama;
            }
        }

        private string _log = "";
        public string Log
        {
            set
            {
                _log = value;
            }
            get
            {
                return _log;
            }
        }


        /// <summary>
        /// Pending column name left by the last column setter; SetDegisenler consumes it and resets
        /// it to empty.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "NUMBINAPARSEL";
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }

        /// <summary>
        /// Upper-case column name to value; each key appears at most once, since SetDegisenler
        /// removes before adding.
        /// </summary>
        private Dictionary<string, Object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// Replacing the map with null makes later SetDegisenler and SetDegisenlerBosalt calls
        /// throw.
        /// </summary>
        public Dictionary<string, Object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }




        #endregion "Standart fonksiyonlar"

        #region "Kolon Özellikleri:"
        /// <summary>
        /// Id is also the row key that GetUpdate puts in its Where clause.
        /// </summary>
        private Int64 _id = 0;
        public Int64 Id
        {
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// The column is YILI, not YIL, so search for that string when tracing the year in SQL.
        /// </summary>
        private int _yil = 0;
        public int Yil
        {
            set
            {
                _yil = value;
                _kolonAdi = "YILI";
            }
            get
            {
                return _yil;
            }
        }

        /// <summary>
        /// Points to the Id of a NumBinaCL row, the building this parcel entry belongs to.
        /// </summary>
        private Int64 _numBinaid = 0;
        public Int64 NumBinaid
        {
            set
            {
                _numBinaid = value;
                _kolonAdi = "NUMBINAID";
            }
            get
            {
                return _numBinaid;
            }
        }

        private string _pafta = "";
        public string Pafta
        {
            set
            {
                _pafta = value;
                _kolonAdi = "PAFTA";
            }
            get
            {
                return _pafta;
            }
        }
        private Int64 _ada = 0;
        public Int64 Ada
        {
            set
            {
                _ada = value;
                _kolonAdi = "ADA";
            }
            get
            {
                return _ada;
            }
        }
        /// <summary>
        /// Parsel is Int64 here but a string in NumBinaCL, so copying between the two needs a
        /// conversion.
        /// </summary>
        private Int64 _parsel = 0;
        public Int64 Parsel
        {
            set
            {
                _parsel = value;
                _kolonAdi = "PARSEL";
            }
            get
            {
                return _parsel;
            }
        }
        private string _logIslemNo = "";
        public string LogIslemNo
        {
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
            get
            {
                return _logIslemNo;
            }
        }

        private Int64 _ilkKayitKullaniciId = 0;
        public Int64 IlkKayitKullaniciId
        {
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
            get
            {
                return _ilkKayitKullaniciId;
            }
        }

        private Int64 _sonKayitKullaniciId = 0;
        public Int64 SonKayitKullaniciId
        {
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
            get
            {
                return _sonKayitKullaniciId;
            }
        }

        private DateTime? _ilkKayitTarihi;
        public DateTime? IlkKayitTarihi
        {
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
            get
            {
                return _ilkKayitTarihi;
            }
        }
        private DateTime? _sonKayitTarihi;
        public DateTime? SonKayitTarihi
        {
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
            get
            {
                return _sonKayitTarihi;
            }
        }

        private Int64 _linkId = 0;
        public Int64 LinkId
        {
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
            get
            {
                return _linkId;
            }
        }
        /// <summary>
        /// UavtLog names no column and so is never written by the generated SQL.
        /// </summary>
        private Int64 _uavtLog = 0;
        public Int64 UavtLog
        {
            set
            {
                _uavtLog = value;
            }
            get
            {
                return _uavtLog;
            }
        }

        #endregion "Class Ait Say Özellikleri"


        #region "Standart fonksiyonlar"
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter hides the field. A name already in the map gets a null value and keeps its
        /// key, and a missing name is ignored; a null argument throws.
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
        /// Example: after Ada = 7, SetDegisenler(7) stores ADA→7 and empties the pending name, so a
        /// second call without a setter stores nothing.
        /// </summary>
        public void SetDegisenler(Object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            _kolonAdi = "";
        }

        /// <summary>
        /// Uses the current Id in the Where clause and leaves the map as it is; clear it after
        /// saving.
        /// </summary>
        public string GetUpdate()
        {
            string SQL = "";

            SQL = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            SQL = "Update " + _tabloAdi + " SET " + SQL + " Where ID = " + ObjeDonustur.KentLong(_id);

            return SQL;
        }

        public string GetInsert()
        {
            string SQL = "";

            SQL = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            SQL = "Insert INTO " + _tabloAdi + " " + SQL;

            return SQL;
        }

        /// <summary>
        /// Returns SqlVtIslem's text for the change map without adding a table name.
        /// </summary>
        public string GetLog()
        {
            string SQL = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);

            return SQL;
        }
        #endregion
    }



}
