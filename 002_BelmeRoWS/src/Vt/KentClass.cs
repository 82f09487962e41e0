/*
 * Base entity for database records that builds SQL from a dictionary of changed columns. Each
 * audited property's setter records its column name in _kolonAdi. The caller must then call
 * SetDegisenler with the value, which stores the value under that upper-cased column name and
 * clears _kolonAdi. For example, Id = 5 followed by SetDegisenler(5) yields DegisenObje["ID"] = 5.
 * GetUpdate, GetInsert and GetLog pass the dictionary to SqlVtIslem. TabloAdi must be set first,
 * because it is formatted straight into the statement.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace BelmeRo.WS.Vt
{
    [Serializable]
    public class KentClass
    {
        public KentClass()
        {
            // Every dictionary operation below assumes a non-null dictionary, so assigning null to
            // DegisenObje makes them throw.
            DegisenObje = new Dictionary<string, object>();
        }
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        private bool _iptalEdildimi;
        private string _log;
        private string _sonucAciklama;
        /// <summary>
        /// The column waiting for its value. Setters write it and SetDegisenler consumes it. It
        /// stays null until a setter runs or it is assigned.
        /// </summary>
        private string _kolonAdi;
        private string _tabloAdi;
        private Dictionary<string, object> _degisenObje;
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

        public string KolonAdi
        {
            get
            {
                return _kolonAdi;
            }

            set
            {
                _kolonAdi = value;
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

        public Dictionary<string, object> DegisenObje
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



        long _id;
        long _ilkKayitKullaniciId;
        long _sonKayitKullaniciId;
        DateTime? _ilkKayitTarihi;
        DateTime? _sonKayitTarihi;
        long _linkId;

        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                // Only the column name is recorded here. The value reaches the change set only
                // through a following SetDegisenler call.
                _kolonAdi = "ID";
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
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Keeps the column in the change set but sets its value to null. This happens only if the
        /// column was already present; for example, "linkId" nulls the existing "LINKID" entry.
        /// </summary>
        public void SetDegisenlerBosalt(string kolonAdi)
        {
            if (_degisenObje.ContainsKey(kolonAdi.ToUpper()))
            {
                _degisenObje.Remove(kolonAdi.ToUpper());
                _degisenObje.Add(kolonAdi.ToUpper(), null);
            }
        }
        /// <summary>
        /// Replaces any earlier value for the pending column. If no column is pending, for instance
        /// on a second call with no setter in between, nothing is added. If _kolonAdi is still
        /// null, the first ToUpper throws.
        /// </summary>
        public void SetDegisenler(object param)
        {
            if (_degisenObje.ContainsKey(_kolonAdi.ToUpper()))
                _degisenObje.Remove(_kolonAdi.ToUpper());
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi.ToUpper(), param);
            _kolonAdi = "";
        }
        public string GetUpdate()
        {
            string degisenler = SqlVtIslem.GetUpdate(_degisenObje);
            // Produces "UPDATE table SET … WHERE ID = n". The row is chosen only by Id, so Id must
            // hold the record's key.
            degisenler = string.Format("UPDATE {0} SET {1} WHERE ID = {2}", _tabloAdi, degisenler, ObjeDonustur.KentLong(Id));
            return degisenler;
        }
        public string GetInsert()
        {
            string degisenler = SqlVtIslem.GetInsert(_degisenObje);
            degisenler = string.Format("INSERT INTO {0} {1}", _tabloAdi, degisenler);
            return degisenler;
        }
        public string GetLog()
        {
            string degisenler = SqlVtIslem.GetLog(_degisenObje);
            return degisenler;
        }


    }
}
