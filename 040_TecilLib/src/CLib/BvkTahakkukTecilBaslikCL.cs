/*
 * Holds one deferral header row in fields and turns the columns a caller chose into UPDATE text. A
 * mapped setter stores its value and parks its column name in _kolonAdi. SetDegisenler then files
 * its own argument under that name in _degisenObje, not the field's value, and clears the name, so
 * setter and SetDegisenler must come as a pair. GetUpdate hands _degisenObje to
 * SqlVtIslem.GetUpdate for the SET list and aims the WHERE clause at _id. The two
 * SetDegisenlerBosalt overloads empty the whole change set or null out one recorded column.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Tecil.Lib.CLib
{
    /// <summary>
    /// Record for one header row of BVKTAHAKKUKTECILBASLIK, a deferral plan. A mapped setter names its
    /// column; SetDegisenler right after records the value, and only recorded columns reach the SQL.
    /// </summary>
    public class BvkTahakkukTecilBaslikCL
    {
        /// <summary>
        /// _kayitVarmi, _kayitEdildimi and _sonucAciklama have setters that name no column, so they
        /// are never recorded and never reach the SQL.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private string _sonucAciklama = "";
        /// <summary>
        /// Holds the column named by the most recent mapped setter until SetDegisenler consumes it.
        /// Only one name is held, so two setters before one SetDegisenler call leave only the
        /// second column pending.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Read only by GetUpdate, as the table named in the UPDATE text.
        /// </summary>
        private string _tabloAdi = "BVKTAHAKKUKTECILBASLIK"; // Tablonun adı
        /// <summary>
        /// Keys are upper-case column names and values are the arguments passed to SetDegisenler. A
        /// Dictionary holds one entry per key, so a column recorded twice keeps only the later
        /// value.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// The getters return these fields whether or not a change was recorded. A value set
        /// without a matching SetDegisenler call lives only here and is left out of GetUpdate.
        /// </summary>
        private long _id = 0;
        private int _tecilTipi = 0;
        private long _sicilId = 0;
        private long _islemNo = 0;
        private int _bolumTipi = 0;
        private DateTime? _basvuruTarihi;
        private DateTime? _islemTarihi;
        private DateTime? _vtTarihi;
        private string _aciklama = "";
        private int _taksitSayisi = 0;
        private DateTime? _ilkOdemeTarihi;
        private int _taksitAyAraligi = 0;
        private decimal _toplam = 0;
        private decimal _pesinat = 0;
        private decimal _katSayi = 0;
        private decimal _taksitlendirilecekToplam = 0;
        private long _beyanId = 0;
        private long _emobbasvuru7256Id = 0;
        private long _emobbasvuru7326Id = 0;
        private int _pesinOdemeyeCevrildi = 0;
        private int _basvuruIptal = 0;
        private DateTime? _basvuruIptalTarihi;
        private int _madde3Mu = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;

        public BvkTahakkukTecilBaslikCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            // A new record therefore starts with no recorded columns, and GetUpdate on it has
            // nothing from the caller in its SET list.
            SetDegisenlerBosalt();
        }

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

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        /// <summary>
        /// The change set travels with the object, so a record filled by a client is saved with
        /// the columns the client recorded.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public long Id
        {
            get { return _id; }
            // Recording Id puts ID into the SET list too. The WHERE clause of GetUpdate reads the
            // _id field directly, so Id must hold the target row even when it is not recorded.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public int TecilTipi
        {
            get { return _tecilTipi; }
            set { _tecilTipi = value; _kolonAdi = "TECILTIPI"; }
        }
        public long SicilId
        {
            get { return _sicilId; }
            // The property name and the column differ here (BVKSICILID), as they do for BeyanId
            // (BVKBEYANID). The change set is keyed by the column name, never by the property
            // name.
            set { _sicilId = value; _kolonAdi = "BVKSICILID"; }
        }
        public long IslemNo
        {
            get { return _islemNo; }
            set { _islemNo = value; _kolonAdi = "ISLEMNO"; }
        }
        public int BolumTipi
        {
            get { return _bolumTipi; }
            set { _bolumTipi = value; _kolonAdi = "BOLUMTIPI"; }
        }
        public DateTime? BasvuruTarihi
        {
            get { return _basvuruTarihi; }
            set { _basvuruTarihi = value; _kolonAdi = "BASVURUTARIHI"; }
        }
        public DateTime? IslemTarihi
        {
            get { return _islemTarihi; }
            set { _islemTarihi = value; _kolonAdi = "ISLEMTARIHI"; }
        }
        public DateTime? VtTarihi
        {
            get { return _vtTarihi; }
            set { _vtTarihi = value; _kolonAdi = "VTTARIHI"; }
        }
        public string Aciklama
        {
            get { return _aciklama; }
            set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
        }
        public int TaksitSayisi
        {
            get { return _taksitSayisi; }
            set { _taksitSayisi = value; _kolonAdi = "TAKSITSAYISI"; }
        }
        public DateTime? IlkOdemeTarihi
        {
            get { return _ilkOdemeTarihi; }
            set { _ilkOdemeTarihi = value; _kolonAdi = "ILKODEMETARIHI"; }
        }
        public int TaksitAyAraligi
        {
            get { return _taksitAyAraligi; }
            set { _taksitAyAraligi = value; _kolonAdi = "TAKSITAYARALIGI"; }
        }
        public decimal Toplam
        {
            get { return _toplam; }
            set { _toplam = value; _kolonAdi = "TOPLAM"; }
        }
        public decimal Pesinat
        {
            get { return _pesinat; }
            set { _pesinat = value; _kolonAdi = "PESINAT"; }
        }
        public decimal KatSayi
        {
            get { return _katSayi; }
            set { _katSayi = value; _kolonAdi = "KATSAYI"; }
        }
        public decimal TaksitlendirilecekToplam
        {
            get { return _taksitlendirilecekToplam; }
            set { _taksitlendirilecekToplam = value; _kolonAdi = "TAKSITLENDIRILECEKTOPLAM"; }
        }
        public long BeyanId
        {
            get { return _beyanId; }
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
        }
        public long Emobbasvuru7256Id
        {
            get { return _emobbasvuru7256Id; }
            set { _emobbasvuru7256Id = value; _kolonAdi = "EMOBBASVURU7256ID"; }
        }
        public long Emobbasvuru7326Id
        {
            get { return _emobbasvuru7326Id; }
            set { _emobbasvuru7326Id = value; _kolonAdi = "EMOBBASVURU7326ID"; }
        }
        public int PesinOdemeyeCevrildi
        {
            get { return _pesinOdemeyeCevrildi; }
            set { _pesinOdemeyeCevrildi = value; _kolonAdi = "PESINODEMEYECEVRILDI"; }
        }
        public int BasvuruIptal
        {
            get { return _basvuruIptal; }
            set { _basvuruIptal = value; _kolonAdi = "BASVURUIPTAL"; }
        }
        public DateTime? BasvuruIptalTarihi
        {
            get { return _basvuruIptalTarihi; }
            set { _basvuruIptalTarihi = value; _kolonAdi = "BASVURUIPTALTARIHI"; }
        }
        public int Madde3Mu
        {
            get { return _madde3Mu; }
            set { _madde3Mu = value; _kolonAdi = "MADDE3MU"; }
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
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
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// A listed column keeps its key with a null value; a column that is not listed is not
        /// added.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // The parameter has the same name as the _kolonAdi field and hides it, so only the
            // parameter changes here, and a column left pending by a setter stays pending.
            // Upper-casing lets "toplam" find the key TOPLAM. A null name throws at ToUpper.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                // Removing and re-adding with null keeps the column in the change set instead of
                // dropping it, so GetUpdate still lists it.
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Call straight after one mapped setter, passing the value to record.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // Setter names are already upper case. ToUpper keeps keys in the same form as those
            // the single-column SetDegisenlerBosalt looks up.
            _kolonAdi = _kolonAdi.ToUpper();
            // Dictionary.Add throws on a key that already exists, so the old entry is removed
            // first. Recording TOPLAM with 100 and then with 500 leaves 500.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // With no setter since the last call the name is empty, so nothing is added.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Clearing the name here means a second call without a new setter records nothing,
            // rather than overwriting the last column.
            _kolonAdi = "";
        }

        /// <summary>
        /// UPDATE text for the recorded columns of the row whose ID is the current Id.
        /// </summary>
        public string GetUpdate()
        {
            string _durum = "";
            // The SET list comes wholly from SqlVtIslem.GetUpdate applied to the recorded entries.
            // This method only wraps that text.
            _durum = SqlVtIslem.GetUpdate(_degisenObje);
            // With TOPLAM recorded and Id 42, the result is "Update BVKTAHAKKUKTECILBASLIK SET "
            // plus the SqlVtIslem.GetUpdate text plus " Where ID = 42", with the ID passed through
            // ObjeDonustur.KentLong.
            _durum = "Update " + _tabloAdi + " SET " + _durum + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _durum;
        }
    }
}
