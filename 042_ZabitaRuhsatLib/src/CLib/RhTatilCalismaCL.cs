/*
 * Holds one row of the RHTATILCALISMA table in memory and turns the columns a caller marks as
 * changed into SQL text. A column property setter stores its value and remembers that column's
 * name as pending. A following SetDegisenler call then stores the passed value in the DegisenObje
 * dictionary under that name and clears the pending name. GetUpdate, GetInsert and GetLog all read
 * that dictionary through SqlVtIslem helpers, so only columns recorded this way reach their
 * output. The isyeri and memur object properties travel alongside the row but never enter the
 * dictionary.
 */
using System;
using System.Collections.Generic;

namespace ZabitaRuhsat.Lib.CLib
{
    [Serializable]
    public class RhTatilCalismaCL
    {
        #region Özellikler

        /// <summary>
        /// Related records kept next to the row. Their property setters leave _kolonAdi untouched,
        /// so nothing here ever becomes a SQL column.
        /// </summary>
        private RhIsyeriCL _isyeriRuhsatBilgisi;
        private BireyKurum.Lib.CLib.BvkSicilCL sicilIlgiliMemurBilgisi;
        private BireyKurum.Lib.CLib.BvkSicilCL sicilDaireMemurBilgisi;
        private BireyKurum.Lib.CLib.BvkSicilCL sicilDuzenleyenMemurBilgisi;
        private BireyKurum.Lib.CLib.BvkSicilCL sicilOnaylayanMemurBilgisi;

        /// <summary>
        /// The constructor resets these three flags to false. No method in this class reads or
        /// changes them afterwards; callers set them through the properties.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Name of the column whose setter ran last, waiting for SetDegisenler to pair it with a
        /// value; empty means nothing is pending. Only the last setter counts: setting Kodu and
        /// then Yili before calling SetDegisenler leaves only YILI pending.
        /// </summary>
        private string _kolonAdi = "";

        /// <summary>
        /// Target table for GetUpdate and GetInsert, exposed read-only through TabloAdi.
        /// </summary>
        private string _tabloAdi = "RHTATILCALISMA";

        /// <summary>
        /// Maps column name to value for changed fields, and is read by every SQL and log builder
        /// below. SetDegisenler removes an old key before adding, so each column appears at most
        /// once.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _kodu = 0;
        private long _yili = 0;

        private Nullable<DateTime> _verilisTarihi = null;
        private Nullable<DateTime> _gecerlilikTarihi = null;

        private long _rhIsyeriID = 0;

        private string _kapanmaSaati = "";
        private string _acilisSaati = "";
        private string _aciklama = "";

        private long _ruhsatIptal = 0;

        private string _iptalNedeni = "";

        private Nullable<DateTime> _dilekceTarihi = null;
        private Nullable<DateTime> _kararTarihi = null;

        private string _kararNo = "";

        private decimal _harcTutari = 0;

        private Nullable<DateTime> _makbuzTarihi = null;

        private string _makbuzNo = "";

        private long _bvkSicilIDIlgiliMemur = 0;
        private long _bvkSicilIDDaireMemur = 0;
        private long _bvkSicilIDDuzenleyenMemur = 0;
        private long _bvkSicilIDOnaylayanMemur = 0;

        private Nullable<DateTime> _ilkKayitTarihi = null;
        private Nullable<DateTime> _sonKayitTarihi = null;

        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;

        private long _linkId = 0;

        #endregion

        /// <summary>
        /// Starts with all flags false and an empty change map.
        /// </summary>
        public RhTatilCalismaCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();

        }

        #region Protected tanimlanan degiskenler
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


        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// The getter hands out the live map, so a caller's edits show up in generated SQL.
        /// Assigning a new dictionary redirects later SetDegisenler calls and Get methods to that
        /// instance.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        #endregion

        #region Tablodaki key ler

