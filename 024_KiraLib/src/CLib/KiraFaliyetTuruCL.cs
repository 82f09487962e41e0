/*
 * Tracks edits to a KIRAFALIYETTURU row and turns them into SQL text. Each column property setter
 * stores its value and puts its upper-case column name in _kolonAdi. A following
 * SetDegisenler(value) call files that value under the remembered name in _degisenObje and clears
 * the name, so the setter has to run immediately before SetDegisenler. GetUpdate, GetInsert and
 * GetLog then hand the collected dictionary to SqlVtIslem, and the first two wrap the returned
 * fragment with the table name. The status flags and texts are plain holders that callers set.
 */
using System;
using System.Collections.Generic;

using System.Xml.Linq;
using System.Data.SqlClient;

namespace Kira.Lib.CLib
{
    public class KiraFaliyetTuruCL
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
        /// Fixed table name, returned by TabloAdi and used as the target in GetUpdate and
        /// GetInsert.
        /// </summary>
        private string _tabloAdi = "KIRAFALIYETTURU";

        /// <summary>
        /// Pending column values keyed by column name; it is the only column input to the SQL
        /// builders, so what it holds when GetUpdate or GetInsert runs is what goes into their
        /// text.
        /// </summary>
        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();
        private long _id = 0;
        private long _kodu = 0;
        private string _adi = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;

        public KiraFaliyetTuruCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;

            // Empties the pending-column dictionary so a new instance starts with no recorded
            // changes.
            SetDegisenlerBosalt();
        }
        // loglama
        public bool KayitVarmi { set { _kayitVarmi = value; } get { return _kayitVarmi; } }
        public bool KayitEdildimi { set { _kayitEdildimi = value; } get { return _kayitEdildimi; } }
        public bool IptalEdildimi { set { _iptalEdildimi = value; } get { return _iptalEdildimi; } }
        public string Log { set { _log = value; } get { return _log; } }
        public string SonucAciklama { set { _sonucAciklama = value; } get { return _sonucAciklama; } }
        public string TabloAdi { get { return _tabloAdi; } }
        /// <summary>
        /// Replacing the dictionary here changes what every later SetDegisenler, Bosalt and Get
        /// call works on.
        /// </summary>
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
        /// Example: Adi = "X" sets the pending name to ADI, then SetDegisenler("X") removes any old
        /// ADI entry and adds ADI -&gt; "X", so each column has one entry; the removal matters
        /// because Dictionary.Add throws on a duplicate key. If no setter ran since the last call,
        /// the name is empty and nothing is added.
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

        public string GetLog()
        {
            string _sonuc = "";

            _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);

            return _sonuc;
        }

    }

}
