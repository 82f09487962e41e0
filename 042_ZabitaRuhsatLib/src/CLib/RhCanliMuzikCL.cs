/*
 * Holds one row of the RHCANLIMUZIK table as fields and turns the columns a caller marks as
 * changed into statement text. Each column property setter stores its value and leaves its column
 * name in _kolonAdi. A SetDegisenler call made right after it files the passed value under that
 * name in _degisenObje and then clears the name. GetUpdate, GetInsert and GetLog give that
 * dictionary to SqlVtIslem and wrap the result with the table name, so a column reaches the output
 * only if it was recorded this way. The required order is therefore: set one property, call
 * SetDegisenler, then set the next.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using Kent.Common;
using BireyKurum.Lib;
using BireyKurum.Lib.CLib;

namespace ZabitaRuhsat.Lib.CLib
{
    /// <summary>
    /// Serializable lets the standard .NET formatters copy instances, including the pending change
    /// set and the linked record objects. That only succeeds if every field type, linked classes
    /// included, is itself serializable.
    /// </summary>
    [Serializable()]
    public class RhCanliMuzikCL
    {
        /// <summary>
        /// Linked RhIsyeriCL record. It starts as null, and its setter does not touch _kolonAdi, so
        /// it never enters the change set.
        /// </summary>
        private RhIsyeriCL _isyeriRuhsatBilgisi;
        /// <summary>
        /// These four linked BvkSicilCL objects sit beside the numeric BvkSicilId... columns but
        /// are assigned separately. Nothing here keeps an object and its id in step, and all four
        /// start as null.
        /// </summary>
        private BvkSicilCL sicilIlgiliMemurBilgisi;
        private BvkSicilCL sicilDaireMemurBilgisi;
        private BvkSicilCL sicilDuzenleyenMemurBilgisi;
        private BvkSicilCL sicilOnaylayanMemurBilgisi;
        /// <summary>
        /// Nullable, so an unset date stays null rather than DateTime.MinValue. How a null value is
        /// written is decided inside SqlVtIslem, not here.
        /// </summary>
        private DateTime? _verilisTarihi;
        private DateTime? _gecerlilikTarihi;
        private DateTime? _dilekceTarihi;
        private DateTime? _kararTarihi;
        private DateTime? _makbuzTarihi;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;

        /// <summary>
        /// Status flags exposed through KayitVarmi, KayitEdildimi and IptalEdildimi. This class
        /// itself only sets them to false, in the field initializers and the constructor; any other
        /// value comes from callers.
        /// </summary>
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;

        /// <summary>
        /// Plain text slots for callers. The Log property returns this stored string and is a
        /// different thing from GetLog, which is built from the change set.
        /// </summary>
        string _log = "";
        string _sonucAciklama = "";

        /// <summary>
        /// Holds the column name of the most recently called column setter and is emptied by
        /// SetDegisenler. It is a single slot: setting Kodu and then Yili before one SetDegisenler
        /// call records only YILI.
        /// </summary>
        string _kolonAdi = "";
        /// <summary>
        /// Table name put in front of the fragments in GetUpdate and GetInsert. It is read-only
        /// from outside through TabloAdi.
        /// </summary>
        string _tabloAdi = "RHCANLIMUZIK";
        /// <summary>
        /// Change set keyed by upper-case column name. Each value is whatever was passed to
        /// SetDegisenler, which need not equal the field the setter stored.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// Leaves the change set empty, so a new object contributes no columns to GetUpdate or
        /// GetInsert until SetDegisenler has recorded some.
        /// </summary>
        public RhCanliMuzikCL()
        {
            this._kayitVarmi = false;
            this._kayitEdildimi = false;
            this._iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi
        {
            get { return this._kayitVarmi; }
            set { this._kayitVarmi = value; }
        }

        public bool KayitEdildimi
        {
            get { return this._kayitEdildimi; }
            set { this._kayitEdildimi = value; }
        }

        public bool IptalEdildimi
        {
            get { return this._iptalEdildimi; }
            set { this._iptalEdildimi = value; }
        }

        public String SonucAciklama
        {
            get { return this._sonucAciklama; }
            set { this._sonucAciklama = value; }
        }
        public String Log
        {
            get { return this._log; }
            set { this._log = value; }
        }
        public String TabloAdi
        {
            get { return this._tabloAdi; }
        }
        /// <summary>
        /// Assigning a new dictionary redirects every later SetDegisenler, GetUpdate, GetInsert and
        /// GetLog call to it; the previous dictionary is no longer touched.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return this._degisenObje; }
            set { this._degisenObje = value; }
        }

        /// <summary>
        /// Backing fields for the column properties. Numbers start at 0 and text at an empty
        /// string, which is what the getters return before any assignment.
        /// </summary>
        private long _id = 0;
        private long _kodu = 0;
        private long _yili = 0;
        private long _rhIsyeriID = 0;
        private string _aciklama = "";
        private string _kapanmaSaati = "";
        private string _acilisSaati = "";

        private long _ruhsatIptal = 0;
        private string _iptalNedeni = "";
        private string _kararNo = "";
        private decimal _harcTutari = 0;
        private string _makbuzNo = "";

        private long _bvkSicilIDIlgiliMemur = 0;
        private long _bvkSicilIDDaireMemur = 0;
        private long _bvkSicilIDDuzenleyenMemur = 0;
        private long _bvkSicilIDOnaylayanMemur = 0;
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;


        /// <summary>
        /// Setting Id also leaves ID in _kolonAdi, so a SetDegisenler call right after it puts ID
        /// into the change set. GetUpdate reads _id for its Where clause whether or not ID was
        /// recorded.
        /// </summary>
        public long Id
        {
            set { this._id = value; _kolonAdi = "ID"; }
            get { return this._id; }
        }

        public long Kodu
        {
            set { this._kodu = value; _kolonAdi = "KODU"; }
            get { return this._kodu; }
        }

        public long Yili
        {
            set { this._yili = value; _kolonAdi = "YILI"; }
            get { return this._yili; }
        }

        /// <summary>
        /// The recorded key comes from the text in the setter, not from the property name; here it
        /// is VERILISTARIH.
        /// </summary>
        public DateTime? VerilisTarihi
        {
            set { this._verilisTarihi = value; _kolonAdi = "VERILISTARIH"; }
            get { return this._verilisTarihi; }
        }

        public DateTime? GecerlilikTarihi
        {
            set { this._gecerlilikTarihi = value; _kolonAdi = "GECERLILIKTARIH"; }
            get { return this._gecerlilikTarihi; }
        }

        public string KapanmaSaati
        {
            set { this._kapanmaSaati = value; _kolonAdi = "KAPANMASAAT"; }
            get { return this._kapanmaSaati; }
        }

        public string AcilisSaati
        {
            set { this._acilisSaati = value; _kolonAdi = "ACILISSAAT"; }
            get { return this._acilisSaati; }
        }

        public long RhIsyeriId
        {
            set { this._rhIsyeriID = value; _kolonAdi = "RHISYERIID"; }
            get { return this._rhIsyeriID; }
        }

        public string Aciklama
        {
            set { this._aciklama = value; _kolonAdi = "ACIKLAMA"; }
            get { return this._aciklama; }
        }

        public long RuhsatIptal
        {
            set { this._ruhsatIptal = value; _kolonAdi = "RUHSATIPTAL"; }
            get { return this._ruhsatIptal; }
        }

        public string IptalNedeni
        {
            set { this._iptalNedeni = value; _kolonAdi = "IPTALNEDENI"; }
            get { return this._iptalNedeni; }
        }

        public DateTime? DilekceTarihi
        {
            set { this._dilekceTarihi = value; _kolonAdi = "DILEKCETARIHI"; }
            get { return this._dilekceTarihi; }
        }

        public DateTime? KararTarihi
        {
            set { this._kararTarihi = value; _kolonAdi = "KARARTARIHI"; }
            get { return this._kararTarihi; }
        }

        public string KararNo
        {
            set { this._kararNo = value; _kolonAdi = "KARARNO"; }
            get { return this._kararNo; }
        }

        public decimal HarcTutari
        {
            set { this._harcTutari = value; _kolonAdi = "HARCTUTARI"; }
            get { return this._harcTutari; }
        }

        public DateTime? MakbuzTarihi
        {
            set { this._makbuzTarihi = value; _kolonAdi = "MAKBUZTARIHI"; }
            get { return this._makbuzTarihi; }
        }

        public string MakbuzNo
        {
            set { this._makbuzNo = value; _kolonAdi = "MAKBUZNO"; }
            get { return this._makbuzNo; }
        }

        public long BvkSicilIdIlgiliMemur
        {
            set { this._bvkSicilIDIlgiliMemur = value; _kolonAdi = "BVKSICILIDILGILIMEMUR"; }
            get { return this._bvkSicilIDIlgiliMemur; }
        }

        public long BvkSicilIdDaireMemur
        {
            set { this._bvkSicilIDDaireMemur = value; _kolonAdi = "BVKSICILIDDAIREMEMUR"; }
            get { return this._bvkSicilIDDaireMemur; }
        }

        public long BvkSicilIdDuzenleyenMemur
        {
            set { this._bvkSicilIDDuzenleyenMemur = value; _kolonAdi = "BVKSICILIDDUZENLEYENMEMUR"; }
            get { return this._bvkSicilIDDuzenleyenMemur; }
        }

        public long BvkSicilIdOnaylayanMemur
        {
            set { this._bvkSicilIDOnaylayanMemur = value; _kolonAdi = "BVKSICILIDONAYLAYANMEMUR"; }
            get { return this._bvkSicilIDOnaylayanMemur; }
        }

        public long IlkKayitKullaniciId
        {
            set { this._ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
            get { return this._ilkKayitKullaniciId; }
        }

        public long SonKayitKullaniciId
        {
            set { this._sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
            get { return this._sonKayitKullaniciId; }
        }

        public DateTime? IlkKayitTarihi
        {
            set { this._ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
            get { return this._ilkKayitTarihi; }
        }

        public DateTime? SonKayitTarihi
        {
            set { this._sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
            get { return this._sonKayitTarihi; }
        }

        public long LinkId
        {
            set { this._linkId = value; _kolonAdi = "LINKID"; }
            get { return this._linkId; }
        }

        /// <summary>
        /// The linked-object properties below leave _kolonAdi unchanged. A SetDegisenler call after
        /// one of them records against whichever column setter ran before it, or records nothing if
        /// none did.
        /// </summary>
        public RhIsyeriCL IsyeriRuhsatBilgisi
        {
            set { _isyeriRuhsatBilgisi = value; }
            get { return _isyeriRuhsatBilgisi; }
        }

        public BvkSicilCL SicilIlgiliMemurBilgisi
        {
            set { sicilIlgiliMemurBilgisi = value; }
            get { return sicilIlgiliMemurBilgisi; }
        }

        public BvkSicilCL SicilDaireMemurBilgisi
        {
            set { sicilDaireMemurBilgisi = value; }
            get { return sicilDaireMemurBilgisi; }
        }

        public BvkSicilCL SicilDuzenleyenMemurBilgisi
        {
            set { sicilDuzenleyenMemurBilgisi = value; }
            get { return sicilDuzenleyenMemurBilgisi; }
        }

        public BvkSicilCL SicilOnaylayanMemurBilgisi
        {
            set { sicilOnaylayanMemurBilgisi = value; }
            get { return sicilOnaylayanMemurBilgisi; }
        }

        /// <summary>
        /// Drops every recorded change. Without this step, a later GetUpdate or GetInsert would
        /// repeat the columns already recorded.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter hides the _kolonAdi field, so the pending name is left as it is. A
        /// recorded column keeps its key but its value becomes null, and a name not yet recorded
        /// adds nothing. Example: starting from {KODU: 5}, passing "kodu" gives {KODU: null}.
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
        /// Example: Kodu = 5 leaves KODU pending, then SetDegisenler(5) stores {KODU: 5} and clears
        /// the name. Calling it again at once finds an empty name and stores nothing. Kodu = 7
        /// followed by SetDegisenler(7) replaces the entry, so each column appears only once.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // The old entry is removed first because Dictionary.Add throws on a duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Clearing the name stops a second call from writing another value under the same
            // column.
            _kolonAdi = "";
        }

        /// <summary>
        /// Joins "Update RHCANLIMUZIK SET ", the fragment SqlVtIslem builds from the change set,
        /// and " Where ID = " plus the converted _id. Because _id is read at call time, Id must
        /// already hold the target row.
        /// </summary>
        public String GetUpdate()
        {
            String sonuc = "";
            sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            sonuc = "Update " + _tabloAdi + " SET "
                    + sonuc
                    + " Where ID = " + ObjeDonustur.KentLong(_id);
            return sonuc;
        }

        /// <summary>
        /// Puts "Insert INTO RHCANLIMUZIK " in front of the fragment SqlVtIslem builds from the
        /// change set. Everything after the table name comes from that fragment, so only recorded
        /// columns take part.
        /// </summary>
        public String GetInsert()
        {
            String sonuc = "";
            sonuc = SqlVtIslem.GetInsert(_degisenObje);
            sonuc = "Insert INTO " + _tabloAdi + " " + sonuc;
            return sonuc;
        }

        /// <summary>
        /// Returns SqlVtIslem's text for the current change set. It neither reads nor updates the
        /// Log property.
        /// </summary>
        public String GetLog()
        {
            String sonuc = SqlVtIslem.GetLog(_degisenObje);
            return sonuc;
        }
    }
}