        /// <summary>
        /// Setting Id also marks ID as pending, so a SetDegisenler call right after it puts ID into
        /// the changed columns. GetUpdate reads _id directly for its Where clause either way.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }

        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value; _kolonAdi = "KODU"; }
        }

        public long Yili
        {
            get { return _yili; }
            set { _yili = value; _kolonAdi = "YILI"; }
        }

        /// <summary>
        /// Recorded column names can differ from property names. VerilisTarihi records VERILISTARIH
        /// and KapanmaSaati records KAPANMASAAT, and the recorded string is what becomes the
        /// dictionary key.
        /// </summary>
        public Nullable<DateTime> VerilisTarihi
        {
            get { return _verilisTarihi; }
            set { _verilisTarihi = value; _kolonAdi = "VERILISTARIH"; }
        }
        public Nullable<DateTime> GecerlilikTarihi
        {
            get { return _gecerlilikTarihi; }
            set { _gecerlilikTarihi = value; _kolonAdi = "GECERLILIKTARIH"; }
        }

        public string KapanmaSaati
        {
            get { return _kapanmaSaati; }
            set { _kapanmaSaati = value; _kolonAdi = "KAPANMASAAT"; }
        }

        public string AcilisSaati
        {
            get { return _acilisSaati; }
            set { _acilisSaati = value; _kolonAdi = "ACILISSAAT"; }
        }
        public long RhIsyeriId
        {
            get { return _rhIsyeriID; }
            set { _rhIsyeriID = value; _kolonAdi = "RHISYERIID"; }
        }

        public string Aciklama
        {
            get { return _aciklama; }
            set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
        }

        public long RuhsatIptal
        {
            get { return _ruhsatIptal; }
            set { _ruhsatIptal = value; _kolonAdi = "RUHSATIPTAL"; }
        }

        public string IptalNedeni
        {
            get { return _iptalNedeni; }
            set { _iptalNedeni = value; _kolonAdi = "IPTALNEDENI"; }
        }
        public Nullable<DateTime> DilekceTarihi
        {
            get { return _dilekceTarihi; }
            set { _dilekceTarihi = value; _kolonAdi = "DILEKCETARIHI"; }
        }
        public Nullable<DateTime> KararTarihi
        {
            get { return _kararTarihi; }
            set { _kararTarihi = value; _kolonAdi = "KARARTARIHI"; }
        }
        public string KararNo
        {
            get { return _kararNo; }
            set { _kararNo = value; _kolonAdi = "KARARNO"; }
        }
        public decimal HarcTutari
        {
            get { return _harcTutari; }
            set { _harcTutari = value; _kolonAdi = "HARCTUTARI"; }
        }
        public Nullable<DateTime> MakbuzTarihi
        {
            get { return _makbuzTarihi; }
            set { _makbuzTarihi = value; _kolonAdi = "MAKBUZTARIHI"; }
        }

        public string MakbuzNo
        {
            get { return _makbuzNo; }
            set { _makbuzNo = value; _kolonAdi = "MAKBUZNO"; }
        }

        public long BvkSicilIdIlgiliMemur
        {
            get { return _bvkSicilIDIlgiliMemur; }
            set { _bvkSicilIDIlgiliMemur = value; _kolonAdi = "BVKSICILIDILGILIMEMUR"; }
        }
        public long BvkSicilIdDaireMemur
        {
            get { return _bvkSicilIDDaireMemur; }
            set { _bvkSicilIDDaireMemur = value; _kolonAdi = "BVKSICILIDDAIREMEMUR"; }
        }
        public long BvkSicilIdDuzenleyenMemur
        {
            get { return _bvkSicilIDDuzenleyenMemur; }
            set { _bvkSicilIDDuzenleyenMemur = value; _kolonAdi = "BVKSICILIDDUZENLEYENMEMUR"; }
        }
        public long BvkSicilIdOnaylayanMemur
        {
            get { return _bvkSicilIDOnaylayanMemur; }
            set { _bvkSicilIDOnaylayanMemur = value; _kolonAdi = "BVKSICILIDONAYLAYANMEMUR"; }
        }
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }
        public Nullable<DateTime> IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }

        public Nullable<DateTime> SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }

        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        public RhIsyeriCL IsyeriRuhsatBilgisi
        {
            get { return _isyeriRuhsatBilgisi; }
            set { _isyeriRuhsatBilgisi = value; }
        }
        public BireyKurum.Lib.CLib.BvkSicilCL SicilIlgiliMemurBilgisi
        {
            get { return sicilIlgiliMemurBilgisi; }
            set { sicilIlgiliMemurBilgisi = value; }
        }

        public BireyKurum.Lib.CLib.BvkSicilCL SicilDaireMemurBilgisi
        {
            get { return sicilDaireMemurBilgisi; }
            set { sicilDaireMemurBilgisi = value; }
        }
        public BireyKurum.Lib.CLib.BvkSicilCL SicilDuzenleyenMemurBilgisi
        {
            get { return sicilDuzenleyenMemurBilgisi; }
            set { sicilDuzenleyenMemurBilgisi = value; }
        }
        public BireyKurum.Lib.CLib.BvkSicilCL SicilOnaylayanMemurBilgisi
        {
            get { return sicilOnaylayanMemurBilgisi; }
            set { sicilOnaylayanMemurBilgisi = value; }
        }
        #endregion

        #region Fonk ve Prosedurler

        /// <summary>
        /// Update komutu içinde kullanılan Dictioanrydeki objelerin  boşaltır
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            // Empties the change map, so the next GetUpdate or GetInsert uses only columns
            // recorded after this call.
            _degisenObje.Clear();
        }
        /// <summary>
        /// Sets an already recorded column back to a null value rather than removing it, so the
        /// column stays in the change map; a name never recorded is ignored. The parameter hides
        /// the field of the same name, so the pending column is not affected. The key is looked up
        /// exactly as passed, e.g. KODU.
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
        /// Update komutu içinde kullanılan Dictioanrydeki objelerin değerlerini ekler
        /// </summary>
        /// <param name="param"></param>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();

            // Dropping an earlier value for the same column keeps the Add below from throwing on a
            // duplicate key, so the last recorded value wins.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // With no pending column nothing is stored. Example: set Kodu = 7 and call
            // SetDegisenler(7), which stores KODU=7; a second SetDegisenler(8) then finds an empty
            // name and stores nothing.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            // Clearing the pending name lets each setter feed at most one SetDegisenler call.
            _kolonAdi = "";
        }

        /// <summary>
        /// Update işlemi için gerekli sqli oluşturur
        /// </summary>
        /// <returns></returns>
        public string GetUpdate()
        {
            string sqlInsert = "";

            sqlInsert = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // Puts the helper's column fragment between SET and the Where clause. With KODU
            // recorded and Id 12 the text is "Update RHTATILCALISMA SET <fragment> Where ID = "
            // followed by 12 as converted by KentLong. The map is not cleared here.
            sqlInsert = "Update " + _tabloAdi + " SET " + sqlInsert + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id);

            return sqlInsert;
        }


        /// <summary>
        /// Builds the insert from the same change map, so only recorded columns are inserted. ID is
        /// included only if SetDegisenler was called right after setting Id.
        /// </summary>
        public string GetInsert()
        {
            string sqlInsert = "";

            sqlInsert = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            sqlInsert = "Insert INTO " + _tabloAdi + " " + sqlInsert;

            return sqlInsert;
        }


        /// <summary>
        /// İşlem sonrası log oluşturur
        /// </summary>
        /// <returns></returns>
        public string GetLog()
        {
            string sqlInsert = "";

            // The log text comes entirely from the helper applied to the change map; this method
            // adds nothing and leaves the map unchanged.
            sqlInsert = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);

            return sqlInsert;
        }
        #endregion


    }

}
