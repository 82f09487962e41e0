/*
 * Records which columns of one BVKBEYANDETAYYANGINSIGORTA row a caller has changed and turns them
 * into SQL text. Each property setter stores its value and puts that column's name in _kolonAdi.
 * The caller must then call SetDegisenler with the value, which moves the name and value into
 * _degisenObje and clears the pending name. GetInsert, GetUpdate and GetLog read only that map, so
 * a property set without a following SetDegisenler never reaches the generated statements.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace GenThk.Lib.CLib
{
    public class BvkBeyanDetayYanginSigortaCL
    {
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private string _log = "";
        /// <summary>
        /// Pending column name, written by the last property setter and used up by SetDegisenler.
        /// Only one name can be pending at a time, so setting two properties before one
        /// SetDegisenler call records just the second.
        /// </summary>
        private string _kolonAdi = "";
        private string _sonucAciklama = "";
        private string _tabloAdi = "BVKBEYANDETAYYANGINSIGORTA";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _beyanId = 0;
        private string _donem = "";
        private decimal _matrah = 0;
        private int _taksitSayisi = 0;

        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;

        public BvkBeyanDetayYanginSigortaCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }
        #region Get Set
        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public string Log { get { return _log; } set { _log = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public string TabloAdi { get { return _tabloAdi; } set { _tabloAdi = value; } }
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }
        public long BeyanId { get { return _beyanId; } set { _beyanId = value; _kolonAdi = "BVKBEYANID"; } }
        public string Donem { get { return _donem; } set { _donem = value; _kolonAdi = "DONEM"; } }
        public decimal Matrah { get { return _matrah; } set { _matrah = value; _kolonAdi = "MATRAH"; } }
        public int TaksitSayisi { get { return _taksitSayisi; } set { _taksitSayisi = value; _kolonAdi = "TAKSITSAYISI"; } }

        public string LogIslemNo { get { return _logIslemNo; } set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }
        #endregion

        #region Degisenler
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // ToUpper follows the current culture. Under a Turkish culture a lower-case i becomes
            // a dotted capital and will not match keys such as TAKSITSAYISI, so pass names already
            // in upper case.
            _kolonAdi = _kolonAdi.ToUpper();

            // The parameter hides the _kolonAdi field, so the pending name is left alone. A
            // recorded column keeps its key but its value becomes null, and a name that was never
            // recorded is ignored.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // Example: after Matrah = 1500, SetDegisenler(1500m) stores MATRAH → 1500, and a
            // repeat call for the same column replaces that entry. The stored value is param, not
            // the field, and with no setter since the last call the name is empty and nothing is
            // stored.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        #endregion

        #region Query
        public string GetUpdate()
        {
            string sqlstr = "";

            sqlstr = SqlVtIslem.GetUpdate(_degisenObje);

            // The WHERE clause always uses the _beyanId field, even if BeyanId was never recorded
            // through SetDegisenler. With the default 0 it filters on whatever
            // ObjeDonustur.KentLong makes of 0.
            sqlstr = "Update " + _tabloAdi + " SET " + sqlstr +
                     " Where BVKBEYANID = " + ObjeDonustur.KentLong(_beyanId);

            return sqlstr;
        }

        public string GetInsert()
        {
            string sqlstr = "";

            sqlstr = SqlVtIslem.GetInsert(_degisenObje);

            sqlstr = "Insert INTO " + _tabloAdi + " " + sqlstr;

            return sqlstr;
        }

        public string GetLog()
        {
            string sqlstr = SqlVtIslem.GetLog(_degisenObje);

            return sqlstr;
        }



        #endregion
    }
}
