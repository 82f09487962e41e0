/*
 * Holds one RHBASVURUBELGE row in memory and builds SQL text for only the columns marked as
 * changed. Each tracked setter stores its value and stages a column name in a shared field. The
 * next SetDegisenler call files the passed value under that name in the change dictionary and
 * clears the name, so the two calls go in pairs. GetUpdate and GetInsert wrap SqlVtIslem's
 * fragment with the table name, and GetUpdate also adds the Id. GetLog returns SqlVtIslem's log
 * text for the same dictionary.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace ZabitaRuhsat.Lib.CLib
{
    [Serializable]
    public class RhBasvuruBelgeCL
    {
        #region attribute's

        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        string _log = "";
        string _sonucAciklama = "";
        /// <summary>
        /// Column name staged by the last tracked setter. An empty value means none is pending, and
        /// SetDegisenler empties it after each use.
        /// </summary>
        string _kolonAdi = "";

        string _tabloAdi = "RHBASVURUBELGE";

        /// <summary>
        /// Changed columns keyed case-sensitively by the staged names. Each entry holds the value
        /// passed to SetDegisenler.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// Row key. GetUpdate's WHERE clause reads this field, not any recorded ID entry.
        /// </summary>
        long _id = 0;
        long _sira = 0;
        long _rhBasvuruID = 0;
        string _adi = "";
        long _sure = 0;
        DateTime? _teslimTarih = null;
        long _sonuc = 0;
        string _birimi = "";
        string _aciklama = "";
        long _ilkKayitKullaniciId = 0;
        long _sonKayitKullaniciId = 0;
        DateTime? _ilkKayitTarihi = null;
        DateTime? _sonKayitTarihi = null;
        long _linkId = 0;

        #endregion

        #region construction's
        public RhBasvuruBelgeCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;

            SetDegisenlerBosalt();
        }
        #endregion

        #region get set's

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
        public String SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }
        public String Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public String TabloAdi
        {
            get { return _tabloAdi; }
        }
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// Each tracked setter here stages a column name. Setting Sira, then Sonuc, before one
        /// SetDegisenler(1) records only SONUC = 1.
        /// </summary>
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

        public long Sira
        {
            get
            {
                return _sira;
            }
            set
            {
                _sira = value;
                _kolonAdi = "SIRA";
            }
        }

        public long RhBasvuruId
        {
            get
            {
                return _rhBasvuruID;
            }
            set
            {
                _rhBasvuruID = value;
                _kolonAdi = "RHBASVURUID";
            }
        }

        public string Adi
        {
            get
            {
                return _adi;
            }
            set
            {
                _adi = value;
                _kolonAdi = "ADI";
            }
        }

        public long Sure
        {
            get
            {
                return _sure;
            }
            set
            {
                _sure = value;
                _kolonAdi = "SURE";
            }
        }

        public DateTime? TeslimTarih
        {
            get
            {
                return _teslimTarih;
            }
            set
            {
                _teslimTarih = value;
                _kolonAdi = "TESLIMTARIH";
            }
        }

        public long Sonuc
        {
            get
            {
                return _sonuc;
            }
            set
            {
                _sonuc = value;
                _kolonAdi = "SONUC";
            }
        }

        /// <summary>
        /// Stages BIRIM, not BIRIMI.
        /// </summary>
        public string Birimi
        {
            get
            {
                return _birimi;
            }
            set
            {
                _birimi = value;
                _kolonAdi = "BIRIM";
            }
        }

        public string Aciklama
        {
            get
            {
                return _aciklama;
            }
            set
            {
                _aciklama = value;
                _kolonAdi = "ACIKLAMA";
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

        #endregion

        #region fonksiyon's

        /// <summary>
        /// Empties the dictionary, so the next SQL built covers only columns recorded afterwards.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Sets an already recorded column's value to null and keeps the key. Unknown or
        /// differently cased names change nothing. The parameter hides the staged-name field, which
        /// stays as it was.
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
        /// Records param under the staged name, replacing an earlier value for that column rather
        /// than throwing on a duplicate. The add is skipped when nothing is staged, and the staged
        /// name is then cleared.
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
        /// Produces "Update RHBASVURUBELGE SET &lt;SqlVtIslem fragment&gt; Where ID = &lt;Id via
        /// ObjeDonustur.KentLong&gt;" from the recorded columns and the Id field.
        /// </summary>
        public String GetUpdate()
        {
            string ret;
            ret = SqlVtIslem.GetUpdate(_degisenObje);

            ret = "Update " + _tabloAdi + " SET " + ret + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();

            return ret;
        }

        /// <summary>
        /// Produces "Insert INTO RHBASVURUBELGE " plus SqlVtIslem's fragment. With an empty
        /// dictionary the prefix is still returned, followed by whatever the helper gives for no
        /// columns.
        /// </summary>
        public String GetInsert()
        {
            string ret;
            ret = SqlVtIslem.GetInsert(_degisenObje);

            ret = "Insert INTO " + _tabloAdi + " " + ret;
            return ret;
        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the recorded columns without touching the Log
        /// property.
        /// </summary>
        public String GetLog()
        {
            string ret = SqlVtIslem.GetLog(_degisenObje);
            return ret;
        }


        #endregion
    }
}
