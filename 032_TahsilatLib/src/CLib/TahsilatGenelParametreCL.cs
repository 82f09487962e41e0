/*
 * Holds one row of the general collection parameters table in memory and turns edits into an
 * UPDATE statement that names only the columns the caller has marked as changed. Each column
 * property setter stores the value and leaves the column name pending in _kolonAdi. A following
 * SetDegisenler call copies that name, with the value it is given, into _degisenObje and then
 * forgets the name. GetUpdate hands _degisenObje to SqlVtIslem.GetUpdate for the SET list and
 * appends an ID filter taken from _id. Edits pile up until SetDegisenlerBosalt() clears them, so a
 * caller works in the order set, SetDegisenler, repeat, GetUpdate, then clear.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Tahsilat.Lib.CLib
{
    /// <summary>
    /// Tahsilat genel parametreleri (TAHSGENELPARAMETRE satırı), kayıt tipi ve sıra ile belirlenir.
    /// Set edilen kolon SetDegisenler ile değişenlere yazılır; GetUpdate yalnızca değişen kolonları günceller.
    /// </summary>
    public class TahsilatGenelParametreCL
    {
        /// <summary>
        /// Status flags and result text for the caller; their setters name no column, so they are
        /// never recorded on their own.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _sonucAciklama = "";
        /// <summary>
        /// Holds at most one pending column name, or empty once SetDegisenler has used it. Setting
        /// MakbuzSeri and then MakbuzNosu before SetDegisenler leaves only MAKBUZNOSU pending, and
        /// MAKBUZSERI is never recorded.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Table name that GetUpdate puts in the statement; it is assigned only here.
        /// </summary>
        private string _tabloAdi = "TAHSGENELPARAMETRE";
        /// <summary>
        /// Changed columns keyed by upper-case column name. Each holds the value passed to
        /// SetDegisenler, not the field's value, and each key appears once because later writes
        /// replace it.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Assigning swaps the dictionary itself, so SetDegisenler and GetUpdate then work on the
        /// assigned instance, and edits through either reference are shared. Assigning null makes
        /// the later Clear and ContainsKey calls throw.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// Backing fields start at zero, empty string or null. Construction records nothing in
        /// _degisenObje, so a new object yields no SET columns until SetDegisenler runs.
        /// </summary>
        private long _id = 0;
        private int _kayitTipi = 0;
        private long _sira = 0;
        private int _makbuzSatiriTutarYazmaSekli = 0;
        private int _makbuzKesilirmi = 0;
        private string _makbuzSeri = "";
        private int _bankaCalisirmi = 0;
        private int _odemeNoCalisirmi = 0;
        private int _odemeTarihiAcikmi = 0;
        private int _makbuzNosu = 0;
        private int _makbuzSatirSayisi = 0;
        private int _makbuzUstBosluk = 0;
        private int _makbuzAltBosluk = 0;
        private string _raporBaslik1 = "";
        private string _raporBaslik2 = "";
        private string _raporBaslik3 = "";
        private string _raporBaslik4 = "";
        private string _makbuzMesaji = "";
        private int _haftaSonuTahsilatYapilirmi = 0;
        private int _irsaliyeTakipNoVarmi = 0;
        private int _emlakBorcSekli = 0;
        private decimal _enAzGecikmeTutari = 0;
        private int _tecilVadeKontrol = 0;
        private int _makbuzIptalGunSayısı = 0;
        private int _tcNoCepKontrolVarmi = 0;
        private int _tahsilatdaSmsVarmi = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private long _linkId = 0;

        /// <summary>
        /// Leaves a fresh instance with no flags set and no pending changes.
        /// </summary>
        public TahsilatGenelParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        /// <summary>
        /// If SetDegisenler is called right after one of these four setters, it records whatever
        /// column setter ran before them, if any.
        /// </summary>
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

        /// <summary>
        /// Every column setter below stores its value and only names its column; nothing is
        /// recorded until SetDegisenler runs. Setting Id names ID too, so a SetDegisenler after it
        /// puts ID in the SET list, while the filter in GetUpdate always reads _id.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public int KayitTipi
        {
            get { return _kayitTipi; }
            set { _kayitTipi = value; _kolonAdi = "KAYITTIPI"; }
        }
        public long Sira
        {
            get { return _sira; }
            set { _sira = value; _kolonAdi = "SIRA"; }
        }
        public int MakbuzSatiriTutarYazmaSekli
        {
            get { return _makbuzSatiriTutarYazmaSekli; }
            set { _makbuzSatiriTutarYazmaSekli = value; _kolonAdi = "MAKBUZSATIRITUTARYAZMASEKLI"; }
        }
        public int MakbuzKesilirmi
        {
            get { return _makbuzKesilirmi; }
            set { _makbuzKesilirmi = value; _kolonAdi = "MAKBUZKESILIRMI"; }
        }
        public string MakbuzSeri
        {
            get { return _makbuzSeri; }
            set { _makbuzSeri = value; _kolonAdi = "MAKBUZSERI"; }
        }
        public int BankaCalisirmi
        {
            get { return _bankaCalisirmi; }
            set { _bankaCalisirmi = value; _kolonAdi = "BANKACALISIRMI"; }
        }
        public int OdemeNoCalisirmi
        {
            get { return _odemeNoCalisirmi; }
            set { _odemeNoCalisirmi = value; _kolonAdi = "ODEMENOCALISIRMI"; }
        }
        public int OdemeTarihiAcikmi
        {
            get { return _odemeTarihiAcikmi; }
            set { _odemeTarihiAcikmi = value; _kolonAdi = "ODEMETARIHIACIKMI"; }
        }
        public int MakbuzNosu
        {
            get { return _makbuzNosu; }
            set { _makbuzNosu = value; _kolonAdi = "MAKBUZNOSU"; }
        }
        public int MakbuzSatirSayisi
        {
            get { return _makbuzSatirSayisi; }
            set { _makbuzSatirSayisi = value; _kolonAdi = "MAKBUZSATIRSAYISI"; }
        }
        /// <summary>
        /// The key here is MAKBUZUSTBOSLUKSAYISI, not the property name, and MakbuzAltBosluk
        /// likewise records MAKBUZALTBOSLUKSAYISI. Keys follow the table columns, so check the
        /// literal when adding a property.
        /// </summary>
        public int MakbuzUstBosluk
        {
            get { return _makbuzUstBosluk; }
            set { _makbuzUstBosluk = value; _kolonAdi = "MAKBUZUSTBOSLUKSAYISI"; }
        }
        public int MakbuzAltBosluk
        {
            get { return _makbuzAltBosluk; }
            set { _makbuzAltBosluk = value; _kolonAdi = "MAKBUZALTBOSLUKSAYISI"; }
        }
        public string RaporBaslik1
        {
            get { return _raporBaslik1; }
            set { _raporBaslik1 = value; _kolonAdi = "RAPORBASLIK1"; }
        }
        public string RaporBaslik2
        {
            get { return _raporBaslik2; }
            set { _raporBaslik2 = value; _kolonAdi = "RAPORBASLIK2"; }
        }
        public string RaporBaslik3
        {
            get { return _raporBaslik3; }
            set { _raporBaslik3 = value; _kolonAdi = "RAPORBASLIK3"; }
        }
        public string RaporBaslik4
        {
            get { return _raporBaslik4; }
            set { _raporBaslik4 = value; _kolonAdi = "RAPORBASLIK4"; }
        }
        public string MakbuzMesaji
        {
            get { return _makbuzMesaji; }
            set { _makbuzMesaji = value; _kolonAdi = "MAKBUZMESAJI"; }
        }
        public int HaftaSonuTahsilatYapilirmi
        {
            get { return _haftaSonuTahsilatYapilirmi; }
            set { _haftaSonuTahsilatYapilirmi = value; _kolonAdi = "HAFTASONUTAHSILATYAPILIRMI"; }
        }
        public int IrsaliyeTakipNoVarmi
        {
            get { return _irsaliyeTakipNoVarmi; }
            set { _irsaliyeTakipNoVarmi = value; _kolonAdi = "IRSALIYETAKIPNOVARMI"; }
        }
        public int EmlakBorcSekli
        {
            get { return _emlakBorcSekli; }
            set { _emlakBorcSekli = value; _kolonAdi = "EMLAKBORCSEKLI"; }
        }
        public decimal EnAzGecikmeTutari
        {
            get { return _enAzGecikmeTutari; }
            set { _enAzGecikmeTutari = value; _kolonAdi = "ENAZGECIKMETUTARI"; }
        }
        public int TecilVadeKontrol
        {
            get { return _tecilVadeKontrol; }
            set { _tecilVadeKontrol = value; _kolonAdi = "TECILVADEKONTROL"; }
        }
        /// <summary>
        /// The property name carries a dotless ı, but the recorded key is the plain ASCII literal
        /// MAKBUZIPTALGUNSAYISI.
        /// </summary>
        public int MakbuzIptalGunSayısı
        {
            get { return _makbuzIptalGunSayısı; }
            set { _makbuzIptalGunSayısı = value; _kolonAdi = "MAKBUZIPTALGUNSAYISI"; }
        }
        public int TcNoCepKontrolVarmi
        {
            get { return _tcNoCepKontrolVarmi; }
            set { _tcNoCepKontrolVarmi = value; _kolonAdi = "TCNOCEPKONTROLVARMI"; }
        }
        public int TahsilatdaSmsVarmi
        {
            get { return _tahsilatdaSmsVarmi; }
            set { _tahsilatdaSmsVarmi = value; _kolonAdi = "TAHSILATDASMSVARMI"; }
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

        /// <summary>
        /// Call this once an update has been issued. GetUpdate leaves _degisenObje as it was, so a
        /// second GetUpdate would send the same columns again.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Değişenlerde olan kolonu yerinde bırakıp değerini null yapar; değişenlerde olmayan kolon eklenmez.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // The parameter hides the field of the same name, so the pending column name is left
            // alone. ToUpper lets callers pass any case, so "makbuzseri" matches MAKBUZSERI, and a
            // null name throws here.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                // Remove followed by Add keeps the key with a null value, so the column still
                // reaches GetUpdate, now paired with null.
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Son set edilen kolonu verilen değerle değişenlere yazar; bekleyen kolon yoksa bir şey eklemez.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing first lets a repeated column take the newest value. Setting MakbuzSeri with
            // SetDegisenler("A") and again with SetDegisenler("B") leaves MAKBUZSERI = "B".
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // With no pending name nothing is added. A stray SetDegisenler, or a second one after
            // a single setter, does nothing.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Clearing the name ties each SetDegisenler to exactly the one setter before it.
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            // SqlVtIslem.GetUpdate builds the SET part from the recorded entries. Without a prior
            // SetDegisenler it receives an empty dictionary.
            string _sqlstr = SqlVtIslem.GetUpdate(_degisenObje);
            // The statement is only built by concatenation and is not run here. Id must already
            // hold the row's key, because the filter comes from _id through ObjeDonustur.KentLong.
            _sqlstr = "Update " + _tabloAdi + " SET " + _sqlstr + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sqlstr;
        }
    }
}
