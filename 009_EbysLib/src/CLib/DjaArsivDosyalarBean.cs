/*
 * Collects the changed columns of a digital archive file record and turns them into an UPDATE for
 * that table alone. A mapped setter remembers its column name, and SetDegisenler then stores the
 * given value under that name. GetUpdate joins the stored pairs into the SET list and puts the
 * current Id in the WHERE clause.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// One file of the digital archive (DORLEZADOC.EBYSDJADOSYALAR); ICERIK is written as the :pICERIK bind.
    /// </summary>
    [Serializable]
    public class DjaArsivDosyalarBean
    {
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        private bool _iptalEdildimi;
        /// <summary>
        /// Only the mapped setters give this a name, and SetDegisenler clears it again, which is
        /// why each setter must be paired with a following SetDegisenler.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Keys are the column names the setters assign, so Uzantisi is filed as UZANTI and Toblo
        /// as TABLO; each column appears at most once.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        private long _id;
        private long _belgeId;
        private string _toblo = "";
        private string _dosyaAdi = "";
        private string _dosyaTamAdi = "";
        private string _uzantisi = "";
        private DateTime? _islemTarihi;
        private long _boyut;
        private string _path = "";
        private byte[] _icerik;
        private long _iptal;
        private string _aciklama = "";
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _linkId;
        private string _sonucAciklama = "";
        /// <summary>
        /// Carries listed rows under the name EBYSDJADOSYALAR; GetUpdate never reads it.
        /// </summary>
        private DataTable _dtDjaArsivDosyalar = new DataTable("EBYSDJADOSYALAR");

        public DjaArsivDosyalarBean()
        {
            SetDegisenlerBosalt();
        }

        /// <summary>
        /// These status properties and SonucAciklama do not touch the pending column, so setting
        /// one of them between a mapped setter and SetDegisenler keeps the earlier column pending.
        /// </summary>
        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public DataTable DtDjaArsivDosyalar { get { return _dtDjaArsivDosyalar; } set { _dtDjaArsivDosyalar = value; } }
        public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        public long BelgeId { get { return _belgeId; } set { _belgeId = value; _kolonAdi = "BELGEID"; } }
        public string Toblo { get { return _toblo; } set { _toblo = value; _kolonAdi = "TABLO"; } }
        public string DosyaAdi { get { return _dosyaAdi; } set { _dosyaAdi = value; _kolonAdi = "DOSYAADI"; } }
        public string DosyaTamAdi { get { return _dosyaTamAdi; } set { _dosyaTamAdi = value; _kolonAdi = "DOSYATAMADI"; } }
        public string Uzantisi { get { return _uzantisi; } set { _uzantisi = value; _kolonAdi = "UZANTI"; } }
        public DateTime? IslemTarihi { get { return _islemTarihi; } set { _islemTarihi = value; _kolonAdi = "ISLEMTARIHI"; } }
        public long Boyut { get { return _boyut; } set { _boyut = value; _kolonAdi = "BOYUT"; } }
        public string Path { get { return _path; } set { _path = value; _kolonAdi = "PATH"; } }
        /// <summary>
        /// The setter keeps the caller's byte array itself, not a copy, so later edits to that
        /// array show through.
        /// </summary>
        public byte[] Icerik { get { return _icerik; } set { _icerik = value; _kolonAdi = "ICERIK"; } }
        public long Iptal { get { return _iptal; } set { _iptal = value; _kolonAdi = "IPTAL"; } }
        public string Aciklama { get { return _aciklama; } set { _aciklama = value; _kolonAdi = "ACIKLAMA"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }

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
            // The parameter shadows the field, so the pending column is left alone; invariant
            // upper-casing lets a lower-case name such as "boyut" match BOYUT, and a name that was
            // never recorded changes nothing.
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
            // Example: b.Boyut = 10; b.SetDegisenler(10) stores BOYUT = 10 and empties the pending
            // name, so a further SetDegisenler(20) stores nothing until another setter runs.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            // Entries stay in DegisenObje after the statement is built, so a later GetUpdate
            // repeats them unless SetDegisenlerBosalt is called first.
            return "Update DORLEZADOC.EBYSDJADOSYALAR SET " + SqlVtIslem.GetUpdate(_degisenObje) + " Where ID = " + ObjeDonustur.KentLong(_id);
        }
    }
}
