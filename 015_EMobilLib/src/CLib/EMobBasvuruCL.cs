/*
 * Holds one EMOBBASVURU row as fields plus a change set keyed by upper-case column name. Each
 * mapped setter leaves its column name in the single pending slot _kolonAdi, and the next
 * SetDegisenler call uses it up. Callers therefore write obj.SetDegisenler(obj.Prop = value) to
 * set and record a column in one step. GetUpdate and GetLog both read only that change set, and
 * GetUpdate takes the row key from the Id field.
 */
using System;

namespace EMobil.Lib.CLib
{
    /// <summary>
    /// Record for one row of EMOBBASVURU, a citizen's sign-up application. A mapped setter names its
    /// column; SetDegisenler right after records the value, and only recorded columns reach GetUpdate
    /// and GetLog.
    /// </summary>
    [Serializable]
    public class EMobBasvuruCL
    {
        bool _kayitVarmi = false;
        public bool KayitVarmi { get => _kayitVarmi; set => _kayitVarmi = value; }
        bool _kayitEdildimi = false;
        public bool KayitEdildimi { get => _kayitEdildimi; set => _kayitEdildimi = value; }

        string _log = "";
        public string Log { get => _log; set => _log = value; }
        /// <summary>
        /// One pending name is shared by all mapped setters: two setters before one SetDegisenler
        /// record only the second column, and the first is lost.
        /// </summary>
        string _kolonAdi = "";
        /// <summary>
        /// Values are whatever was passed to SetDegisenler, not read back from the fields.
        /// </summary>
        System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        /// <summary>
        /// The setter replaces the whole change set, so anything recorded before is dropped from
        /// GetUpdate and GetLog.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        long _id = 0;
        /// <summary>
        /// Recording Id puts ID in the SET list as well; the WHERE clause reads _id in any case.
        /// </summary>
        public long Id { get => _id; set { _id = value; _kolonAdi = "ID"; } }

        long _kodu = 0;
        public long Kodu { get => _kodu; set { _kodu = value; _kolonAdi = "KODU"; } }

        int _tip = 0;
        public int Tip { get => _tip; set { _tip = value; _kolonAdi = "TIP"; } }

        int _basvuruYer = 0;
        /// <summary>
        /// Column names do not always match property names: this one maps to BASVURUYERI,
        /// EpostaAdres to EPOSTAADRESI and OnayDurumu to ONAYDURUM.
        /// </summary>
        public int BasvuruYer { get => _basvuruYer; set { _basvuruYer = value; _kolonAdi = "BASVURUYERI"; } }

        string _adi = "";
        public string Adi { get => _adi; set { _adi = value; _kolonAdi = "ADI"; } }

        string _soyadi = "";
        public string Soyadi { get => _soyadi; set { _soyadi = value; _kolonAdi = "SOYADI"; } }

        string _babaAdi = "";
        public string BabaAdi { get => _babaAdi; set { _babaAdi = value; _kolonAdi = "BABAADI"; } }

        string _anaAdi = "";
        public string AnaAdi { get => _anaAdi; set { _anaAdi = value; _kolonAdi = "ANAADI"; } }

        string _dogumYeri = "";
        public string DogumYeri { get => _dogumYeri; set { _dogumYeri = value; _kolonAdi = "DOGUMYERI"; } }

        /// <summary>
        /// The nullable dates can be recorded as null.
        /// </summary>
        DateTime? _dogumTarihi;
        public DateTime? DogumTarihi { get => _dogumTarihi; set { _dogumTarihi = value; _kolonAdi = "DOGUMTARIHI"; } }

        string _vergiDairesi = "";
        public string VergiDairesi { get => _vergiDairesi; set { _vergiDairesi = value; _kolonAdi = "VERGIDAIRESI"; } }

        string _telefonu = "";
        public string Telefonu { get => _telefonu; set { _telefonu = value; _kolonAdi = "TELEFONU"; } }

        string _epostaAdres = "";
        public string EpostaAdres { get => _epostaAdres; set { _epostaAdres = value; _kolonAdi = "EPOSTAADRESI"; } }

        DateTime? _basvuruTarihi;
        public DateTime? BasvuruTarihi { get => _basvuruTarihi; set { _basvuruTarihi = value; _kolonAdi = "BASVURUTARIHI"; } }

        string _sifre = "";
        public string Sifre { get => _sifre; set { _sifre = value; _kolonAdi = "SIFRE"; } }

        string _basvuruIp = "";
        public string BasvuruIp { get => _basvuruIp; set { _basvuruIp = value; _kolonAdi = "BASVURUIP"; } }

        string _notlar = "";
        public string Notlar { get => _notlar; set { _notlar = value; _kolonAdi = "NOTLAR"; } }

        int _onayDurumu = 0;
        public int OnayDurumu { get => _onayDurumu; set { _onayDurumu = value; _kolonAdi = "ONAYDURUM"; } }

        string _retAciklama = "";
        public string RetAciklama { get => _retAciklama; set { _retAciklama = value; _kolonAdi = "RETACIKLAMA"; } }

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
            // Upper-casing lets "adi" and "ADI" reach the same key.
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
            // Example: after Adi = "A", SetDegisenler("B") records ADI = "B" while the field keeps
            // "A"; a second SetDegisenler then finds the pending name empty and records nothing.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // An empty pending name, as after SonucAciklama or a previous SetDegisenler, adds no
            // entry; the Remove above can only match an empty key if one exists, and this class
            // never adds one.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            string strQuery = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE clause uses _id whether or not ID was recorded; with Id 0 it targets ID =
            // 0.
            strQuery = "Update EMOBBASVURU SET " + strQuery + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id);

            return strQuery;
        }

        public string GetLog()
        {
            // Reflects the change set at call time, so call it after the columns are recorded.
            return BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
        }
        #endregion
    }
}
