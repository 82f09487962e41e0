/*
 * Holds one YAZIENCUMENSONUC record and turns the columns marked as changed into SQL and log text.
 * A column setter records its column name. The following SetDegisenler call stores that name with
 * the given value in _degisenObje and clears the name. GetInsert, GetUpdate and GetLog use only
 * that dictionary, so unmarked property values are not written.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;

namespace EncumenMeclis.Lib.CLib
{
    #region EncumenMeclisSonucCL
    [Serializable]
    public class EncumenMeclisSonucCL
    {
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private string _tabloAdi = "YAZIENCUMENSONUC";
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _sonucAciklama = "";
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        private string _log = "";
        /// <summary>
        /// Name of the column whose setter ran last and has not yet been passed to SetDegisenler.
        /// Only one column can be pending at a time.
        /// </summary>
        private string _kolonAdi = "";
        private string _siraNo = "";
        /// <summary>
        /// At most one entry per column. The stored value is the SetDegisenler argument, not a copy
        /// read from the property.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private long _encumenMeclisId = 0;
        private long _sira = 0;
        private string _teklif = "";
        private string _karar = "";
        private DataTable dt = new DataTable("YAZIENCUMENSONUC");
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #region Kalemler
        #region Kontroller

        /// <summary>
        /// Starts with the flags false and an empty change set.
        /// </summary>
        public EncumenMeclisSonucCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi { get => _kayitVarmi; set => _kayitVarmi = value; }
        public bool KayitEdildimi { get => _kayitEdildimi; set => _kayitEdildimi = value; }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get => _servisKontrol; set => _servisKontrol = value; }
        public string Log { get => _log; set => _log = value; }

        #endregion Kontroller
        #region Havuz ve İstek
        private long _sonKodu = 0;
        #endregion Havuz ve İstek

        #region Listeler

        public long SonKodu { get => _sonKodu; set => _sonKodu = value; }
        public string TabloAdi { get => _tabloAdi; }
        public Dictionary<string, object> DegisenObje { get => _degisenObje; set => _degisenObje = value; }

        #endregion Listeler
        public long Id { get => _id; set { _id = value; _kolonAdi = "ID"; } }
        /// <summary>
        /// EncumenMeclisId records the column YAZIENCUMENID rather than a name matching the
        /// property.
        /// </summary>
        public long EncumenMeclisId { get => _encumenMeclisId; set { _encumenMeclisId = value; _kolonAdi = "YAZIENCUMENID"; } }
        /// <summary>
        /// Sira marks the SIRA column. SiraNo further down is a separate property that marks no
        /// column.
        /// </summary>
        public long Sira { get => _sira; set { _sira = value; _kolonAdi = "SIRA"; } }
        public string Teklif { get => _teklif; set { _teklif = value; _kolonAdi = "TEKLIF"; } }
        public string Karar { get => _karar; set { _karar = value; _kolonAdi = "KARAR"; } }

        public long IlkKayitKullaniciId { get => _ilkKayitKullaniciId; set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId { get => _sonKayitKullaniciId; set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get => _ilkKayitTarihi; set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public DateTime? SonKayitTarihi { get => _sonKayitTarihi; set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get => _linkId; set { _linkId = value; _kolonAdi = "LINKID"; } }

        #endregion Kalemler


        /// <summary>
        /// These properties leave the pending column name as it is.
        /// </summary>
        public bool IptalEdildimi { get => _iptalEdildimi; set => _iptalEdildimi = value; }
        public string SiraNo { get => _siraNo; set => _siraNo = value; }
        public string SonucAciklama { get => _sonucAciklama; set => _sonucAciklama = value; }
        public DataTable Dt { get => dt; set => dt = value; }

        #region Fonksiyonlar

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Sets an already marked column's value to null; a column absent from the change set is
        /// not added. Matching uses the dictionary's default case-sensitive comparison on the name
        /// as passed, so pass "KARAR" rather than "karar". The parameter hides the field of the
        /// same name.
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
        /// Replaces any earlier value for the pending column with param, then clears the pending
        /// name. If nothing is pending, nothing is stored. Example: Karar = "x", then
        /// SetDegisenler("x"), gives the entry KARAR with the value "x".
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
        /// Appends a WHERE on _id, converted through ObjeDonustur.KentLong, to SqlVtIslem's SET
        /// text. For Id 9 the text ends " Where ID = 9".
        /// </summary>
        public string GetUpdate()
        {
            string value = "";
            value = SqlVtIslem.GetUpdate(_degisenObje);
            value = "Update YAZIENCUMENSONUC SET " + value + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return value;
        }

        /// <summary>
        /// The insert lists only the columns currently in the change set.
        /// </summary>
        public string GetInsert()
        {
            string value = "";
            value = SqlVtIslem.GetInsert(_degisenObje);
            value = "Insert INTO YAZIENCUMENSONUC " + value;
            return value;
        }

        /// <summary>
        /// Log text for the current change set, the same data the statement builders use.
        /// </summary>
        public string GetLog()
        {
            string log = SqlVtIslem.GetLog(_degisenObje);
            return log;
        }

        #endregion Fonksiyonlar
    }
    #endregion EncumenMeclisSonucCL
}
