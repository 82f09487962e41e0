/*
 * Holds one EBYSEVRAKKONTROL row in memory and turns the columns a caller has marked as changed
 * into SQL text. Most property setters store their value and also remember a column name in
 * _kolonAdi. A following SetDegisenler call moves that name, with the value passed to it, into the
 * _degisenObje dictionary and clears the pending name. GetUpdate, GetInsert and GetLog hand that
 * dictionary to SqlVtIslem to build a SET list, an insert body or a log string. The needed order
 * is: set a property, call SetDegisenler, repeat for each column, then build the statement;
 * SetDegisenlerBosalt starts a fresh change set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Kent.Common;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CLib;
using System.Diagnostics.Eventing.Reader;
using BelmeRo.Lib.CIstek;
using System.Data.SqlClient;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Marked Serializable so .NET serialization can carry the bean field by field, including the
    /// staged changes in _degisenObje and the DataTable.
    /// </summary>
    [Serializable]
    public class EbysEvrakKontrolBean
    {

        private Int64 _ebysBirimId = 0;
        private Int64 _ebysEvrakID = 0;
        private Int64 _ebysPersonelId = 0;
        private Int64 _evrakDurumuIcinIslemYap = 0;
        private Int64 _goruldu = 0;
        private Int64 _id = 0;
        private Int64 _kontrolKabul = 0;
        private Int64 _kontrolKabulKullaniciID = 0 ;
        private DateTime? _kontrolKabulTarihi = null;
        private DateTime? _kontrolTarihi = null;
        private Int64 _onaydanSonraImzayaGonder = 0;
        private Int64 _imzaTur = 0;
        private Int64 _ilkKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi = null;
        private bool _iptalEdildimi = false ;
        private bool _kayitEdildimi = false;
        private bool _kayitVarmi = false;
        private Int64 _linkId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private DateTime? _sonKayitTarihi = null;
        private Int64 _sonKodu = 0;
        /// <summary>
        /// Change set keyed by the column names the setters write. Only SetDegisenler, the
        /// SetDegisenlerBosalt overloads and the DegisenObje setter alter it, and its contents
        /// alone decide what GetUpdate, GetInsert and GetLog work from.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private string _kontrolKabulAciklamasi = "";
        private string _kontrolKabulKullaniciAdi="";
        private string _gonderimAciklamasi = "";
        private string _kontrolKabulSaati = "";
        private string _kontrolSaati = "";
        /// <summary>
        /// Column named by the most recent column-mapped setter and not yet consumed. Each such
        /// setter overwrites it and SetDegisenler resets it to empty, so only the last setter
        /// before a SetDegisenler call counts.
        /// </summary>
        private string _kolonAdi = "";
        private string _log = "";
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _siraNo = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Exposed read-only through TabloAdi; GetUpdate and GetInsert write the table name as
        /// their own literal and do not read this field.
        /// </summary>
        private string _tabloAdi = "EBYSEVRAKKONTROL";
        /// <summary>
        /// A DataTable carrying the table's name, reachable through DtEbysEvrakKontrol; nothing in
        /// this class fills or reads it.
        /// </summary>
        private DataTable dtEbysEvrakKontrol = new DataTable("EBYSEVRAKKONTROL");

        /// <summary>
        /// Resets the status flags, gives the bean its own ServisIstek, zeroes SonKodu and empties
        /// the change set, so a new bean has nothing staged for update or insert.
        /// </summary>
        public EbysEvrakKontrolBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            this.IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            this.SonKodu = 0;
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

        public ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public Int64 SonKodu
        {
            get { return _sonKodu; }
            set { _sonKodu = value; }
        }

        public string TabloAdi
        {
            get { return _tabloAdi; }

        }

        /// <summary>
        /// Replacing the dictionary swaps the change set that SetDegisenler, both
        /// SetDegisenlerBosalt overloads and the Get methods use; setting it to null makes
        /// SetDegisenler and SetDegisenlerBosalt throw NullReferenceException.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set
            {
                _degisenObje = value;
            }
        }

        /// <summary>
        /// Apart from staging the ID column, this value is what GetUpdate puts in its WHERE clause,
        /// so it must hold the target row's key before GetUpdate runs. Staging it with
        /// SetDegisenler would also hand ID to SqlVtIslem as a changed column.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }

        public Int64 EbysEvrakId
        {
            get { return _ebysEvrakID; }
            set { _ebysEvrakID = value; _kolonAdi = "EBYSEVRAKID"; }
        }

        public DateTime? KontrolTarihi
        {
            get { return _kontrolTarihi; }
            set { _kontrolTarihi = value; _kolonAdi = "KONTROLTARIHI"; }
        }

        public string KontrolSaati
        {
            get { return _kontrolSaati; }
            set { _kontrolSaati = value; _kolonAdi = "KONTROLSAATI"; }
        }

        public Int64 EbysBirimId
        {
            get { return _ebysBirimId; }
            set { _ebysBirimId = value; _kolonAdi = "EBYSBIRIMID"; }

        }

        public Int64 KontrolKabul
        {
            get { return _kontrolKabul; }
            set { _kontrolKabul = value; _kolonAdi = "KONTROLKABUL"; }
        }

        public DateTime? KontrolKabulTarihi
        {
            get { return _kontrolKabulTarihi; }
            set { _kontrolKabulTarihi = value; _kolonAdi = "KONTROLKABULTARIH"; }
        }

        public Int64 KontrolKabulKullaniciId
        {
            get { return _kontrolKabulKullaniciID; }
            set { _kontrolKabulKullaniciID = value; _kolonAdi = "KONTROLKABULKULLANICIID"; }
        }

        public string GonderimAciklamasi
        {
            get { return _gonderimAciklamasi; }
            set { _gonderimAciklamasi = value; _kolonAdi = "GONDERIMACIKLAMASI"; }
        }

        public string KontrolKabulSaati
        {
            get { return _kontrolKabulSaati; }
            set { _kontrolKabulSaati = value; _kolonAdi = "KONTROLKABULSAAT"; }
        }

        public Int64 Goruldu
        {
            get { return _goruldu; }
            set { _goruldu = value; _kolonAdi = "GORULDU"; }

        }

        public string KontrolKabulAciklamasi
        {
            get { return _kontrolKabulAciklamasi; }
            set { _kontrolKabulAciklamasi = value; _kolonAdi = "KONTROLKABULACIKLAMASI"; }
        }

        public Int64 EbysPersonelId
        {
            get { return _ebysPersonelId; }
            set { _ebysPersonelId = value; _kolonAdi = "EBYSPERSONELID"; }

        }

        public Int64 OnaydanSonraImzayaGonder
        {
            get { return _onaydanSonraImzayaGonder; }
            set { _onaydanSonraImzayaGonder = value; _kolonAdi = "ONAYDANSONRAIMZAYAGONDER"; }
        }

        public Int64 ImzaTur
        {
            get { return _imzaTur; }
            set { _imzaTur = value; _kolonAdi = "IMZATUR"; }
        }

        /// <summary>
        /// This setter leaves _kolonAdi alone, so calling SetDegisenler straight after it records
        /// nothing, or records whatever column an earlier setter left pending.
        /// </summary>
        public string KontrolKabulKullaniciAdi
        {
            get { return _kontrolKabulKullaniciAdi; }
            set { _kontrolKabulKullaniciAdi = value; }
        }


            

        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }

        public Int64 SonKayitKullaniciId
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

        public Int64 LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        /// <summary>
        /// None of the properties from here down touches _kolonAdi, so none of them reaches the
        /// change set through SetDegisenler.
        /// </summary>
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        public string SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public DataTable DtEbysEvrakKontrol
        {
            get { return dtEbysEvrakKontrol; }
            set { dtEbysEvrakKontrol = value; }
        }

        public Int64 EvrakDurumuIcinIslemYap
        {
            get { return _evrakDurumuIcinIslemYap; }
            set { _evrakDurumuIcinIslemYap = value; }
        }

        /// <summary>
        /// After this, GetUpdate and GetInsert see no columns until SetDegisenler runs again.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Upper-cases the name it is given; the parameter shadows the field, so the pending
        /// _kolonAdi is untouched. Only if that column is already staged does it keep the key and
        /// set the value to null; an unstaged column is not added. Example: with EBYSEVRAKID staged
        /// as 5, SetDegisenlerBosalt("ebysEvrakId") leaves EBYSEVRAKID mapped to null.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpperInvariant();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                // Add alone would throw ArgumentException for the existing key, hence the Remove
                // first.
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Stores param, not the property's field, under the pending column name, so the caller
        /// passes the same value it just set. Example: EbysBirimId = 7 followed by SetDegisenler(7)
        /// stores EBYSBIRIMID as 7. A second SetDegisenler(8) with no setter in between finds an
        /// empty name and stores nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing first keeps Add from throwing when the column was staged before; the later
            // value wins.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // An empty name means no column-mapped setter ran since the last call, so nothing is
            // added.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Clearing the name ties each SetDegisenler call to the setter just before it.
            _kolonAdi = "";
        }

        /// <summary>
        /// Gets the SET list from SqlVtIslem.GetUpdate and wraps it in an UPDATE of
        /// EBYSEVRAKKONTROL limited to the row whose ID equals _id, passed through
        /// ObjeDonustur.KentLong. The change set is not cleared here, so columns stay staged for
        /// any later call until SetDegisenlerBosalt runs.
        /// </summary>
        public string GetUpdate()
        {
            string _deger = "";
            _deger = SqlVtIslem.GetUpdate(_degisenObje);
            _deger = "Update EBYSEVRAKKONTROL SET " + _deger + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _deger;
        }

        /// <summary>
        /// Prefixes whatever SqlVtIslem.GetInsert builds from the change set with the INSERT INTO
        /// clause. Which columns appear depends only on what was staged, and the change set is left
        /// as it is.
        /// </summary>
        public string GetInsert()
        {
            string _deger = "";
            _deger = SqlVtIslem.GetInsert(_degisenObje);
            _deger = "Insert INTO EBYSEVRAKKONTROL " + _deger;
            return _deger;
        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the current change set without altering it.
        /// </summary>
        public string GetLog()
        {
            string _deger = SqlVtIslem.GetLog(_degisenObje);
            return _deger;
        }

    }
}
