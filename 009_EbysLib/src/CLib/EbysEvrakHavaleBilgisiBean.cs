/*
 * Holds one row of the EBYSEVRAKHAVALEBIRIM table in memory and turns the columns a caller has
 * marked as changed into SQL text. Each column-mapped property setter stores its value and leaves
 * the column name in _kolonAdi. A following SetDegisenler(value) call moves that name and value
 * into the _degisenObje change set and clears the pending name. GetInsert, GetUpdate and GetLog
 * all pass that change set to SqlVtIslem, so only columns recorded this way reach the statements,
 * and GetUpdate picks the row through the Id field. EbysEvrakHavaleBirimType bundles one bean, a
 * list of beans, result fields, grid data sets and search parameters so they can be passed around
 * together.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Kent.Common;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Only one column name can be pending at a time, so each column-mapped setter must be followed
    /// by SetDegisenler before the next such setter runs. For example, EbysEvrakId = 5;
    /// SetDegisenler(5); leaves {EBYSEVRAKID: 5} in the change set.
    /// </summary>
    [Serializable]
    public class EbysEvrakHavaleBirimBean
    {
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        /// <summary>
        /// Change set keyed by upper-case column name. Each column appears at most once, and a
        /// later SetDegisenler for the same column replaces the earlier value.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private ServisIstek _servisKontrol = new ServisIstek();
        private long _sonKodu;
        private string _log = "";
        /// <summary>
        /// Column name left here by the last column-mapped setter. SetDegisenler reads it and then
        /// resets it to empty.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Exposed through TabloAdi. The statement builders below write the table name out
        /// literally and do not read this field.
        /// </summary>
        private string _tabloAdi = "EBYSEVRAKHAVALEBIRIM";
        private bool _iptalEdildimi;

        private long _id;
        private long _durumKullaniciID;
        private DateTime? _durumTarihi;
        private long _durumu;
        private long _ebysBirimID;
        private long _ebysEvrakID;
        private long _ebysPersonelIDVekalet;
        private long _evrakDurumuIcinIslemYap;
        private long _geregiBilgi;
        private long _havaleEdeneBirimID;
        private DateTime? _havaleTarihi;
        private long _iadeyiGizle;
        private long _iadeyiGizleKullaniciID;
        private DateTime? _iadeyiGizleTarihi;
        private long _kapama;
        private long _kapamaKullaniciID;
        private DateTime? _kapamaTarihi;
        private long _kurumDisi;
        private long _topluOnayKapama;
        private DateTime? _postaTeslimTarihi;
        private long _zimmet;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private long _linkId;
        private string _durumKullaniciAdi = "";
        private string _durumSaati = "";
        private string _havaleAciklamasi = "";
        private string _havaleSaati = "";
        private string _iadeAciklamasi = "";
        private string _iadeyiGizleKullaniciAdi = "";
        private string _iadeyiGizleSaati = "";
        private string _kapamaAciklamasi = "";
        private string _kapamaKullaniciAdi = "";
        private string _kapamaSaati = "";
        private long _gonder = 0;
        private long _dagitim = 0;
        private string _postaTeslimAciklamasi = "";
        private string _postaTeslimEden = "";
        private string _postaTeslimSaati = "";
        private long _iadeHavaleID = 0;
        private string _cevapAciklama = "";
        private string _siraNo = "";
        private string _sonucAciklama = "";
        private EbysBirimBean birimBilgisi = new EbysBirimBean();
        private DataTable dtEbysEvrakHavaleBirim = new DataTable("EBYSEVRAKHAVALEBIRIM");
        private DataTable dtZimmetPersonel = new DataTable("ZIMMET");

        /// <summary>
        /// A new bean starts with no record loaded or saved, SonKodu 0 and an empty change set.
        /// </summary>
        public EbysEvrakHavaleBirimBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        #region "STANDART ÖZELLİKLER"

        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public ServisIstek ServisKontrol { get { return _servisKontrol; } set { _servisKontrol = value; } }
        public string Log { get { return _log; } set { _log = value;}}
        public long SonKodu { get { return _sonKodu; } set { _sonKodu = value; } }
        public string TabloAdi { get { return _tabloAdi; } }
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }
        #endregion
        
        /// <summary>
        /// The key recorded is the database column, which does not always match the property name.
        /// For example, HavaleEdeneBirimId maps to HAVALEEDENBIRIMID, DurumKullaniciId to
        /// DURUMUKULLANICIID and IadeyiGizle to IADEGIZLE. Setting Id also names ID, so a
        /// SetDegisenler call after it puts ID into the change set.
        /// </summary>
        public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        public long EbysEvrakId { get { return _ebysEvrakID; } set { _ebysEvrakID = value; _kolonAdi = "EBYSEVRAKID"; } }
        public long HavaleEdeneBirimId { get { return _havaleEdeneBirimID; } set { _havaleEdeneBirimID = value; _kolonAdi = "HAVALEEDENBIRIMID"; } }
        public long EbysBirimId { get { return _ebysBirimID; } set { _ebysBirimID = value; _kolonAdi = "EBYSBIRIMID"; } }
        public long GeregiBilgi { get { return _geregiBilgi; } set { _geregiBilgi = value; _kolonAdi = "GEREGIBILGI"; } }
        public DateTime? HavaleTarihi { get { return _havaleTarihi; } set { _havaleTarihi = value; _kolonAdi = "HAVALETARIHI"; } }
        public string HavaleSaati { get { return _havaleSaati; } set { _havaleSaati = value; _kolonAdi = "HAVALESAAT"; } }
        public string HavaleAciklamasi { get { return _havaleAciklamasi; } set { _havaleAciklamasi = value; _kolonAdi = "HAVALEACIKLAMASI"; } }
        public long Durumu { get { return _durumu; } set { _durumu = value; _kolonAdi = "DURUMU"; } }
        public long DurumKullaniciId { get { return _durumKullaniciID; } set { _durumKullaniciID = value; _kolonAdi = "DURUMUKULLANICIID"; } }
        public DateTime? DurumTarihi { get { return _durumTarihi; } set { _durumTarihi = value; _kolonAdi = "DURUMTARIH"; } }
        public string DurumSaati { get { return _durumSaati; } set { _durumSaati = value; _kolonAdi = "DURUMSAAT"; } }
        public string IadeAciklamasi { get { return _iadeAciklamasi; } set { _iadeAciklamasi = value; _kolonAdi = "IADEACIKLAMASI"; } }
        public long IadeyiGizle { get { return _iadeyiGizle; } set { _iadeyiGizle = value; _kolonAdi = "IADEGIZLE"; } }
        public DateTime? IadeyiGizleTarihi { get { return _iadeyiGizleTarihi; } set { _iadeyiGizleTarihi = value; _kolonAdi = "IADEGIZLETARIH"; } }
        public string IadeyiGizleSaati { get { return _iadeyiGizleSaati; } set { _iadeyiGizleSaati = value; _kolonAdi = "IADEGIZLESAAT"; } }
        public long IadeyiGizleKullaniciId { get { return _iadeyiGizleKullaniciID; } set { _iadeyiGizleKullaniciID = value; _kolonAdi = "IADEGIZLEKULLANICIID"; } }
        /// <summary>
        /// This setter sets the pending column name to empty, so a SetDegisenler call right after
        /// it records nothing and the value stays only on the object.
        /// </summary>
        public string IadeyiGizleKullaniciAdi { get { return _iadeyiGizleKullaniciAdi; } set { _iadeyiGizleKullaniciAdi = value; _kolonAdi = ""; } }
        public long Kapama { get { return _kapama; } set { _kapama = value; _kolonAdi = "KAPAMA"; } }
        public DateTime? KapamaTarihi { get { return _kapamaTarihi; } set { _kapamaTarihi = value; _kolonAdi = "KAPAMATARIH"; } }
        public long KapamaKullaniciId { get { return _kapamaKullaniciID; } set { _kapamaKullaniciID = value; _kolonAdi = "KAPAMAKULLANICIID"; } }
        public string KapamaSaati { get { return _kapamaSaati; } set { _kapamaSaati = value; _kolonAdi = "KAPAMASAAT"; } }
        public string KapamaAciklamasi { get { return _kapamaAciklamasi; } set { _kapamaAciklamasi = value; _kolonAdi = "KAPAMAACIKLAMASI"; } }
        public long TopluOnayKapama { get { return _topluOnayKapama; } set { _topluOnayKapama = value; _kolonAdi = "TOPLUONAYKAPAMA"; } }
        public long KurumDisi { get { return _kurumDisi; } set { _kurumDisi = value; _kolonAdi = "KURUMDISI"; } }
        public DateTime? PostaTeslimTarihi { get { return _postaTeslimTarihi; } set { _postaTeslimTarihi = value; _kolonAdi = "POSTATESLIMTARIH"; } }
        public string PostaTeslimSaati { get { return _postaTeslimSaati; } set { _postaTeslimSaati = value; _kolonAdi = "POSTATESLIMSAAT"; } }
        public string PostaTeslimEden { get { return _postaTeslimEden; } set { _postaTeslimEden = value; _kolonAdi = "POSTATESLIMEDEN"; } }
        public string PostaTeslimAciklamasi { get { return _postaTeslimAciklamasi; } set { _postaTeslimAciklamasi = value; _kolonAdi = "POSTATESLIMACIKLAMASI"; } }
        public long EbysPersonelIdVekalet { get { return _ebysPersonelIDVekalet; } set { _ebysPersonelIDVekalet = value; _kolonAdi = "EBYSPERSONELIDVEKALET"; } }
        public long Zimmet { get { return _zimmet; } set { _zimmet = value; _kolonAdi = "ZIMMET"; } }
        public long Dagitim { get { return _dagitim; } set { _dagitim = value; _kolonAdi = "DAGITIM"; } }
        public long Gonder { get { return _gonder; } set { _gonder = value; _kolonAdi = "GONDER"; } }
        public long IadeHavaleId { get { return _iadeHavaleID; } set { _iadeHavaleID = value; _kolonAdi = "IADEHAVALEID"; } }
        public string CevapAciklama { get { return _cevapAciklama; } set { _cevapAciklama = value; _kolonAdi = "CEVAPACIKLAMASI"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }
        /// <summary>
        /// The properties from here to the end name no column and leave _kolonAdi unchanged. A
        /// SetDegisenler call after one of them records under whichever column was last named, or
        /// records nothing if no name is pending.
        /// </summary>
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string SiraNo { get { return _siraNo; } set { _siraNo = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public DataTable DtEbysEvrakHavaleBirim { get { return dtEbysEvrakHavaleBirim; } set { dtEbysEvrakHavaleBirim = value; } }
        public DataTable DtZimmetPersonel { get { return dtZimmetPersonel; } set { dtZimmetPersonel = value; } }
        public string DurumKullaniciAdi { get { return _durumKullaniciAdi; } set { _durumKullaniciAdi = value; } }
        public long EvrakDurumuIcinIslemYap { get { return _evrakDurumuIcinIslemYap; } set { _evrakDurumuIcinIslemYap = value; } }
        public EbysBirimBean BirimBilgisi { get { return birimBilgisi; } set { birimBilgisi = value; } }
        /// <summary>
        /// Empties the whole change set. The constructor calls it so that a new bean starts with no
        /// pending columns.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter hides the field of the same name, so the pending column name is untouched.
        /// A recorded column keeps its key but its value becomes null, and a column not yet
        /// recorded is not added. For example, with {KAPAMA: 1}, SetDegisenlerBosalt("kapama")
        /// leaves {KAPAMA: null}.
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
        /// Stores param under the pending column name, replacing any earlier value for that column,
        /// then clears the name so that a second call without a new setter does nothing. The stored
        /// value is the argument, not the property, so the two differ if the caller passes
        /// something else. An empty pending name removes and adds nothing, because no empty key is
        /// ever added.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            if(_kolonAdi.Length>0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }


        /// <summary>
        /// The SET list comes from the change set. The row is chosen by the _id field whether or
        /// not ID is in the change set, so Id must hold the target row's key first. The change set
        /// is not cleared here, so repeated calls give the same statement.
        /// </summary>
        public string GetUpdate()
        {
            string _strUpdate = "";

            _strUpdate = SqlVtIslem.GetUpdate(_degisenObje);
            _strUpdate = "Update EBYSEVRAKHAVALEBIRIM SET " + _strUpdate + " Where ID = " + ObjeDonustur.KentLong(_id);

            return _strUpdate;
        }


        /// <summary>
        /// Kayıt ekleme ifadesini geri döndürür.
        /// </summary>
        /// <returns></returns>
        public string GetInsert()
        {
            string _strInsert = "";
            // The column list and values come only from the change set. Fields never passed
            // through SetDegisenler are left out of the insert even if their properties were set.
            _strInsert = SqlVtIslem.GetInsert(_degisenObje);
            _strInsert = "Insert INTO EBYSEVRAKHAVALEBIRIM " + _strInsert;

            return _strInsert;
        }


        /// <summary>
        /// Yapılan işlemlere ait log dizisi
        /// </summary>
        /// <returns></returns>
        public string GetLog()
        {
            // Built from the same change set as the statements, so it shows only recorded columns
            // and their current values.
            string _returnStr = SqlVtIslem.GetLog(_degisenObje);
            return _returnStr;
        }
    }

    /// <summary>
    /// Carrier that moves one bean, a list of beans, the operation result and its description, grid
    /// data sets and search parameters between callers in a single object.
    /// </summary>
    public class EbysEvrakHavaleBirimType
    {
        public EbysEvrakHavaleBirimBean EbysEvrakHavaleBirimBilgisi = new EbysEvrakHavaleBirimBean();
        public List<EbysEvrakHavaleBirimBean> Liste = new List<EbysEvrakHavaleBirimBean>();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public ServisIstek ServisKontrol = new ServisIstek();

        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        public DataSet gridDagitimListe = new DataSet();

        /// <summary>
        /// Search inputs. The constructor resets the first three, while aramaKullaniciId relies on
        /// its field initializer of 0.
        /// </summary>
        public int aramaTuru = 0;
        public Int64 aramaKodu = 0;
        public string aramaAdi = "";
        public Int64 aramaKullaniciId = 0;


        /// <summary>
        /// Replaces the bean, list and ServisIstek created by the field initializers with fresh
        /// instances. The values are the same as the initializers, so each instance starts empty
        /// either way.
        /// </summary>
        public EbysEvrakHavaleBirimType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            EbysEvrakHavaleBirimBilgisi = new EbysEvrakHavaleBirimBean();
            Liste = new List<EbysEvrakHavaleBirimBean>();
            ServisKontrol = new ServisIstek();

        }

    }



}
