/*
 * Builds SQL text for one row of the EMLAKYETKI table from columns a caller marks as changed. Each
 * data property setter stores its value and writes a column name into _kolonAdi. That name does
 * not always match the property name. SetDegisenler registers the pending name with a value in
 * _degisenObje, and the SQL builders pass that dictionary to SqlVtIslem and prefix the fixed table
 * name. GetBosalt and the string overload of SetDegisenlerBosalt null out an already registered
 * column.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace Emlak.Lib.CLib
{
    /// <summary>
    /// Emlak Yetki bilgilerini tutoran obje class
    /// </summary>
    public class EmlakYetkiCL
    {
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        /// <summary>
        /// This field has no initializer, so LogIslemNo reads as null until assigned, while the
        /// other strings start empty.
        /// </summary>
        string _logIslemNo;
        string _log = "";
        string _sonucAciklama = "";
        /// <summary>
        /// _kolonAdi is the single pending column between a setter and SetDegisenler. Each setter
        /// overwrites it, so call SetDegisenler after every setter.
        /// </summary>
        string _kolonAdi = "";
        string _tabloAdi = "EMLAKYETKI";
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();


        /// <summary>
        /// Resets the three status flags and clears the change dictionary.
        /// </summary>
        public EmlakYetkiCL()
        {
            KayitVarmi = false;
            KayitEdildimi = false;
            IptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi
        {
            set { _kayitVarmi = value; }
            get { return _kayitVarmi; }
        }

        public bool KayitEdildimi
        {
            set { _kayitEdildimi = value; }
            get { return _kayitEdildimi; }
        }

        public bool IptalEdildimi
        {
            set { _iptalEdildimi = value; }
            get { return _iptalEdildimi; }
        }
        /// <summary>
        /// Log bilgisi
        /// </summary>
        public string Log
        {
            set { _log = value; }
            get { return _log; }
        }
        public string SonucAciklama
        {
            set { _sonucAciklama = value; }
            get { return _sonucAciklama; }
        }
        /// <summary>
        /// Table Adı Seçilir.
        /// </summary>
        public string TabloAdi
        {
            // Read-only, so statements from this class always name EMLAKYETKI.
            get { return _tabloAdi; }
        }
        /// <summary>
        /// Returns the live dictionary. Assigning a new one replaces the map used by the register,
        /// clear and SQL methods.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            set { _degisenObje = value; }
            get { return _degisenObje; }
        }



        long _id = 0;
        /// <summary>
        /// Item id
        /// </summary>
        public long Id
        {
            // The value feeds GetUpdate's WHERE clause. The setter also records ID, so a
            // SetDegisenler call right after would add ID to the SET list.
            set { _id = value; _kolonAdi = "ID"; }
            get { return _id; }
        }

        long _kullaniciId = 0;
        public long KullaniciId
        {
            // The property is KullaniciId, but the column name recorded is SERVISKULLANICIID.
            // Clearing it by name needs that key.
            set { _kullaniciId = value; _kolonAdi = "SERVISKULLANICIID"; }
            get { return _kullaniciId; }
        }

        int _beyanduzeltme = 0;
        public int Beyanduzeltme
        {
            // The key recorded is BEYANDUZETME exactly. GetBosalt or SetDegisenlerBosalt only
            // match that spelling.
            set { _beyanduzeltme = value; _kolonAdi = "BEYANDUZETME"; }
            get { return _beyanduzeltme; }
        }

        int _farkTahakkukVarmı = 0;
        public int FarkTahakkukVarmı
        {
            // These int properties use the dotless ı in their names as they stand. Their recorded
            // keys are plain upper-case literals such as FARKTAHAKKUKVARMI.
            set { _farkTahakkukVarmı = value; _kolonAdi = "FARKTAHAKKUKVARMI"; }
            get { return _farkTahakkukVarmı; }
        }

        int _takbisyetkisVarmı=0;
        public int TakbisyetkisVarmı
        {
            // The property name has "Yetkis", but the key recorded is TAKBISYETKISIVARMI, which
            // has an extra I.
            set { _takbisyetkisVarmı = value; _kolonAdi = "TAKBISYETKISIVARMI"; }
            get { return _takbisyetkisVarmı; }
        }

        int _rayicyetki = 0;
        public int Rayicyetki
        {
            // For example, Rayicyetki = 1 then SetDegisenler(1) registers RAYICYETKI→1.
            set { _rayicyetki = value; _kolonAdi = "RAYICYETKI"; }
            get { return _rayicyetki; }
        }
        int _ikiyilarasiTahakkukVarmı = 0;
        public int IkiyilarasiTahakkukVarmı
        {
            set { _ikiyilarasiTahakkukVarmı = value; _kolonAdi = "IKIYILARASITAHAKKUKVARMI"; }
            get { return _ikiyilarasiTahakkukVarmı; }
        }

        int _aktifYilYetkisVarmı = 0;
        public int AktifYilYetkisVarmı
        {
            // As with TakbisyetkisVarmı, the key recorded is AKTIFYILYETKISIVARMI, not a copy of
            // the property name.
            set { _aktifYilYetkisVarmı = value; _kolonAdi = "AKTIFYILYETKISIVARMI"; }
            get { return _aktifYilYetkisVarmı; }
        }

        public string LogIslemNo
        {
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
            get { return _logIslemNo; }
        }

        long _ilkKayitKullaniciId = 0;
        /// <summary>
        /// Ilk Kayit Kullanicisi
        /// </summary>
        public long IlkKayitKullaniciId
        {
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
            get { return _ilkKayitKullaniciId; }
        }



        long _sonKayitKullaniciId = 0;
        /// <summary>
        /// Son Kayit Kullanicisi
        /// </summary>
        public long SonKayitKullaniciId
        {
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
            get { return _sonKayitKullaniciId; }
        }

        DateTime? _ilkKayitTarihi = null;
        /// <summary>
        /// Ilk Kayit Tarihi
        /// </summary>
        public DateTime? IlkKayitTarihi
        {
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
            get { return _ilkKayitTarihi; }
        }
        DateTime? _sonKayitTarihi = null;
        /// <summary>
        /// Son Kayit Tarihi
        /// </summary>
        public DateTime? SonKayitTarihi
        {
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
            get { return _sonKayitTarihi; }
        }

        long _linkId = 0;
        /// <summary>
        /// Link Id
        /// </summary>
        public long LinkId
        {
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
            get { return _linkId; }
        }

        /// <summary>
        /// Yapılan sorgu işleminin degerini null yapar.
        /// </summary>

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter shadows the _kolonAdi field, so any pending column stays pending. The name
        /// must not be null. Only a key already present gets a null value.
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
        /// Değişenleri ayarlar
        /// </summary>
        /// <param name="param">Yeni değer</param>
        public void SetDegisenler(object param)
        {
            // Removing before Add keeps the latest value for a repeated column. An empty pending
            // name, meaning no setter ran first, adds nothing. The reset afterwards means one
            // setter allows one registration.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Değişenleri değeri boş ayarlar
        /// </summary>
        /// <param name="_kolonAdi">Kolon adı</param>
        public void GetBosalt(string _kolonAdi)
        {
            // Does the same as SetDegisenlerBosalt(string): the upper-cased name, if already
            // registered, gets a null value, and unknown names are ignored. The argument must not
            // be null.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// update yapar
        /// </summary>
        /// <returns></returns>
        public string GetUpdate()
        {
            string _sql = "";
            _sql = SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE text comes from _id through ObjeDonustur.KentLong. If Id was never set,
            // _id is still 0 when passed.
            _sql = "Update " + _tabloAdi + " SET " + _sql + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();

            return _sql;
        }
        /// <summary>
        /// insert yapar
        /// </summary>
        /// <returns></returns>
        public string GetInsert()
        {
            string _sql = "";
            _sql = SqlVtIslem.GetInsert(_degisenObje);
            // Everything after the table name comes from SqlVtIslem.GetInsert applied to the
            // registered changes.
            _sql = "Insert INTO " + _tabloAdi + " " + _sql;
            return _sql;
        }

        /// <summary>
        /// log kısmını günceller
        /// </summary>
        /// <returns></returns>
        public string GetLog()
        {
            // Uses the same dictionary as the statement builders, so it reflects exactly the
            // registered columns.
            return SqlVtIslem.GetLog(_degisenObje);
        }
    }
}
