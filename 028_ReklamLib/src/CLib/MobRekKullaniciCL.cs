/*
 * Keeps one MOBREKKULLANICI row in memory and builds insert and update text from the columns a
 * caller records as changed. Each column setter writes its column name into _kolonAdi, and
 * SetDegisenler files its argument under that name in _degisenObje before clearing it. GetInsert
 * and GetUpdate pass that dictionary to SqlVtIslem and add the table name, plus the Id for
 * updates. Unlike the table name in a public class with a setter, this one cannot be changed from
 * outside.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Reklam.Lib.CLib
{
    internal class MobRekKullaniciCL
    {
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        private bool _iptalEdildimi;
        private string _log;
        /// <summary>
        /// Set by each tracked setter and emptied by SetDegisenler; only the last setter before
        /// that call decides the key.
        /// </summary>
        private string _kolonAdi;
        private string _sonucAciklama;
        private string _tabloAdi;
        /// <summary>
        /// Holds only values passed to SetDegisenler; entries stay until SetDegisenlerBosalt()
        /// runs.
        /// </summary>
        private Dictionary<string, object> _degisenObje;
        private long _id;
        /// <summary>
        /// Stored as a long and recorded as DURUM, with no range check.
        /// </summary>
        private long _durum;
        private long _servisKullaniciId;
        private int _sicilTanitimYetkisiVarMi;
        private string _logIslemNo;
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private long _linkId;

        /// <summary>
        /// Ids and numbers start at zero, strings empty, dates null and the change set empty.
        /// </summary>
        public MobRekKullaniciCL()
        {
            _ilkKayitTarihi = new DateTime?();
            _sonKayitTarihi = new DateTime?();
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            _log = "";
            _kolonAdi = "";
            _sonucAciklama = "";
            _tabloAdi = "MOBREKKULLANICI";
            _degisenObje = new Dictionary<string, object>();
            _id = 0L;
            _durum = 0L;
            _servisKullaniciId = 0L;
            _sicilTanitimYetkisiVarMi = 0;
            _logIslemNo = "";
            _ilkKayitKullaniciId = 0L;
            _sonKayitKullaniciId = 0L;
            _linkId = 0L;
            _kayitVarmi = false;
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

        /// <summary>
        /// Read-only here, so GetUpdate and GetInsert always target MOBREKKULLANICI.
        /// </summary>
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }

        public Dictionary<string, object> DegisenObje
        {
            get
            {
                return _degisenObje;
            }
            // Assigning null makes SetDegisenler and both SetDegisenlerBosalt overloads throw
            // NullReferenceException.
            set
            {
                _degisenObje = value;
            }
        }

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

        public long Durum
        {
            get
            {
                return _durum;
            }
            set
            {
                _durum = value;
                _kolonAdi = "DURUM";
            }
        }

        public long ServisKullaniciId
        {
            get
            {
                return _servisKullaniciId;
            }
            set
            {
                _servisKullaniciId = value;
                _kolonAdi = "SERVISKULLANICIID";
            }
        }

        public int SicilTanitimYetkisiVarMi
        {
            get
            {
                return _sicilTanitimYetkisiVarMi;
            }
            set
            {
                _sicilTanitimYetkisiVarMi = value;
                _kolonAdi = "SICILTANITIMYETKISIVARMI";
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

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The argument hides the field; an existing entry keeps its key with a null value, a
        /// missing one is not added, and keys must match exactly.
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

        /// <summary>
        /// Call right after a tracked setter: ServisKullaniciId = 5 then SetDegisenler(5) stores 5
        /// under SERVISKULLANICIID. Without a setter first, the empty name adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// The Where clause uses _id converted by ObjeDonustur.KentLong, not any ID entry in the
        /// change set.
        /// </summary>
        public string GetUpdate()
        {
            string str1 = SqlVtIslem.GetUpdate(_degisenObje);
            return "Update " + _tabloAdi + " SET " + str1 + " Where ID = " + ObjeDonustur.KentLong(_id);
        }

        /// <summary>
        /// Only columns recorded through SetDegisenler appear after Insert INTO and the table name.
        /// </summary>
        public string GetInsert()
        {
            string str1 = SqlVtIslem.GetInsert(_degisenObje);
            return "Insert INTO " + _tabloAdi + " " + str1;
        }

        public string GetLog()
        {
            string src = SqlVtIslem.GetLog(_degisenObje);
            return src;
        }
    }
}
