/*
 * Holds one KIRAGRUPTANIMI record's values next to a dictionary of changed columns, and builds
 * UPDATE and INSERT text plus a log string from that dictionary. Values reach the dictionary in
 * two steps: a column property setter puts its column name in _kolonAdi, and SetDegisenler(value)
 * then stores the value under that name. Only recorded columns reach the generated text;
 * properties set without a following SetDegisenler stay out of it.
 */
using System;
using System.Collections.Generic;

using System.Xml.Linq;
using System.Data.SqlClient;

namespace Kira.Lib.CLib
{
    public class KiraGrupTanimiCL
    {
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;

        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Column name left by the most recent column setter; SetDegisenler uses it and resets it
        /// to empty, and setting two properties in a row keeps only the second name.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "KIRAGRUPTANIMI";

        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();
        private long _id = 0;
        private long _kodu = 0;
        private string _adi = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;

        public KiraGrupTanimiCL()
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

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps a recorded column but sets its value to null; a name that was never recorded is
        /// ignored, so this never adds a column. A null argument throws before the lookup.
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

        public void SetDegisenler(Object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Same effect as SetDegisenlerBosalt(string): an existing key, e.g. KODU after Kodu was
        /// recorded, stays in the dictionary with a null value.
        /// </summary>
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
        /// Builds "Update KIRAGRUPTANIMI SET ", then the SqlVtIslem fragment for the recorded
        /// columns, then " Where ID = " and the _id field converted through KentLong; the row is
        /// chosen by the Id property whether or not ID was recorded as a change.
        /// </summary>
        public string GetUpdate()
        {
            string _sonuc = "";

            _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);

            _sonuc = "Update " + _tabloAdi + " SET " + _sonuc + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _sonuc;
        }

        /// <summary>
        /// Returns "Insert INTO KIRAGRUPTANIMI " followed by whatever SqlVtIslem.GetInsert produces
        /// from the recorded columns, with no WHERE part and no use of _id unless ID was recorded.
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
