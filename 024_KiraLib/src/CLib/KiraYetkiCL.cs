/*
 * Carries one KIRAYETKI record, a user id plus three int flags, with the same change-tracking
 * scheme as the other CL classes above. A setter names its column, SetDegisenler stores the passed
 * value under that name, and GetUpdate, GetInsert and GetLog turn the collected dictionary into
 * text through SqlVtIslem, the first two with the table name in front. Unlike those classes, it
 * has no Kodu or Adi column.
 */
using System;
using System.Collections.Generic;

using System.Xml.Linq;
using System.Data.SqlClient;

namespace Kira.Lib.CLib
{
    public class KiraYetkiCL
    {
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;

        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        private string _log = "";
        private string _sonucAciklama = "";
        private string _kolonAdi = "";
        /// <summary>
        /// Table name used as the target of both generated statements.
        /// </summary>
        private string _tabloAdi = "KIRAYETKI";

        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();
        private long _id = 0;
        private long _kullaniciId = 0;
        private int _beyanduzeltme = 0;
        private int _farkTahakkukVarmı = 0;
        private int _ikiyilarasiTahakkukVarmı = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;

        public KiraYetkiCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;

            SetDegisenlerBosalt();
        }
        // loglama
        public bool KayitVarmi { set { _kayitVarmi = value; } get { return _kayitVarmi; } }
        /// <summary>
        /// KayitEdildimi, IptalEdildimi, Log and SonucAciklama only hold status: setting them
        /// leaves the pending column name alone and adds nothing to the dictionary.
        /// </summary>
        public bool KayitEdildimi { set { _kayitEdildimi = value; } get { return _kayitEdildimi; } }
        public bool IptalEdildimi { set { _iptalEdildimi = value; } get { return _iptalEdildimi; } }
        public string Log { set { _log = value; } get { return _log; } }
        public string SonucAciklama { set { _sonucAciklama = value; } get { return _sonucAciklama; } }
        public string TabloAdi { get { return _tabloAdi; } }
        /// <summary>
        /// Exposes the live dictionary; edits made through it change what the Get methods build.
        /// </summary>
        public Dictionary<String, Object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }

        public long Id { get { return _id;} set { _id = value; _kolonAdi = "ID"; } }
        //Diğer Alanlar
        public long KullaniciId { get { return _kullaniciId; } set { _kullaniciId = value; _kolonAdi = "SERVISKULLANICIID"; } }
        /// <summary>
        /// The three flags are int rather than bool, and SetDegisenler stores whatever object is
        /// passed for them; their column names are BEYANDUZETME, FARKTAHAKKUKVARMI and
        /// IKIYILARASITAHAKKUKVARMI.
        /// </summary>
        public int Beyanduzeltme { get { return _beyanduzeltme; } set { _beyanduzeltme = value; _kolonAdi = "BEYANDUZETME"; } }
        public int FarkTahakkukVarmı { get { return _farkTahakkukVarmı; } set { _farkTahakkukVarmı = value; _kolonAdi = "FARKTAHAKKUKVARMI"; } }
        public int IkiyilarasiTahakkukVarmı { get { return _ikiyilarasiTahakkukVarmı; } set { _ikiyilarasiTahakkukVarmı = value; _kolonAdi = "IKIYILARASITAHAKKUKVARMI"; } }

        public string LogIslemNo { get { return _logIslemNo;} set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId;} set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId;} set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi;} set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi;} set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId;} set { _linkId = value; _kolonAdi = "LINKID"; } }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Nulls out the value of an already recorded column without removing its key; an
        /// unrecorded name changes nothing.
        /// </summary>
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
        /// Call this right after one column setter. Example: KullaniciId = 7, then
        /// SetDegisenler(7), gives SERVISKULLANICIID -&gt; 7 and empties the pending name, so a
        /// second SetDegisenler without a setter adds nothing.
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

        /// <summary>
        /// The row is picked by _id through KentLong, apart from the recorded columns.
        /// </summary>
        public string GetUpdate()
        {
            string _sonuc = "";

            _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);

            _sonuc = "Update " + _tabloAdi + " SET " + _sonuc + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _sonuc;
        }

        /// <summary>
        /// Has no WHERE part; the column list comes only from the recorded dictionary.
        /// </summary>
        public string GetInsert()
        {
            string _sonuc = "";

            _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);

            _sonuc = "Insert INTO " + _tabloAdi + " " + _sonuc;
            return _sonuc;
        }

        public string GetLog()
        {
            string _sonuc = "";

            _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);

            return _sonuc;
        }

    }

}
