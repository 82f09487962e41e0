/*
 * Builds SQL for a detail row that has no ID column of its own. BeyanId is both a recordable
 * column and the key GetUpdate filters on. As in the other record classes, a mapped setter names
 * its column, SetDegisenler records the passed value under it, and only recorded columns reach the
 * statements. Person, tax and contact fields are plain values here, with no checks on their
 * content.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace BireyKurum.Lib.CLib
{
    /// <summary>
    /// Record for the one BVKBEYANDETAYEKSPRESVEZNE row of a declaration; updates find it by BVKBEYANID.
    /// </summary>
    public class BvkBeyanDetayEkspresVezneCL
    {
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Only the last mapped setter before SetDegisenler counts. Two setters in a row lose the
        /// first column's name, and its value is never recorded.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "BVKBEYANDETAYEKSPRESVEZNE"; // Tablonun adı
        /// <summary>
        /// Holds at most one entry per upper-case column name. The DegisenObje property hands out
        /// this same dictionary, so outside changes to it show up in the next statement.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _beyanId = 0;
        private DateTime? _tarih;
        private int _mukellefTipi = 0;
        private int _kamuSicilimi = 0;
        private long _tcKimlikNo = 0;
        private string _vergiDairesi = "";
        private string _vergiNo = "";
        private string _adi = "";
        private string _soyadi = "";
        private string _firmaYetkilisi = "";
        private string _babaAdi = "";
        private string _anaAdi = "";
        private string _dogumYeri = "";
        private DateTime? _dogumTarihi;
        private string _adres = "";
        private string _evTelefon = "";
        private string _isTelefon = "";
        private string _cepTelefon = "";
        private string _aciklama = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;

        public bool KayitVarmi { get => _kayitVarmi; set => _kayitVarmi = value; }
        public bool KayitEdildimi { get => _kayitEdildimi; set => _kayitEdildimi = value; }
        public bool IptalEdildimi { get => _iptalEdildimi; set => _iptalEdildimi = value; }
        public string Log { get => _log; set => _log = value; }
        public string SonucAciklama { get => _sonucAciklama; set => _sonucAciklama = value; }
        public string TabloAdi { get => _tabloAdi; set => _tabloAdi = value; }
        public Dictionary<string, object> DegisenObje { get => _degisenObje; set => _degisenObje = value; }

        /// <summary>
        /// BeyanId is the update key as well as a column. Recording it puts BVKBEYANID into the SET
        /// list as well as WHERE; leaving it unrecorded still lets GetUpdate find the row.
        /// </summary>
        public long BeyanId
        {
            get => _beyanId;
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
        }
        public DateTime? Tarih
        {
            get => _tarih;
            set { _tarih = value; _kolonAdi = "TARIH"; }
        }
        public int MukellefTipi
        {
            get => _mukellefTipi;
            set { _mukellefTipi = value; _kolonAdi = "MUKELLEFTIPI"; }
        }
        public int KamuSicilimi
        {
            get => _kamuSicilimi;
            set { _kamuSicilimi = value; _kolonAdi = "KAMUSICILIMI"; }
        }
        public long TcKimlikNo
        {
            get => _tcKimlikNo;
            set { _tcKimlikNo = value; _kolonAdi = "TCKIMLIKNO"; }
        }
        public string VergiDairesi
        {
            get => _vergiDairesi;
            set { _vergiDairesi = value; _kolonAdi = "VERGIDAIRESI"; }
        }
        public string VergiNo
        {
            get => _vergiNo;
            set { _vergiNo = value; _kolonAdi = "VERGINO"; }
        }
        public string Adi
        {
            get => _adi;
            set { _adi = value; _kolonAdi = "ADI"; }
        }
        public string Soyadi
        {
            get => _soyadi;
            set { _soyadi = value; _kolonAdi = "SOYADI"; }
        }
        public string FirmaYetkilisi
        {
            get => _firmaYetkilisi;
            set { _firmaYetkilisi = value; _kolonAdi = "FIRMAYETKILISI"; }
        }
        public string BabaAdi
        {
            get => _babaAdi;
            set { _babaAdi = value; _kolonAdi = "BABAADI"; }
        }
        public string AnaAdi
        {
            get => _anaAdi;
            set { _anaAdi = value; _kolonAdi = "ANAADI"; }
        }
        public string DogumYeri
        {
            get => _dogumYeri;
            set { _dogumYeri = value; _kolonAdi = "DOGUMYERI"; }
        }
        public DateTime? DogumTarihi
        {
            get => _dogumTarihi;
            set { _dogumTarihi = value; _kolonAdi = "DOGUMTARIHI"; }
        }
        public string Adres
        {
            get => _adres;
            set { _adres = value; _kolonAdi = "ADRES"; }
        }
        /// <summary>
        /// The three phone properties map to the shorter columns EVTEL, ISTEL and CEPTEL, and those
        /// are the names SetDegisenlerBosalt must receive.
        /// </summary>
        public string EvTelefon
        {
            get => _evTelefon;
            set { _evTelefon = value; _kolonAdi = "EVTEL"; }
        }
        public string IsTelefon
        {
            get => _isTelefon;
            set { _isTelefon = value; _kolonAdi = "ISTEL"; }
        }
        public string CepTelefon
        {
            get => _cepTelefon;
            set { _cepTelefon = value; _kolonAdi = "CEPTEL"; }
        }
        public string Aciklama
        {
            get => _aciklama;
            set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
        }
        public string LogIslemNo
        {
            get => _logIslemNo;
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
        public long IlkKayitKullaniciId
        {
            get => _ilkKayitKullaniciId;
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        public long SonKayitKullaniciId
        {
            get => _sonKayitKullaniciId;
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }
        public DateTime? IlkKayitTarihi
        {
            get => _ilkKayitTarihi;
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        public DateTime? SonKayitTarihi
        {
            get => _sonKayitTarihi;
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }
        public long LinkId
        {
            get => _linkId;
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        /// <summary>
        /// Clear between statements; otherwise an insert followed by an update repeats every
        /// inserted column in the SET list.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps the column in the change set with a null value; a column not in the set is not added.
        /// </summary>
        public void SetDegisenlerBosalt(string kolonAdi)
        {
            // Case is folded so any spelling of a recorded column matches; a null name throws.
            kolonAdi = kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(kolonAdi))
            {
                // The column stays in the change set with a null value rather than leaving it.
                _degisenObje.Remove(kolonAdi);
                _degisenObje.Add(kolonAdi, null);
            }
        }

        /// <summary>
        /// Records the value under the column named by the last mapped setter, then clears that
        /// name; with no name pending it records nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // Example: Adi = "A" with SetDegisenler("A") records ADI → "A"; a later Adi = "B" with
            // SetDegisenler("B") replaces it, leaving one ADI entry holding "B".
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // With no pending name nothing is recorded, so a SetDegisenler without a setter before
            // it has no effect.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            // The filter is BVKBEYANID = _beyanId, and by SQL rules every row with that value is
            // updated. BeyanId must be assigned before this call.
            return "Update " + _tabloAdi + " SET " + SqlVtIslem.GetUpdate(_degisenObje) + " Where BVKBEYANID = " + Kent.Common.ObjeDonustur.KentLong(_beyanId).ToString();
        }

        public string GetInsert()
        {
            // Only recorded columns are inserted. BVKBEYANID is included only if BeyanId was
            // recorded, even though GetUpdate relies on it.
            return "Insert INTO " + _tabloAdi + " " + SqlVtIslem.GetInsert(_degisenObje);
        }

        public string GetLog()
        {
            return SqlVtIslem.GetLog(_degisenObje);
        }
    }
}
