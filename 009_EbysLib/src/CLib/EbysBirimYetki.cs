/*
 * Holds one row of the EBYSBIRIMYETKI table as a serializable bean that tracks which columns
 * changed and turns those changes into SQL insert, update and log text. It also defines a type
 * that bundles search fields, result fields, a bean list and grid data sets. A caller assigns a
 * column property, which remembers that column's name in _kolonAdi, then calls SetDegisenler with
 * the value to store it in _degisenObje. GetInsert and GetLog read only that dictionary, and
 * GetUpdate reads it plus Id for its WHERE clause.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;

using Kent.Common;

using BelmeRo.Lib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;

#endregion

namespace Ebys.Lib.CLib
{
    [Serializable]
    public class EbysBirimYetkiBean
    {
        #region Değişkenler

        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _log = "";
        private long _sonKodu = 0;

        private string _tabloAdi = "EBYSBIRIMYETKI";
        /// <summary>
        /// Holds the column name of the tracked property set most recently and not yet handed to
        /// SetDegisenler; empty means no column is pending.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Maps upper-case column names to new values; keys are unique, so recording a column again
        /// replaces its earlier value.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();





        private long _id;
        private long _ebysPersonelId;
        private long _kullaniciId;
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId;
        private bool _iptalEdildimi;

        private string _siraNo = "";
        private string _sonucAciklama = "";
        private DataTable dtEbysBirimYetki = new DataTable("EBYSBIRIMYETKI");
        private EbysPersonelBean personelBilgisi = new EbysPersonelBean();
        private EbysVekaletBean vekaletBilgisi = new EbysVekaletBean();

        #endregion

        #region Constructors

        public EbysBirimYetkiBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            this.IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            this.SonKodu = 0;
            // Starts with an empty change set; the property assignments above do not set
            // _kolonAdi, so no column is pending afterwards.
            SetDegisenlerBosalt();
        }

        #endregion

        #region Property

        public bool KayitVarmi
        {
            set { _kayitVarmi = value; }
            get { return _kayitVarmi; }
        }

        public bool KayitEdildimi
        {
            set { _kayitEdildimi = value; }
            get { return _kayitEdildimi; }
        }

        public ServisIstek ServisKontrol
        {
            set { _servisKontrol = value; }
            get { return _servisKontrol; }
        }

        public string Log
        {
            set { _log = value; }
            get { return _log; }
        }

        public long SonKodu
        {
            set { _sonKodu = value; }
            get { return _sonKodu; }
        }

        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }



        /// <summary>
        /// Each setter in this group only marks its column as pending. The value reaches
        /// _degisenObje only when SetDegisenler is called next, so setting two of these before that
        /// call records just the last column.
        /// </summary>
        public long Id
        {
            set { _id = value; _kolonAdi = "ID"; }
            get { return _id; }
        }
        public long EbysPersonelId
        {
            set { _ebysPersonelId = value; _kolonAdi = "EBYSPERSONELID"; }
            get { return _ebysPersonelId; }
        }
        public long KullaniciId
        {
            set { _kullaniciId = value; _kolonAdi = "KULLANICIID"; }
            get { return _kullaniciId; }
        }
        public long IlkKayitKullaniciId
        {
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
            get { return _ilkKayitKullaniciId; }
        }
        public long SonKayitKullaniciId
        {
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
            get { return _sonKayitKullaniciId; }
        }
        public DateTime? IlkKayitTarihi
        {
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
            get { return _ilkKayitTarihi; }
        }
        public DateTime? SonKayitTarihi
        {
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
            get { return _sonKayitTarihi; }
        }
        public long LinkId
        {
            set { _linkId = value; _kolonAdi = "LINKID"; }
            get { return _linkId; }
        }
        /// <summary>
        /// IptalEdildimi and the properties after it do not set _kolonAdi, so assigning them never
        /// makes a column pending for SetDegisenler.
        /// </summary>
        public bool IptalEdildimi
        {
            set { _iptalEdildimi = value; }
            get { return _iptalEdildimi; }
        }

        public string SiraNo
        {
            set { _siraNo = value; }
            get { return _siraNo; }
        }

        public string SonucAciklama
        {
            set { _sonucAciklama = value; }
            get { return _sonucAciklama; }
        }

        public DataTable DtEbysBirimYetki
        {
            set { dtEbysBirimYetki = value; }
            get { return dtEbysBirimYetki; }
        }

        public EbysPersonelBean PersonelBilgisi
        {
            set { personelBilgisi = value; }
            get { return personelBilgisi; }
        }

        public EbysVekaletBean VekaletBilgisi
        {
            set { vekaletBilgisi = value; }
            get { return vekaletBilgisi; }
        }

        #endregion

        #region Methodlar

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter hides the field of the same name, so the pending column is left untouched.
        /// A column already in the change set stays there with a null value, and an unknown column
        /// is ignored.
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
        /// Records param under the pending column, replacing any earlier value, then clears the
        /// pending name. Example: after EbysPersonelId = 5, SetDegisenler(5) stores EBYSPERSONELID
        /// -&gt; 5. A second SetDegisenler(7) with no setter in between finds an empty name and
        /// adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();

            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            string sonuc = "";
            sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            // The SET list comes from the change set alone, while the row is chosen by the Id
            // field, so Id must hold the target row's key before this call. A change recorded for
            // ID also lands in the SET list.
            sonuc = "Update " + "EBYSBIRIMYETKI" + " SET " + sonuc + " Where ID = " + _id.KentLong().ToString();
            return sonuc;
        }

        public string GetInsert()
        {
            string sonuc = "";
            sonuc = SqlVtIslem.GetInsert(_degisenObje);
            // The table name is prefixed to whatever column and value text SqlVtIslem.GetInsert
            // builds from the change set.
            sonuc = "Insert INTO " + "EBYSBIRIMYETKI" + " " + sonuc;
            return sonuc;
        }

        public string GetLog()
        {
            string sonuc = SqlVtIslem.GetLog(_degisenObje);
            return sonuc;
        }

        #endregion
    }

    /// <summary>
    /// Groups search fields, a result flag and text, a single bean, a bean list and three data sets
    /// in public fields; it has no logic beyond its constructor.
    /// </summary>
    public class EbysBirimYetkiType
    {
        #region Degiskenler

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public ServisIstek ServisKontrol = new ServisIstek();

        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaKullaniciId = 0;

        #endregion

        #region Beanler

        public EbysBirimYetkiBean EbysBirimYetkiBilgisi = new EbysBirimYetkiBean();
        public List<EbysBirimYetkiBean> Liste = new List<EbysBirimYetkiBean>();

        public DataSet gridPersonel = new DataSet();
        public DataSet gridKullanici = new DataSet();
        public DataSet gridListe = new DataSet();

        #endregion

        #region Constructors

        public EbysBirimYetkiType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            // Assigns fresh objects and zeroed search fields, matching the field initializers;
            // aramaKullaniciId keeps its initializer value of 0.
            EbysBirimYetkiBilgisi = new EbysBirimYetkiBean();
            Liste = new List<EbysBirimYetkiBean>();
            ServisKontrol = new ServisIstek();
        }
        #endregion
    }
}
