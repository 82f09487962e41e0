/*
 * Tracks which columns of a document file record were changed, so that only those columns go into
 * an UPDATE. Each mapped setter stores its value and notes its column name. A following
 * SetDegisenler call files a value under that name in DegisenObje, and GetUpdate turns the
 * collected pairs into an UPDATE keyed on the current Id. The call order is therefore fixed: set a
 * property, then call SetDegisenler, then build the statement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// One file of a document (DORLEZADOC.EBYSDOSYALAR); ICERIK and IMZAICERIK are written as :p binds.
    /// BelgeTur, Ocr and EvrakBilgisi travel with the file but are not columns of it.
    /// </summary>
    [Serializable]
    public class ArsivDosyalarBean
    {
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        private bool _iptalEdildimi;
        /// <summary>
        /// Holds the column name left by the last mapped setter; SetDegisenler uses it and then
        /// resets it to empty, so each setter call can be recorded at most once.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Maps upper-case column names, not property names, to the values to write; for example,
        /// Uzantisi is filed under UZANTI and Toblo under TABLO.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            // Replacing the dictionary swaps out the whole pending set; assigning null makes every
            // later SetDegisenler or SetDegisenlerBosalt call throw NullReferenceException.
            set { _degisenObje = value; }
        }
        private long _id;
        private long _belgeId;
        private long _evrakTurId;
        private string _toblo = "";
        private long _sec;
        private long _ebysSdpId;
        private string _dosyaAdi = "";
        private string _dosyaTamAdi = "";
        private string _uzantisi = "";
        private DateTime? _islemTarihi;
        private long _boyut;
        private string _path = "";
        private long _ustYaziEkMi;
        private long _ustYazi;
        private byte[] _icerik;
        private byte[] _imzaIcerik;
        private long _iptal;
        private string _arsivImzaSonuc = "";
        private string _aciklama = "";
        private string _kepId = "";
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _linkId;
        private long _belgeTur;
        private byte[] _ocr;
        private EbysEvrakBean _evrakBilgisi = new EbysEvrakBean();
        private string _sonucAciklama = "";
        /// <summary>
        /// This table is named EBYSDOSYALAR and holds listed rows; it plays no part in DegisenObje
        /// or GetUpdate.
        /// </summary>
        private DataTable _dtArsivDosyalar = new DataTable("EBYSDOSYALAR");

        public ArsivDosyalarBean()
        {
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public DataTable DtArsivDosyalar { get { return _dtArsivDosyalar; } set { _dtArsivDosyalar = value; } }
        /// <summary>
        /// Setting Id also marks ID as pending, so a SetDegisenler right after it puts ID into the
        /// SET list; GetUpdate reads _id for the WHERE part in any case.
        /// </summary>
        public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        public long BelgeId { get { return _belgeId; } set { _belgeId = value; _kolonAdi = "BELGEID"; } }
        public long EvrakTurId { get { return _evrakTurId; } set { _evrakTurId = value; _kolonAdi = "EBYSEVRAKTURID"; } }
        public string Toblo { get { return _toblo; } set { _toblo = value; _kolonAdi = "TABLO"; } }
        public long Sec { get { return _sec; } set { _sec = value; _kolonAdi = "SEC"; } }
        public long EbysSdpId { get { return _ebysSdpId; } set { _ebysSdpId = value; _kolonAdi = "EBYSSDPID"; } }
        public string DosyaAdi { get { return _dosyaAdi; } set { _dosyaAdi = value; _kolonAdi = "DOSYAADI"; } }
        public string DosyaTamAdi { get { return _dosyaTamAdi; } set { _dosyaTamAdi = value; _kolonAdi = "DOSYATAMADI"; } }
        public string Uzantisi { get { return _uzantisi; } set { _uzantisi = value; _kolonAdi = "UZANTI"; } }
        public DateTime? IslemTarihi { get { return _islemTarihi; } set { _islemTarihi = value; _kolonAdi = "ISLEMTARIHI"; } }
        public long Boyut { get { return _boyut; } set { _boyut = value; _kolonAdi = "BOYUT"; } }
        public string Path { get { return _path; } set { _path = value; _kolonAdi = "PATH"; } }
        public long UstYaziEkMi { get { return _ustYaziEkMi; } set { _ustYaziEkMi = value; _kolonAdi = "USTYAZI_EK_MI"; } }
        public long UstYazi { get { return _ustYazi; } set { _ustYazi = value; _kolonAdi = "USTYAZI"; } }
        /// <summary>
        /// Icerik and ImzaIcerik keep a reference to the caller's array, so changing that array
        /// afterwards changes what the bean carries.
        /// </summary>
        public byte[] Icerik { get { return _icerik; } set { _icerik = value; _kolonAdi = "ICERIK"; } }
        public byte[] ImzaIcerik { get { return _imzaIcerik; } set { _imzaIcerik = value; _kolonAdi = "IMZAICERIK"; } }
        public long Iptal { get { return _iptal; } set { _iptal = value; _kolonAdi = "IPTAL"; } }
        public string ArsivImzaSonuc { get { return _arsivImzaSonuc; } set { _arsivImzaSonuc = value; _kolonAdi = "IMZAARSIVSONUC"; } }
        public string Aciklama { get { return _aciklama; } set { _aciklama = value; _kolonAdi = "ACIKLAMA"; } }
        public string KepId { get { return _kepId; } set { _kepId = value; _kolonAdi = "KEPID"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }
        /// <summary>
        /// BelgeTur, Ocr and EvrakBilgisi leave the pending column untouched. For example, after
        /// b.Aciklama = "x"; b.BelgeTur = 3; a call to b.SetDegisenler(3) files 3 under ACIKLAMA.
        /// </summary>
        public long BelgeTur { get { return _belgeTur; } set { _belgeTur = value; } }
        public byte[] Ocr { get { return _ocr; } set { _ocr = value; } }
        public EbysEvrakBean EvrakBilgisi { get { return _evrakBilgisi; } set { _evrakBilgisi = value; } }

        /// <summary>
        /// Empties the recorded columns.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps a recorded column but with a null value.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // The parameter hides the field, so this overload never changes the pending column;
            // invariant upper-casing lets "dosyaadi" match DOSYAADI, and a column that was never
            // recorded is left out.
            _kolonAdi = _kolonAdi.ToUpperInvariant();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Records the value under the column named by the setter that ran just before.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // An empty pending name records nothing, so a second SetDegisenler with no setter in
            // between does nothing; recording the same column again replaces its earlier value.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            // Builds the statement from whatever DegisenObje holds at that moment; the entries
            // stay there afterwards until SetDegisenlerBosalt clears them.
            return "Update DORLEZADOC.EBYSDOSYALAR SET " + SqlVtIslem.GetUpdate(_degisenObje) + " Where ID = " + ObjeDonustur.KentLong(_id);
        }
    }
}
