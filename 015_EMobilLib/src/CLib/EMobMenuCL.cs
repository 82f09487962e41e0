using System;

namespace EMobil.Lib.CLib
{
    /// <summary>
    /// Record for one row of the EMOBMENU tree. A mapped setter names its column; SetDegisenler right
    /// after records the value, and only recorded columns reach GetUpdate and GetLog.
    /// </summary>
    [Serializable]
    public class EMobMenuCL
    {
        bool _kayitVarmi = false;
        public bool KayitVarmi { get => _kayitVarmi; set => _kayitVarmi = value; }
        bool _kayitEdildimi = false;
        public bool KayitEdildimi { get => _kayitEdildimi; set => _kayitEdildimi = value; }
        bool _iptalEdildimi = false;
        public bool IptalEdildimi { get => _iptalEdildimi; set => _iptalEdildimi = value; }

        string _log = "";
        public string Log { get => _log; set => _log = value; }
        string _kolonAdi = "";
        System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        long _id = 0;
        public long Id { get => _id; set { _id = value; _kolonAdi = "ID"; } }

        long _parentId = 0;
        public long ParentId { get => _parentId; set { _parentId = value; _kolonAdi = "PARENTID"; } }

        long _kodu = 0;
        public long Kodu { get => _kodu; set { _kodu = value; _kolonAdi = "KODU"; } }

        long _nesneId = 0;
        public long NesneId { get => _nesneId; set { _nesneId = value; _kolonAdi = "NESNEID"; } }

        string _adi = "";
        public string Adi { get => _adi; set { _adi = value; _kolonAdi = "ADI"; } }

        int _aktif = 0;
        public int Aktif { get => _aktif; set { _aktif = value; _kolonAdi = "AKTIF"; } }

        int _login = 0;
        public int Login { get => _login; set { _login = value; _kolonAdi = "LOGIN"; } }

        string _logIslemNo = "";
        public string LogIslemNo { get => _logIslemNo; set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; } }

        long _ilkKayitKullaniciId = 0;
        public long IlkKayitKullaniciId { get => _ilkKayitKullaniciId; set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }

        long _sonKayitKullaniciId = 0;
        public long SonKayitKullaniciId { get => _sonKayitKullaniciId; set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }

        DateTime? _ilkKayitTarihi;
        public DateTime? IlkKayitTarihi { get => _ilkKayitTarihi; set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }

        DateTime? _sonKayitTarihi;
        public DateTime? SonKayitTarihi { get => _sonKayitTarihi; set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }

        long _linkId = 0;
        public long LinkId { get => _linkId; set { _linkId = value; _kolonAdi = "LINKID"; } }

        #region Kolonu olmayanlar
        // These setters name no column, so a SetDegisenler call after them records nothing.
        string _sonucAciklama = "";
        public string SonucAciklama { get => _sonucAciklama; set => _sonucAciklama = value; }
        #endregion

        #region Methodlar

        /// <summary>
        /// Keeps the column in the change set with a null value; does nothing if it was never
        /// recorded.
        /// </summary>
        public void SetDegisenlerBosalt(string kolonAdi)
        {
            kolonAdi = kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(kolonAdi))
            {
                _degisenObje.Remove(kolonAdi);
                _degisenObje.Add(kolonAdi, null);
            }
        }

        /// <summary>
        /// Records the column named by the last mapped setter with the given value, then clears
        /// the pending name. A repeated column keeps only its latest value.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            string strQuery = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            strQuery = "Update EMOBMENU SET " + strQuery + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id);

            return strQuery;
        }

        public string GetLog()
        {
            return BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
        }
        #endregion
    }
}
