/*
 * Stages and collects changed column values for one BVKBEYANDETAYYANGINKIRA-style row of
 * BVKBEYANDETAYYATLIMANKIRA and renders them as SQL text. A property setter names its column in
 * _kolonAdi, and the following SetDegisenler(value) call files that name with the value in
 * _degisenObje. SetDegisenlerBosalt clears the whole map or nulls one entry. The three builders
 * pass the map to SqlVtIslem, and the update filters on the _beyanId field rather than on a row
 * id.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace GenThk.Lib.CLib
{
    public class BvkBeyanDetayYatLimanKiraCL
    {
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private string _log = "";
        private string _kolonAdi = "";
        private string _sonucAciklama = "";
        private string _tabloAdi = "BVKBEYANDETAYYATLIMANKIRA";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _beyanId = 0;
        private DateTime? _tahakkukTarihi;
        private decimal _tutar = 0;
        /// <summary>
        /// Carpan, Bolen and Matrah are independent stored values. No arithmetic here combines them
        /// with Tutar, so a zero Bolen is never divided by in this class.
        /// </summary>
        private long _carpan = 0;
        private long _bolen = 0;
        private decimal _matrah = 0;
        private int _taksitSayisi = 0;

        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;

        public BvkBeyanDetayYatLimanKiraCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }
        #region Get Set
        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public string Log { get { return _log; } set { _log = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        /// <summary>
        /// Every builder reads _tabloAdi at call time, so assigning a new TabloAdi redirects all
        /// later statements.
        /// </summary>
        public string TabloAdi { get { return _tabloAdi; } set { _tabloAdi = value; } }
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }
        public long BeyanId { get { return _beyanId; } set { _beyanId = value; _kolonAdi = "BVKBEYANID"; } }
        public DateTime? TahakkukTarihi { get { return _tahakkukTarihi; } set { _tahakkukTarihi = value; _kolonAdi = "TAHAKKUKTARIHI"; } }
        public decimal Tutar { get { return _tutar; } set { _tutar = value; _kolonAdi = "TUTAR"; } }
        public long Carpan { get { return _carpan; } set { _carpan = value; _kolonAdi = "CARPAN"; } }
        public long Bolen { get { return _bolen; } set { _bolen = value; _kolonAdi = "BOLEN"; } }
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

        /// <summary>
        /// Takes names in any case because it upper-cases before the lookup. It blanks one recorded
        /// column without clearing the rest, as the parameterless overload does.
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

        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Example: Bolen = 4 then SetDegisenler(4) adds BOLEN → 4. Calling SetDegisenler(5)
            // right after stores nothing, because the first call emptied the pending name.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        #endregion

        #region Query
        public string GetUpdate()
        {
            string sqlstr = "";

            sqlstr = SqlVtIslem.GetUpdate(_degisenObje);

            // The update affects every row whose BVKBEYANID equals the _beyanId field. If BeyanId
            // was also recorded, that column appears in the SET list as well as in the filter.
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
            // Returns SqlVtIslem's text for the current map unchanged. Build it before
            // SetDegisenlerBosalt() if it must describe the same changes as the insert or update.
            string sqlstr = SqlVtIslem.GetLog(_degisenObje);

            return sqlstr;
        }



        #endregion
    }
}
