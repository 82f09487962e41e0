/*
 * Holds one SBTUYRUK row as private fields behind properties, and keeps a dictionary of changed
 * columns from which SQL text is built. Each data property setter stores its value and also names
 * its own column in the shared _kolonAdi field. SetDegisenler then files that column, with the
 * value it is given, into _degisenObje and clears _kolonAdi. GetUpdate, GetInsert and GetLog pass
 * _degisenObje to SqlVtIslem, and the first two wrap the result with the table name. A caller
 * therefore has to call SetDegisenler right after each setter, before setting another property.
 */
using System;
using System.Collections.Generic;


using BelmeRo.Lib.Vt;
using Kent.Common;

namespace SabitTanitimlar.Lib.CLib
{
    [Serializable]
    public class SbtUyrukCL
    {
        private DateTime? _ilkKayitTarihi, _sonKayitTarihi;
        private bool _kayitVarmi = false, _kayitEdildimi = false, _iptalEdildimi = false;
        /// <summary>
        /// _kolonAdi holds the one column named by the latest property setter until SetDegisenler
        /// uses it; _tabloAdi stays fixed because TabloAdi has no setter.
        /// </summary>
        private string _log = "", _sonucAciklama = "", _kolonAdi = "", _tabloAdi = "SBTUYRUK";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0, _kodu = 0;
        private String _adi = "", _uyrukAdi = "";
        private long _kpsKodu = 0;
        private String _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0, _sonKayitKullaniciId = 0, _linkId = 0;

        public SbtUyrukCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            this.SetDegisenlerBosalt();
        }
        #region Classa Ozel Alanlar
        /// <summary>
        /// KayitVarmi, KayitEdildimi and IptalEdildimi are plain flags; apart from the constructor,
        /// nothing in this class reads or writes them.
        /// </summary>
        public Boolean KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        public Boolean KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }
        public Boolean IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        public String SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }
        public String Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public String TabloAdi
        {
            get { return _tabloAdi; }
        }
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        #endregion Classa Ozel Alanlar
        #region Classa Ait Ozellikler
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        /// <summary>
        /// Only the last setter counts: setting Adi and then Kodu before calling SetDegisenler(v)
        /// records KODU = v, and ADI is never recorded.
        /// </summary>
        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value; _kolonAdi = "KODU"; }
        }
        public String Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }
        public String UyrukAdi
        {
            get { return _uyrukAdi; }
            set { _uyrukAdi = value; _kolonAdi = "UYRUKADI"; }
        }
        public long KpsKodu
        {
            get { return _kpsKodu; }
            set { _kpsKodu = value; _kolonAdi = "KPSKODU"; }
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
        #endregion Classa Ait Ozellikler
        #region Generic Metodlar
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the field of the same name. The name is upper-cased; if that column
        /// is recorded, its value becomes null while the key stays, and otherwise nothing changes.
        /// A null argument throws on ToUpper.
        /// </summary>
        public void SetDegisenlerBosalt(String _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Files the pending column with param, replacing any value already recorded for it, then
        /// clears _kolonAdi; with no pending column nothing is added, so a repeated call with no
        /// setter in between records nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// The row is picked only by _id in the WHERE part, whether or not ID is among the recorded
        /// changes; the SET part comes from SqlVtIslem.GetUpdate.
        /// </summary>
        public String GetUpdate()
        {
            String _sql = "";
            _sql = SqlVtIslem.GetUpdate(_degisenObje);
            _sql = "Update SBTUYRUK SET " + _sql + " Where ID = " + _id.KentLong().ToString();
            return _sql;
        }
        public String GetInsert()
        {
            String _sql = "";
            _sql = SqlVtIslem.GetInsert(_degisenObje);
            _sql = "Insert INTO SBTUYRUK " + _sql;
            return _sql;
        }
        /// <summary>
        /// Builds log text from the same recorded changes; it neither reads nor writes the Log
        /// property.
        /// </summary>
        public String GetLog()
        {
            String _logKayit = SqlVtIslem.GetLog(_degisenObje);
            return _logKayit;
        }
        #endregion Generic Metodlar
    }
}
