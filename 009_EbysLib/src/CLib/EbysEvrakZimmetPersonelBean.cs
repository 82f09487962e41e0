/*
 * Holds one row of the EBYSEVRAKZIMMETPERSONEL table as properties and turns the changed columns
 * into SQL text. Each column setter stores its value and leaves that column's name in _kolonAdi.
 * The caller then passes the value to SetDegisenler, which files it under that name in
 * _degisenObje and empties _kolonAdi. GetUpdate, GetInsert and GetLog hand the map to SqlVtIslem,
 * so only recorded columns reach the statement. _kolonAdi is one slot shared by every setter, so
 * each tracked setter needs its SetDegisenler call before the next tracked setter runs; otherwise
 * the earlier column is overwritten and lost.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;
namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Marked serializable, so every field, including the pending change map and the pending column
    /// name, is part of the serialized state.
    /// </summary>
    [Serializable]
    public class EbysEvrakZimmetPersonelBean
    {
        /// <summary>
        /// Starts with no row found, saved or cancelled, SonKodu at zero and an empty change map.
        /// The ServisIstek built by the field initializer is replaced by another new one.
        /// </summary>
        public EbysEvrakZimmetPersonelBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            SonKodu = 0;

            SetDegisenlerBosalt();
        }

        #region Servis  Data Yapisi
        /// <summary>
        /// KayitVarmi, KayitEdildimi, ServisKontrol, Log and SonKodu carry no column name. Setting
        /// them leaves _kolonAdi as it was, and they never enter the SQL built here.
        /// </summary>
        bool _kayitVarmi;
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        bool _kayitEdildimi;
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        ServisIstek _servisKontrol = new ServisIstek();
        public ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }

        string _log = "";
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        private long _sonKodu;
        public long SonKodu
        {
            get { return _sonKodu; }
            set { _sonKodu = value; }
        }

        /// <summary>
        /// Read-only. GetUpdate and GetInsert write the table name out themselves, so changing this
        /// value does not change their SQL.
        /// </summary>
        private string _tabloAdi = "EBYSEVRAKZIMMETPERSONEL";
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// Maps each column name to its new value for every change recorded since the last full
        /// clear. Keys are upper case because SetDegisenler upper-cases them. Replacing the
        /// dictionary through the setter makes later SetDegisenler calls write into the new one.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        #endregion
        /// <summary>
        /// Setting Id also names the ID column, so a SetDegisenler call right after it puts ID into
        /// the map and so into the generated column list. GetUpdate reads _id for its Where clause
        /// whether or not ID was recorded.
        /// </summary>
        long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        
        
        long _ebysEvrakID;
        public long EbysEvrakId
        {
            get { return _ebysEvrakID; }
            set { _ebysEvrakID = value; _kolonAdi = "EBYSEVRAKID"; }
        }

        /// <summary>
        /// Stored in _zimmetEdeneBirimID but recorded under the HAVALEEDENBIRIMID column. The
        /// string in each setter is the only source of the column names that reach the SQL.
        /// </summary>
        long _zimmetEdeneBirimID;
        public long HavaleEdeneBirimId
        {
            get { return _zimmetEdeneBirimID; }
            set { _zimmetEdeneBirimID = value; _kolonAdi = "HAVALEEDENBIRIMID"; }
        }

        long _ebysPersonelID;
        public long EbysPersonelId
        {
            get { return _ebysPersonelID; }
            set { _ebysPersonelID = value; _kolonAdi = "EBYSPERSONELID"; }
        }

        long _havaleEdenPersonelID;
        public long HavaleEdenPersonelId
        {
            get { return _havaleEdenPersonelID; }
            // The table has no column for this id, so SetDegisenler records nothing for it.
            set { _havaleEdenPersonelID = value; _kolonAdi = ""; }
        }

        long _ebysHavaleID;
        public long HavaleId
        {
            get { return _ebysHavaleID; }
            set { _ebysHavaleID = value; _kolonAdi = "EBYSHAVALEID"; }
        }
        

        string _parafUnvani = "";
        public string ParafUnvani
        {
            get { return _parafUnvani; }
            set { _parafUnvani = value; _kolonAdi = "PARAFUNVANI"; }
        }

        long _geregiBilgi;
        public long GeregiBilgi
        {
            get { return _geregiBilgi; }
            set { _geregiBilgi = value; _kolonAdi = "GEREGIBILGI"; }
        }

        /// <summary>
        /// Nullable, so passing null to SetDegisenler stores a null value under ZIMMETTARIHI, and
        /// SqlVtIslem receives it that way.
        /// </summary>
        DateTime? _zimmetTarihi;
        public DateTime? ZimmetTarihi
        {
            get { return _zimmetTarihi; }
            set { _zimmetTarihi = value; _kolonAdi = "ZIMMETTARIHI"; }
        }

        /// <summary>
        /// Time parts such as this one are kept as separate strings beside their nullable date
        /// columns. Here the column is ZIMMETSAAT, not the property name.
        /// </summary>
        string _zimmetSaati = "";
        public string ZimmetSaati
        {
            get { return _zimmetSaati; }
            set { _zimmetSaati = value; _kolonAdi = "ZIMMETSAAT"; }
        }

        string _zimmetAciklamasi = "";
        public string ZimmetAciklamasi
        {
            get { return _zimmetAciklamasi; }
            set { _zimmetAciklamasi = value; _kolonAdi = "ZIMMETACIKLAMASI"; }
        }

        long _personelBirimID;
        public long PersonelBirimId
        {
            get { return _personelBirimID; }
            set { _personelBirimID = value; _kolonAdi = "PERSONELBIRIMID"; }
        }
        
        string _PersonelBirimAdi = "";
        public string PersonelBirimAdi
        {
            get { return _PersonelBirimAdi; }
            set { _PersonelBirimAdi = value; _kolonAdi = "PERSONELBIRIMADI"; }
        }

        long _tur;
        public long Tur
        {
            get { return _tur; }
            set { _tur = value; _kolonAdi = "TUR"; }
        }

        string _turAciklama = "";
        public string TurAciklama
        {
            get { return _turAciklama; }
            set { _turAciklama = value; _kolonAdi = "TURACIKLAMA"; }
        }

        long _durumu;
        public long Durumu
        {
            get { return _durumu; }
            set { _durumu = value; _kolonAdi = "DURUMU"; }
        }

        long _durumKullaniciID;
        public long DurumKullaniciId
        {
            get { return _durumKullaniciID; }
            set { _durumKullaniciID = value; _kolonAdi = "DURUMUKULLANICIID"; }
        }

        DateTime? _durumTarihi;
        public DateTime? DurumTarihi
        {
            get { return _durumTarihi; }
            set { _durumTarihi = value; _kolonAdi = "DURUMTARIH"; }
        }

        string _durumSaati = "";
        public string DurumSaati
        {
            get { return _durumSaati; }
            set { _durumSaati = value; _kolonAdi = "DURUMSAAT"; }
        }

        string _iadeAciklamasi = "";
        public string IadeAciklamasi
        {
            get { return _iadeAciklamasi; }
            set { _iadeAciklamasi = value; _kolonAdi = "IADEACIKLAMASI"; }
        }

        long _iadeyiGizle;
        public long IadeyiGizle
        {
            get { return _iadeyiGizle; }
            set { _iadeyiGizle = value; _kolonAdi = "IADEGIZLE"; }
        }
                
        DateTime? _iadeyiGizleTarihi;
        public DateTime? IadeyiGizleTarihi
        {
            get { return _iadeyiGizleTarihi; }
            set { _iadeyiGizleTarihi = value; _kolonAdi = "IADEGIZLETARIH"; }
        }

        string _iadeyiGizleSaati = "";
        public string IadeyiGizleSaati
        {
            get { return _iadeyiGizleSaati; }
            set { _iadeyiGizleSaati = value; _kolonAdi = "IADEGIZLESAAT"; }
        }

        long _iadeyiGizleKullaniciID;
        public long IadeyiGizleKullaniciId
        {
            get { return _iadeyiGizleKullaniciID; }
            set { _iadeyiGizleKullaniciID = value; _kolonAdi = "IADEGIZLEKULLANICIID"; }
        }

        string _iadeyiGizleKullaniciAdi = "";
        public string IadeyiGizleKullaniciAdi
        {
            get { return _iadeyiGizleKullaniciAdi; }
            // The table has no column for this name, so SetDegisenler records nothing for it.
            set { _iadeyiGizleKullaniciAdi = value; _kolonAdi = ""; }
        }

        long _ebysVekaletID;
        public long EbysVekaletId
        {
            get { return _ebysVekaletID; }
            set { _ebysVekaletID = value; _kolonAdi = "EBYSVEKALETID"; }
        }

        long _vekaletVerenPersonelId;
        public long VekaletVerenPersonelId
        {
            get { return _vekaletVerenPersonelId; }
            set { _vekaletVerenPersonelId = value; _kolonAdi = "VEKALETVERENPERSONELID"; }
        }

        long _vekaletAlanPersonelId;
        public long VekaletAlanPersonelId
        {
            get { return _vekaletAlanPersonelId; }
            set { _vekaletAlanPersonelId = value; _kolonAdi = "VEKALETALANPERSONELID"; }
        }

        long _kapama;
        public long Kapama
        {
            get { return _kapama; }
            set { _kapama = value; _kolonAdi = "KAPAMA"; }
        }

        DateTime? _kapamaTarihi;
        public DateTime? KapamaTarihi
        {
            get { return _kapamaTarihi; }
            set { _kapamaTarihi = value; _kolonAdi = "KAPAMATARIH"; }
        }

        long _kapamaKullaniciID;
        public long KapamaKullaniciId
        {
            get { return _kapamaKullaniciID; }
            set { _kapamaKullaniciID = value; _kolonAdi = "KAPAMAKULLANICIID"; }
        }
        string _kapamaSaati = "";
        public string KapamaSaati
        {
            get { return _kapamaSaati; }
            set { _kapamaSaati = value; _kolonAdi = "KAPAMASAAT"; }
        }

        string _kapamaAciklamasi = "";
        public string KapamaAciklamasi
        {
            get { return _kapamaAciklamasi; }
            set { _kapamaAciklamasi = value; _kolonAdi = "KAPAMAACIKLAMASI"; }
        }

        long _topluOnayKapama;
        public long TopluOnayKapama
        {
            get { return _topluOnayKapama; }
            set { _topluOnayKapama = value; _kolonAdi = "TOPLUONAYKAPAMA"; }
        }

        long _gonder = 0;
        public long Gonder
        {
            get { return _gonder; }
            set { _gonder = value; _kolonAdi = "GONDER"; }
        }

        long _dagitim = 0;
        public long Dagitim
        {
            get { return _dagitim; }
            set { _dagitim = value; _kolonAdi = "DAGITIM"; }
        }

        string _cevapAciklama = "";
        public string CevapAciklama
        {
            get { return _cevapAciklama; }
            set { _cevapAciklama = value; _kolonAdi = "CEVAPACIKLAMASI"; }
        }

        long _ilkKayitKullaniciId;
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }

        long _sonKayitKullaniciId;
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }

        DateTime? _ilkKayitTarihi;
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }

        DateTime? _sonKayitTarihi;
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }

        long _linkId;
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }
        
        /// <summary>
        /// IptalEdildimi, SiraNo, SonucAciklama, DtEbysEvrakZimmetPersonel, BirimBilgisi and
        /// EvrakDurumuIcinIslemYap have no column name. Setting one of them between a tracked
        /// setter and its SetDegisenler call does not disturb the pending column.
        /// </summary>
        bool _iptalEdildimi;
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        
        string _siraNo = "";
        public string SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }

        string _sonucAciklama = "";
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        /// <summary>
        /// Holds the column name from the most recent tracked setter until SetDegisenler uses it;
        /// empty means nothing is pending. Example: Durumu = 2 sets it to DURUMU, and
        /// SetDegisenler(2) stores DURUMU=2 and resets it to empty. A second SetDegisenler(3) with
        /// no setter in between then records nothing.
        /// </summary>
        String _kolonAdi = "";

        /// <summary>
        /// Starts empty under the table's name. None of the SQL builders here read it or fill it.
        /// </summary>
        DataTable dtEbysEvrakZimmetPersonel = new DataTable("EBYSEVRAKZIMMETPERSONEL");
        public DataTable DtEbysEvrakZimmetPersonel
        {
            get { return dtEbysEvrakZimmetPersonel; }
            set { dtEbysEvrakZimmetPersonel = value; }
        }

        EbysBirimType birimBilgisi = new EbysBirimType();
        public EbysBirimType BirimBilgisi
        {
            get { return birimBilgisi; }
            set { birimBilgisi = value; }
        }
        
        long _evrakDurumuIcinIslemYap;
        public long EvrakDurumuIcinIslemYap
        {
            get { return _evrakDurumuIcinIslemYap; }
            set { _evrakDurumuIcinIslemYap = value; }
        }

        /// <summary>
        /// Drops every recorded change. The constructor calls it, and callers can use it so the
        /// next GetUpdate or GetInsert starts from an empty map.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Clears one column's value without forgetting the column. The name is upper-cased, and if
        /// it is already in the map it stays there with a null value, so it is still sent. A name
        /// that was never recorded is not added. The parameter hides the _kolonAdi field, so a
        /// pending setter column is left alone. A null argument throws NullReferenceException at
        /// ToUpper.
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
        /// Records param under the column named by the last tracked setter and then clears that
        /// name, so each setter pairs with one call. Any existing entry is removed first, so
        /// recording a column twice keeps only the latest value. With no pending name, nothing is
        /// added. The map stores param, not the property, so the caller must pass the value it just
        /// set.
        /// </summary>
        public void SetDegisenler(Object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Builds an UPDATE for the row whose ID is _id; SqlVtIslem.GetUpdate forms the SET list
        /// from the map. Example: Id = 15 and a recorded DURUMU=2 give the Update prefix, the list
        /// built from DURUMU=2, then Where ID = followed by 15 as converted by
        /// ObjeDonustur.KentLong. The map is not cleared here.
        /// </summary>
        public string GetUpdate()
        {
            String update = "";

            update = SqlVtIslem.GetUpdate(_degisenObje);
            update = "Update EBYSEVRAKZIMMETPERSONEL SET " + update + " Where ID = " + ObjeDonustur.KentLong(_id);

            return update;
        }

        /// <summary>
        /// Puts the table name in front of the column and value text that SqlVtIslem.GetInsert
        /// forms from the map. Only recorded columns are inserted, and the map stays as it was
        /// afterwards.
        /// </summary>
        public string GetInsert()
        {
            String insert = "";

            insert = SqlVtIslem.GetInsert(_degisenObje);
            insert = "Insert INTO EBYSEVRAKZIMMETPERSONEL " + insert;

            return insert;
        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the same recorded changes. It does not read or set the
        /// Log property.
        /// </summary>
        public string GetLog()
        {
            string log = SqlVtIslem.GetLog(_degisenObje);
            return log;
        }
    }
}
