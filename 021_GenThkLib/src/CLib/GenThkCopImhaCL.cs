/*
 * Holds one GENTHKCOPIMHA row in typed fields and builds SQL text from a dictionary of changed
 * columns. Each column property setter stores its value and remembers its column name in
 * _kolonAdi. A following SetDegisenler(param) call files param under that name in _degisenObje and
 * clears the name, so each setter and its SetDegisenler call must come as a pair with no other
 * column setter between them. GetInsert, GetUpdate and GetLog pass the dictionary to SqlVtIslem
 * and wrap the result with the table name, and for updates with the Id field. Clearing the
 * dictionary starts a new change set.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace GenThk.Lib.CLib
{
    public class GenThkCopImhaCL
    {
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";

        /// <summary>
        /// Pending column name, written by every column setter and consumed and reset by
        /// SetDegisenler. If two setters run before one SetDegisenler call, only the second column
        /// is recorded.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "GENTHKCOPIMHA";
        /// <summary>
        /// Changed columns, keyed by upper-case column name. Only values passed to SetDegisenler
        /// land here, not the backing fields, so a field set without SetDegisenler never reaches
        /// the generated SQL.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private Int64 _id = 0;
        private Int64 _bolgeId = 0;
        private Int64 _sicilId = 0;
        private Int64 _vergiKalemiId = 0;
        private int _yili = 0;
        private Int64 _sira = 0;
        private Int64 _beyanId = 0;
        private DateTime? _tarih;
        private int _saat = 0;
        private int _dakika = 0;
        private Int64 _fiyatGrubuId = 0;
        private string _plakaNo = "";
        private decimal _miktar = 0;
        private string _soforAdi = "";
        private string _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private Int64 _linkId = 0;

        public GenThkCopImhaCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            // The dictionary is already empty when it is created, so this only makes the starting
            // state match a later SetDegisenlerBosalt() call.
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// Replacing the dictionary changes what every SQL builder below reads. Setting it to null
        /// makes those methods throw NullReferenceException.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// GetUpdate reads this field directly for its WHERE part. Calling SetDegisenler right
        /// after setting Id also puts ID among the changed columns.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        
        public Int64 BolgeId
        {
            get { return _bolgeId; }
            set { _bolgeId = value; _kolonAdi = "SBTBOLGEID"; }
        }
        
        public Int64 SicilId
        {
            get { return _sicilId; }
            set { _sicilId = value; _kolonAdi = "BVKSICILID"; }
        }
        
        public Int64 VergiKalemiId
        {
            get { return _vergiKalemiId; }
            set { _vergiKalemiId = value; _kolonAdi = "SBTVERGIKALEMIID"; }
        }
        
        public int Yili
        {
            get { return _yili; }
            set { _yili = value; _kolonAdi = "YILI"; }
        }
        
        public Int64 Sira
        {
            get { return _sira; }
            set { _sira = value; _kolonAdi = "SIRA"; }
        }
        
        public Int64 FiyatGrubuId
        {
            get { return _fiyatGrubuId; }
            set { _fiyatGrubuId = value; _kolonAdi = "SBTFIYATGRUBUID"; }
        }
        
        public Int64 BeyanId
        {
            get { return _beyanId; }
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
        }
        
        public DateTime? Tarih
        {
            get { return _tarih; }
            set { _tarih = value; _kolonAdi = "TARIH"; }
        }
        
        public int Saat
        {
            get { return _saat; }
            set { _saat = value; _kolonAdi = "SAAT"; }
        }
        
        public int Dakika
        {
            get { return _dakika; }
            set { _dakika = value; _kolonAdi = "DAKIKA"; }
        }
        
        public string PlakaNo
        {
            get { return _plakaNo; }
            set { _plakaNo = value; _kolonAdi = "PLAKANO"; }
        }
        
        public decimal Miktar
        {
            get { return _miktar; }
            set { _miktar = value; _kolonAdi = "MIKTAR"; }
        }
        
        public string SoforAdi
        {
            get { return _soforAdi; }
            set { _soforAdi = value; _kolonAdi = "SOFORADI"; }
        }
        
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }

        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        
        public Int64 SonKayitKullaniciId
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
        
        public Int64 LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        /// <summary>
        /// Drops every tracked column, so the next GetInsert or GetUpdate sees only changes
        /// recorded after this call.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps a tracked column but nulls its value. For example, with MIKTAR recorded as 5,
        /// passing "miktar" leaves key MIKTAR with null, and a name not yet tracked is ignored
        /// rather than added. The parameter hides the field of the same name, so the pending column
        /// is left as it was.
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
        /// Records param, not the property's stored value, under the pending column. With no setter
        /// since the last call the name is empty and nothing is added. A second call for the same
        /// column replaces the earlier value.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // The existing key is removed first because Dictionary.Add throws on a key that is
            // already present.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Resetting here means a stray later call records nothing, instead of overwriting the
            // last column again.
            _kolonAdi = "";
        }

        /// <summary>
        /// Same effect as SetDegisenlerBosalt(string): an existing key stays with a null value, and
        /// an unknown key is skipped.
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

        /// <summary>
        /// The SET part comes entirely from SqlVtIslem.GetUpdate over the changed columns. The row
        /// is chosen by the current _id field converted with ObjeDonustur.KentLong, not by any ID
        /// entry in the dictionary. For example, with PLAKANO recorded and Id 42, the text is
        /// "Update GENTHKCOPIMHA SET " plus that clause plus " Where ID = " plus KentLong's text
        /// for 42.
        /// </summary>
        public string GetUpdate()
        {
            string strsql = "";

            strsql = SqlVtIslem.GetUpdate(_degisenObje);
            strsql = "Update " + _tabloAdi + " SET " + strsql + " Where ID = " + ObjeDonustur.KentLong(_id);
            return strsql;
        }

        /// <summary>
        /// The column and value list comes wholly from SqlVtIslem.GetInsert, and this method only
        /// prefixes the table name. ID is part of the insert only if it was recorded through
        /// SetDegisenler.
        /// </summary>
        public string GetInsert()
        {
            string strsql = "";

            strsql = SqlVtIslem.GetInsert(_degisenObje);
            strsql = "Insert INTO " + _tabloAdi + " " + strsql;

            return strsql;
        }

        /// <summary>
        /// Hands the same changed-column dictionary to SqlVtIslem.GetLog and adds nothing of its
        /// own.
        /// </summary>
        public string GetLog()
        {
            string strsql = SqlVtIslem.GetLog(_degisenObje);

            return strsql;
        }
    }
}
