/*
 * Maps one row of the TASINMAZBEYAN table to properties and turns the properties a caller
 * registers as changed into SQL text. Each setter stores its value and writes its column name into
 * _kolonAdi. A following SetDegisenler call files the given value under that name in _degisenObje
 * and then empties the name. GetUpdate, GetInsert and GetLog pass that dictionary to SqlVtIslem;
 * the first two wrap the result with the table name, and GetUpdate also adds the current Id. Only
 * registered columns reach the SQL, so assigning a property without calling SetDegisenler changes
 * the object but not the statement.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Emlak.Lib.CLib
{
    public class TasinmazBeyanCL
    {
        /// <summary>
        /// Status flags for the caller's last database operation. The class itself only resets
        /// them, in the constructor.
        /// </summary>
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        string _log = "";
        string _sonucAciklama = "";
        /// <summary>
        /// First and last record timestamps, also exposed further down as the ILKKAYITTARIHI and
        /// SONKAYITTARIHI columns.
        /// </summary>
        DateTime? _ilkKayitTarihi = null;
        DateTime? _sonKayitTarihi = null;
        /// <summary>
        /// Starts as null, unlike the other string fields, which start empty.
        /// </summary>
        string _logIslemNo = null;

        /// <summary>
        /// Column name of the setter that ran most recently. It holds one name only, so if two
        /// setters run before SetDegisenler, only the second column is recorded; it is emptied
        /// after each SetDegisenler call.
        /// </summary>
        string _kolonAdi = "";
        /// <summary>
        /// Default target table for GetUpdate and GetInsert. Assigning TabloAdi redirects both
        /// builders to another table.
        /// </summary>
        string _tabloAdi = "TASINMAZBEYAN";
        /// <summary>
        /// Pending changes keyed by column name, each with the value to write. This dictionary is
        /// the only input the SQL builders receive.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// Resets the flags and clears the pending changes, so a new object yields SQL with no
        /// columns until SetDegisenler is called.
        /// </summary>
        public TasinmazBeyanCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi
        { set { _kayitVarmi = value; } get { return _kayitVarmi; } }
        public bool KayitEdildimi
        { set { _kayitEdildimi = value; } get { return _kayitEdildimi; } }
        public bool IptalEdildimi
        { set { _iptalEdildimi = value; } get { return _iptalEdildimi; } }
        public string Log
        { set { _log = value; } get { return _log; } }
        public string SonucAciklama
        { set { _sonucAciklama = value; } get { return _sonucAciklama; } }
        public string TabloAdi { get { return _tabloAdi; } set { _tabloAdi = value; } }
        /// <summary>
        /// The setter replaces the whole dictionary, so later SetDegisenler calls and the SQL
        /// builders work on the caller's instance.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        { set { _degisenObje = value; } get { return _degisenObje; } }




        long _id = 0;
        /// <summary>
        /// Besides being recordable as a column, Id is the key GetUpdate puts in its Where clause,
        /// so it must hold the target row's ID before an update is built.
        /// </summary>
        public long Id
        { set { _id = value; _kolonAdi = "ID"; } get { return _id; } }
        long _sicilkodu = 0;
        /// <summary>
        /// Every property below follows this pattern: the setter stores the value and remembers the
        /// column name. For example, Sicilkodu = 5 followed by SetDegisenler(5) leaves
        /// {"SICILKODU": 5} in the dictionary.
        /// </summary>
        public long Sicilkodu
        { set { _sicilkodu = value; _kolonAdi = "SICILKODU"; } get { return _sicilkodu; } }
        long _bvkbeyanid = 0;
        public long Bvkbeyanid
        { set { _bvkbeyanid = value; _kolonAdi = "BVKBEYANID"; } get { return _bvkbeyanid; } }
        string _beyanturu = "";
        public string Beyanturu
        { set { _beyanturu = value; _kolonAdi = "BEYANTURU"; } get { return _beyanturu; } }
        string _tasinmazbeyanturu = "";
        public string Tasinmazbeyanturu
        { set { _tasinmazbeyanturu = value; _kolonAdi = "TASINMAZBEYANTURU"; } get { return _tasinmazbeyanturu; } }
        DateTime? _beyantarihi = null;
        /// <summary>
        /// Date properties are nullable and start as null rather than as a fixed date.
        /// </summary>
        public DateTime? Beyantarihi
        { set { _beyantarihi = value; _kolonAdi = "BEYANTARIHI"; } get { return _beyantarihi; } }
        string _basvuruaciklama = "";
        public string Basvuruaciklama
        { set { _basvuruaciklama = value; _kolonAdi = "BASVURUACIKLAMA"; } get { return _basvuruaciklama; } }
        DateTime? _kisitbastarihi = null;
        public DateTime? Kisitbastarihi
        { set { _kisitbastarihi = value; _kolonAdi = "KISITBASTARIHI"; } get { return _kisitbastarihi; } }
        int _muafbasyili = 0;
        public int Muafbasyili
        { set { _muafbasyili = value; _kolonAdi = "MUAFBASYILI"; } get { return _muafbasyili; } }
        long _muafsuresiyil = 0;
        public long Muafsuresiyil
        { set { _muafsuresiyil = value; _kolonAdi = "MUAFSURESIYIL"; } get { return _muafsuresiyil; } }
        string _adinaislemyapilantur = "";
        public string Adinaislemyapilantur
        { set { _adinaislemyapilantur = value; _kolonAdi = "ADINAISLEMYAPILANTUR"; } get { return _adinaislemyapilantur; } }
        string _islemyapantur = "";
        public string Islemyapantur
        { set { _islemyapantur = value; _kolonAdi = "ISLEMYAPANTUR"; } get { return _islemyapantur; } }
        string _adinaislemyapilantckimlikno = "";
        public string Adinaislemyapilantckimlikno
        { set { _adinaislemyapilantckimlikno = value; _kolonAdi = "ADINAISLEMYAPILANTCKIMLIKNO"; } get { return _adinaislemyapilantckimlikno; } }
        string _adinaislemyapilanadi = "";
        public string Adinaislemyapilanadi
        { set { _adinaislemyapilanadi = value; _kolonAdi = "ADINAISLEMYAPILANADI"; } get { return _adinaislemyapilanadi; } }
        string _adinaislemyapilansoyadi = "";
        public string Adinaislemyapilansoyadi
        { set { _adinaislemyapilansoyadi = value; _kolonAdi = "ADINAISLEMYAPILANSOYADI"; } get { return _adinaislemyapilansoyadi; } }
        string _adinaislemyapilandogumtarihi = "";
        public string Adinaislemyapilandogumtarihi
        { set { _adinaislemyapilandogumtarihi = value; _kolonAdi = "ADINAISLEMYAPILANDOGUMTARIHI"; } get { return _adinaislemyapilandogumtarihi; } }
        string _verenkisiadi = "";
        public string Verenkisiadi
        { set { _verenkisiadi = value; _kolonAdi = "VERENKISIADI"; } get { return _verenkisiadi; } }
        string _verenkisisoyadi = "";
        public string Verenkisisoyadi
        { set { _verenkisisoyadi = value; _kolonAdi = "VERENKISISOYADI"; } get { return _verenkisisoyadi; } }
        string _verentelefonturu = "";
        public string Verentelefonturu
        { set { _verentelefonturu = value; _kolonAdi = "VERENTELEFONTURU"; } get { return _verentelefonturu; } }
        string _verenulkekodu = "";
        public string Verenulkekodu
        { set { _verenulkekodu = value; _kolonAdi = "VERENULKEKODU"; } get { return _verenulkekodu; } }
        string _verentelefonno = "";
        public string Verentelefonno
        { set { _verentelefonno = value; _kolonAdi = "VERENTELEFONNO"; } get { return _verentelefonno; } }
        string _eposta = "";
        public string Eposta
        { set { _eposta = value; _kolonAdi = "EPOSTA"; } get { return _eposta; } }
        string _verensifat = "";
        public string Verensifat
        { set { _verensifat = value; _kolonAdi = "VERENSIFAT"; } get { return _verensifat; } }
        string _kisituru = "";
        public string Kisituru
        { set { _kisituru = value; _kolonAdi = "KISITURU"; } get { return _kisituru; } }
        string _kisitckimlikno = "";
        public string Kisitckimlikno
        { set { _kisitckimlikno = value; _kolonAdi = "KISITCKIMLIKNO"; } get { return _kisitckimlikno; } }
        string _konugercekkisiadi = "";
        public string Konugercekkisiadi
        { set { _konugercekkisiadi = value; _kolonAdi = "KONUGERCEKKISIADI"; } get { return _konugercekkisiadi; } }
        string _konugercekkisisoyadi = "";
        public string Konugercekkisisoyadi
        { set { _konugercekkisisoyadi = value; _kolonAdi = "KONUGERCEKKISISOYADI"; } get { return _konugercekkisisoyadi; } }
        string _konutuzelkisivergidairesi = "";
        public string Konutuzelkisivergidairesi
        { set { _konutuzelkisivergidairesi = value; _kolonAdi = "KONUTUZELKISIVERGIDAIRESI"; } get { return _konutuzelkisivergidairesi; } }
        string _konutuzelkisiunvan = "";
        public string Konutuzelkisiunvan
        { set { _konutuzelkisiunvan = value; _kolonAdi = "KONUTUZELKISIUNVAN"; } get { return _konutuzelkisiunvan; } }
        string _konutelefonturu = "";
        public string Konutelefonturu
        { set { _konutelefonturu = value; _kolonAdi = "KONUTELEFONTURU"; } get { return _konutelefonturu; } }
        string _konuulkekodu = "";
        public string Konuulkekodu
        { set { _konuulkekodu = value; _kolonAdi = "KONUULKEKODU"; } get { return _konuulkekodu; } }
        string _konutelefonno = "";
        public string Konutelefonno
        { set { _konutelefonno = value; _kolonAdi = "KONUTELEFONNO"; } get { return _konutelefonno; } }
        string _iletisimadres = "";
        public string Iletisimadres
        { set { _iletisimadres = value; _kolonAdi = "ILETISIMADRES"; } get { return _iletisimadres; } }
        string _mnviadresno = "";
        public string Mnviadresno
        { set { _mnviadresno = value; _kolonAdi = "MNVIADRESNO"; } get { return _mnviadresno; } }
        string _isyeriadres = "";
        public string Isyeriadres
        { set { _isyeriadres = value; _kolonAdi = "ISYERIADRES"; } get { return _isyeriadres; } }
        string _isyeriadresno = "";
        public string Isyeriadresno
        { set { _isyeriadresno = value; _kolonAdi = "ISYERIADRESNO"; } get { return _isyeriadresno; } }
        string _konueposta = "";
        public string Konueposta
        { set { _konueposta = value; _kolonAdi = "KONUEPOSTA"; } get { return _konueposta; } }
        string _mahallekodu = "";
        public string Mahallekodu
        { set { _mahallekodu = value; _kolonAdi = "MAHALLEKODU"; } get { return _mahallekodu; } }
        string _mahalleadi = "";
        public string Mahalleadi
        { set { _mahalleadi = value; _kolonAdi = "MAHALLEADI"; } get { return _mahalleadi; } }
        string _sokakkodu = "";
        public string Sokakkodu
        { set { _sokakkodu = value; _kolonAdi = "SOKAKKODU"; } get { return _sokakkodu; } }
        string _sokakadi = "";
        public string Sokakadi
        { set { _sokakadi = value; _kolonAdi = "SOKAKADI"; } get { return _sokakadi; } }
        string _diskapino = "";
        public string Diskapino
        { set { _diskapino = value; _kolonAdi = "DISKAPINO"; } get { return _diskapino; } }
        string _ickapino = "";
        public string Ickapino
        { set { _ickapino = value; _kolonAdi = "ICKAPINO"; } get { return _ickapino; } }
        string _siteadi = "";
        public string Siteadi
        { set { _siteadi = value; _kolonAdi = "SITEADI"; } get { return _siteadi; } }
        string _blok = "";
        public string Blok
        { set { _blok = value; _kolonAdi = "BLOK"; } get { return _blok; } }
        string _kat = "";
        public string Kat
        { set { _kat = value; _kolonAdi = "KAT"; } get { return _kat; } }
        string _nviadresno = "";
        public string Nviadresno
        { set { _nviadresno = value; _kolonAdi = "NVIADRESNO"; } get { return _nviadresno; } }
        string _acikadres = "";
        public string Acikadres
        { set { _acikadres = value; _kolonAdi = "ACIKADRES"; } get { return _acikadres; } }
        int _takbisverisimi = 0;
        /// <summary>
        /// An int flag column starting at 0.
        /// </summary>
        public int Takbisverisimi
        { set { _takbisverisimi = value; _kolonAdi = "TAKBISVERISIMI"; } get { return _takbisverisimi; } }
        long _numbagimsizbolumid = 0;
        /// <summary>
        /// The recorded column is NUMBAGIMSIZBOLUMID, the name written in the setter, not the
        /// property name.
        /// </summary>
        public long NumNagimsizbolumid
        { set { _numbagimsizbolumid = value; _kolonAdi = "NUMBAGIMSIZBOLUMID"; } get { return _numbagimsizbolumid; } }
        string _paftano = "";
        public string Paftano
        { set { _paftano = value; _kolonAdi = "PAFTANO"; } get { return _paftano; } }
        string _ada = "";
        /// <summary>
        /// Block, plot, volume and page numbers are strings here, so they reach the SQL builders as
        /// text.
        /// </summary>
        public string Ada
        { set { _ada = value; _kolonAdi = "ADA"; } get { return _ada; } }
        string _parsel = "";
        public string Parsel
        { set { _parsel = value; _kolonAdi = "PARSEL"; } get { return _parsel; } }
        string _ciltno = "";
        public string Ciltno
        { set { _ciltno = value; _kolonAdi = "CILTNO"; } get { return _ciltno; } }
        string _sayfano = "";
        public string Sayfano
        { set { _sayfano = value; _kolonAdi = "SAYFANO"; } get { return _sayfano; } }
        DateTime? _iktisaptarihi = null;
        public DateTime? Iktisaptarihi
        { set { _iktisaptarihi = value; _kolonAdi = "IKTISAPTARIHI"; } get { return _iktisaptarihi; } }
        /// <summary>
        /// Uses the _logIslemNo field declared at the top of the class, which starts as null.
        /// </summary>
        public string LogIslemNo
        { set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; } get { return _logIslemNo; } }
        long _ilkKayitKullaniciId = 0;
        public long IlkKayitKullaniciId
        { set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } get { return _ilkKayitKullaniciId; } }
        /// <summary>
        /// Has no explicit initializer, so it starts at the long default of 0 like the others.
        /// </summary>
        long _sonKayitKullaniciId;
        public long SonKayitKullaniciId
        { set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } get { return _sonKayitKullaniciId; } }
        /// <summary>
        /// These two properties share their backing fields with the timestamps declared at the top
        /// of the class.
        /// </summary>
        public DateTime? IlkKayitTarihi
        { set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } get { return _ilkKayitTarihi; } }
        public DateTime? SonKayitTarihi
        { set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } get { return _sonKayitTarihi; } }
        long _linkId = 0;
        public long LinkId
        { set { _linkId = value; _kolonAdi = "LINKID"; } get { return _linkId; } }

        /// <summary>
        /// Discards all pending changes. Without this call, columns recorded for one statement stay
        /// in the dictionary and appear again in the next.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Uppercases the given name. Only if that column is already pending does it keep the key
        /// and set its value to null; an absent column is not added. The parameter shares the
        /// field's name, so the field is untouched. A null name throws on ToUpperInvariant.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpperInvariant();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Files param under the column recorded by the last setter. Any existing entry is removed
        /// first, so the newest value wins: SICILKODU set to 5 and then to 7 leaves 7. If no setter
        /// has run since the last call, the name is empty and nothing is added.
        /// </summary>
        public void SetDegisenler(System.Object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Emptying the name means the next SetDegisenler adds nothing unless another setter
            // runs first.
            _kolonAdi = "";
        }
        /// <summary>
        /// Builds "Update &lt;table&gt; SET &lt;pairs&gt; Where ID = &lt;Id&gt;", where the pairs
        /// come from SqlVtIslem.GetUpdate over the pending changes and the Id passes through
        /// ObjeDonustur.KentLong. The ID column appears in the SET part only if it was recorded.
        /// </summary>
        public string GetUpdate()
        {
            string sonuc = "";
            sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            sonuc = "Update " + _tabloAdi + " SET " +
                sonuc + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return sonuc;
        }
        /// <summary>
        /// Prefixes "Insert INTO &lt;table&gt; " to whatever SqlVtIslem.GetInsert returns for the
        /// pending changes. No Id is added separately, so the ID column appears only if it was
        /// recorded.
        /// </summary>
        public string GetInsert()
        {
            string sonuc = "";
            sonuc = SqlVtIslem.GetInsert(_degisenObje);
            sonuc = "Insert INTO " + _tabloAdi + " " + sonuc;
            return sonuc;
        }
        /// <summary>
        /// Returns SqlVtIslem's log text for the pending changes without adding the table name or
        /// the Id.
        /// </summary>
        public string GetLog()
        {
            string sonuc = SqlVtIslem.GetLog(_degisenObje);
            return sonuc;
        }
             
    }
}
