/*
 * Holds one EBYSEVRAKPOSTA row in memory and turns the columns a caller has staged into SQL text.
 * Most setters store their value and name a column in _kolonAdi. SetDegisenler then records that
 * column with the value passed to it in _degisenObje and clears the name. GetUpdate, GetInsert and
 * GetLog hand that dictionary to SqlVtIslem. Alongside the mapped columns, the bean carries
 * unmapped values such as institution type and name, automatic assignment settings and two
 * DataTables, which stay out of the change set. The call order is: setter, SetDegisenler, repeat,
 * then build the statement.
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
    /// Marked Serializable so .NET serialization can carry the bean field by field, with its staged
    /// changes and both DataTables.
    /// </summary>
    [Serializable]
    public class EbysEvrakPostaBean
    {
        private Int64 _id = 0;
        private Int64 _ebysBirimId = 0;
        private Int64 _ebysEvrakID = 0;
        private Int64 _evrakDurumuIcinIslemYap=0;
        private Int32 _islemKurumTipi = 0;
        private Int64 _postaKabul = 0;
        private Int64 _postaKabulKullaniciID = 0;
        private DateTime? _postaKabulTarihi = null;
        private DateTime? _postaTarihi = null;
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _sonucAciklama = "";
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _log = "";
        /// <summary>
        /// Column named by the last column-mapped setter and not yet recorded. SetDegisenler
        /// consumes and clears it, and every mapped setter overwrites it.
        /// </summary>
        private string _kolonAdi = "";
        private string _siraNo = "";
        /// <summary>
        /// Change set keyed by the column names the setters write; it alone feeds GetUpdate,
        /// GetInsert and GetLog.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private string _islemKurumAdi = "";
        private string _postaKabulAciklamasi = "";
        private string _postaKabulKullaniciAdi = "";
        private string _postaKabulSaati = "";
        private string _postaSaati = "";
        private string _postayİleGönderilecekEvraklar = "";
        private Int64 _gosterme = 0;
        private Int32 _otomatikZimmetAl = 0;
        private string _otomatikZimmetKisiAdiSoyadi = "";
        private Int32 postaServisiYaziIsleriDegil = 0;
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private Int64 _linkId = 0;
        private Int64 _sonKodu = 0;
        /// <summary>
        /// Read through TabloAdi only; GetUpdate and GetInsert use their own literal table name.
        /// </summary>
        private string _tabloAdi = "EBYSEVRAKPOSTA";
        /// <summary>
        /// Reachable through DtEbysEvrakPosta and DtEbysKurumBilgisi; nothing in this class fills
        /// or reads either table.
        /// </summary>
        private DataTable dtEbysEvrakPosta = new DataTable("EBYSEVRAKPOSTA");
        private DataTable dtEbysKurumBilgisi = new DataTable("EBYSEVRAKKURUM");



        /// <summary>
        /// Clears the flags, gives the bean its own ServisIstek, zeroes SonKodu and empties the
        /// change set, so nothing is staged at start.
        /// </summary>
        public EbysEvrakPostaBean()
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
        /// Swapping the dictionary changes what every staging and Get method works on; a null value
        /// makes SetDegisenler and SetDegisenlerBosalt throw NullReferenceException.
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
        /// The value also forms GetUpdate's WHERE clause, so it must be the target row's key before
        /// GetUpdate runs. Staging it would hand ID to SqlVtIslem as a changed column too.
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

        public DateTime? PostaTarihi
        {
            get { return _postaTarihi; }
            set { _postaTarihi = value; _kolonAdi = "POSTATARIHI"; }
        }

        public string PostaSaati
        {
            get { return _postaSaati; }
            set { _postaSaati = value; _kolonAdi = "POSTASAATI"; }
        }

        public Int64 EbysBirimId
        {
            get { return _ebysBirimId; }
            set { _ebysBirimId = value; _kolonAdi = "EBYSBIRIMID"; }
        }

        public Int64 Gosterme
        {
            get { return _gosterme; }
            set { _gosterme = value; _kolonAdi = "GOSTERME"; }
        }

        public Int64 PostaKabul
        {
            get { return _postaKabul; }
            set { _postaKabul = value; _kolonAdi = "POSTAKABUL"; }
        }

        public DateTime? PostaKabulTarihi
        {
            get { return _postaKabulTarihi; }
            set { _postaKabulTarihi = value; _kolonAdi = "POSTAKABULTARIH"; }
        }

        public Int64 PostaKabulKullaniciId
        {
            get { return _postaKabulKullaniciID; }
            set { _postaKabulKullaniciID = value; _kolonAdi = "POSTAKABULKULLANICIID"; }
        }

        public string PostaKabulSaati
        {
            get { return _postaKabulSaati; }
            set { _postaKabulSaati = value; _kolonAdi = "POSTAKABULSAAT"; }
        }

        public string PostaKabulAciklamasi
        {
            get { return _postaKabulAciklamasi; }
            set { _postaKabulAciklamasi = value; _kolonAdi = "POSTAKABULACIKLAMASI"; }
        }

        /// <summary>
        /// Stages POSTAILEGIDENVRAKLAR, and SetDegisenler uses that text verbatim as the dictionary
        /// key.
        /// </summary>
        public string PostayIleGönderilecekEvraklar
        {
            get { return _postayİleGönderilecekEvraklar; }
            set { _postayİleGönderilecekEvraklar = value; _kolonAdi = "POSTAILEGIDENVRAKLAR"; }
        }

        /// <summary>
        /// Leaves _kolonAdi alone, so a SetDegisenler call right after it stores nothing, or stores
        /// under whatever column an earlier setter left pending.
        /// </summary>
        public string PostaKabulKullaniciAdi
        {
            get { return _postaKabulKullaniciAdi; }
            set { _postaKabulKullaniciAdi = value; }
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
        /// No property from here to the end touches _kolonAdi, so none of them can reach the change
        /// set through SetDegisenler.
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

        public DataTable DtEbysEvrakPosta
        {
            get { return dtEbysEvrakPosta; }
            set { dtEbysEvrakPosta = value; }
        }

        public Int64 EvrakDurumuIcinIslemYap
        {
            get { return _evrakDurumuIcinIslemYap; }
            set { _evrakDurumuIcinIslemYap = value; }
        }

        /// <summary>
        /// Holds a second table named EBYSEVRAKKURUM, kept apart from the change set.
        /// </summary>
        public DataTable DtEbysKurumBilgisi
        {
            get { return dtEbysKurumBilgisi; }
            set { dtEbysKurumBilgisi = value; }
        }

        public Int32 IslemKurumTipi
        {
            get { return _islemKurumTipi; }
            set { _islemKurumTipi = value; }
        }

        public string IslemKurumAdi
        {
            get { return _islemKurumAdi; }
            set { _islemKurumAdi = value; }
        }

        public Int32 OtomatikZimmetAl
        {
            get { return _otomatikZimmetAl; }
            set { _otomatikZimmetAl = value; }
        }

        public Int32 PostaServisiYaziIsleriDegil
        {
            get { return postaServisiYaziIsleriDegil; }
            set { postaServisiYaziIsleriDegil = value; }
        }

        public string OtomatikZimmetKisiAdiSoyadi
        {
            get { return _otomatikZimmetKisiAdiSoyadi; }
            set { _otomatikZimmetKisiAdiSoyadi = value; }
        }

        /// <summary>
        /// Empties the change set; GetUpdate and GetInsert then see no columns until SetDegisenler
        /// runs again.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Looks the name up exactly as passed, so it should be the upper-case column text the
        /// setters write, e.g. "POSTATARIHI". Only a staged column is affected: its key stays and
        /// its value becomes null. An unstaged name is not added.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                // Remove comes first because Add throws ArgumentException on an existing key.
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Records param, not the property's field, under the pending column, then clears the name.
        /// Example: PostaKabul = 1 then SetDegisenler(1) stores POSTAKABUL as 1. A repeat call with
        /// no setter between finds an empty name and adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Dropping an earlier entry first stops Add from throwing and lets the newer value
            // win.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // An empty name means no mapped setter ran since the last call.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Resetting ties each call to the setter immediately before it.
            _kolonAdi = "";
        }

        /// <summary>
        /// Wraps SqlVtIslem's SET list in an UPDATE of EBYSEVRAKPOSTA for the row whose ID equals
        /// _id, passed through ObjeDonustur.KentLong. The change set remains staged afterwards.
        /// </summary>
        public string GetUpdate()
        {
            string _deger = "";
            _deger = SqlVtIslem.GetUpdate(_degisenObje);
            _deger = "Update EBYSEVRAKPOSTA SET " + _deger + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _deger;
        }

        /// <summary>
        /// Prefixes SqlVtIslem's insert body, built from the staged columns only, with the INSERT
        /// INTO clause. The change set is not cleared.
        /// </summary>
        public string GetInsert()
        {
            string _deger = "";
            _deger = SqlVtIslem.GetInsert(_degisenObje);
            _deger = "Insert INTO EBYSEVRAKPOSTA " + _deger;
            return _deger;
        }

        /// <summary>
        /// Gives SqlVtIslem's log text for the staged columns and leaves them in place.
        /// </summary>
        public string GetLog()
        {
            string _deger = SqlVtIslem.GetLog(_degisenObje);
            return _deger;
        }

    }
}
