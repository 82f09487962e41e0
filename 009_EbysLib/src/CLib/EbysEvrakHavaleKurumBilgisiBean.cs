/*
 * Holds one row of the EBYSEVRAKHAVALEKURUM table and builds insert and update SQL from the
 * columns a caller has marked as changed. As in EbysEvrakHavaleBirimBean, each column-mapped
 * setter leaves its column name in _kolonAdi, and SetDegisenler then stores that name with a value
 * in _degisenObje. GetInsert, GetUpdate and GetLog pass that change set to SqlVtIslem.
 * EbysEvrakHavaleKurumType carries one bean, a list of beans, result fields, grid data sets and
 * search parameters together.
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
    /// Each column-mapped setter must be followed by its SetDegisenler call before another
    /// column-mapped setter runs, because only one pending column name is held.
    /// </summary>
    [Serializable]
    public class EbysEvrakHavaleKurumBean
    {
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        /// <summary>
        /// Change set keyed by upper-case column name, with at most one entry per column. The
        /// latest SetDegisenler for a column wins.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private ServisIstek _servisKontrol = new ServisIstek();
        private long _sonKodu;
        private string _log = "";
        /// <summary>
        /// Pending column name written by the last column-mapped setter and cleared by
        /// SetDegisenler.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "EBYSEVRAKHAVALEKURUM";
        private bool _iptalEdildimi;

        private long _ebysEvrakID;
        private long _ebysKurumID;
        private long _geregiBilgi;
        private long _havaleEdeneBirimID;
        private DateTime? _havaleTarihi;
        private long _id;
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private long _linkId;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private string _havaleAciklamasi = "";
        private string _havaleSaati = "";
        private string _havaleAdres = "";
        private string _siraNo = "";
        private string _sonucAciklama = "";
        private DataTable dtEbysEvrakHavaleKurum = new DataTable("EBYSEVRAKHAVALEKURUM");

        /// <summary>
        /// Starts with no record loaded or saved, SonKodu 0 and an empty change set.
        /// </summary>
        public EbysEvrakHavaleKurumBean()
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
        public string Log { get { return _log; } set { _log = value; } }
        public long SonKodu { get { return _sonKodu; } set { _sonKodu = value; } }
        public string TabloAdi { get { return _tabloAdi; } }
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }
        #endregion


        /// <summary>
        /// Keys are column names rather than property names. For example, HavaleEdeneBirimId
        /// records as HAVALEEDENBIRIMID.
        /// </summary>
        public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        /// <summary>
        /// Straight apostrophes are replaced with the typographic ’ before storing, so "'A'" is
        /// kept as "’A’" and no straight single quote reaches the assembled statement text. A null
        /// value throws NullReferenceException before the column name is set.
        /// </summary>
        public string HavaleAdres { get { return _havaleAdres; } set { _havaleAdres = value.Replace("'", "’"); _kolonAdi = "HAVALEADRES"; } }
        public long EbysEvrakId { get { return _ebysEvrakID; } set { _ebysEvrakID = value; _kolonAdi = "EBYSEVRAKID"; } }
        public long HavaleEdeneBirimId { get { return _havaleEdeneBirimID; } set { _havaleEdeneBirimID = value; _kolonAdi = "HAVALEEDENBIRIMID"; } }
        public long EbysKurumId { get { return _ebysKurumID; } set { _ebysKurumID = value; _kolonAdi = "EBYSKURUMID"; } }
        public long GeregiBilgi { get { return _geregiBilgi; } set { _geregiBilgi = value; _kolonAdi = "GEREGIBILGI"; } }
        public DateTime? HavaleTarihi { get { return _havaleTarihi; } set { _havaleTarihi = value; _kolonAdi = "HAVALETARIHI"; } }
        public string HavaleSaati { get { return _havaleSaati; } set { _havaleSaati = value; _kolonAdi = "HAVALESAAT"; } }
        public string HavaleAciklamasi { get { return _havaleAciklamasi; } set { _havaleAciklamasi = value; _kolonAdi = "HAVALEACIKLAMASI"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }
        /// <summary>
        /// This property and those below name no column and leave _kolonAdi as the previous setter
        /// left it.
        /// </summary>
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }

        public string SiraNo { get { return _siraNo; } set { _siraNo = value; } }
        
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }

        public DataTable DtEbysEvrakHavaleKurum { get { return dtEbysEvrakHavaleKurum; } set { dtEbysEvrakHavaleKurum = value; } }


        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter hides the field, so the pending name is untouched. A recorded column's
        /// value becomes null while its key stays. An unrecorded column is not added.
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
        /// Records param under the pending column name, replacing any earlier value, then clears
        /// the name. With no pending name, nothing is removed or added.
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


        /// <summary>
        /// The SET list comes from the change set and the row from _id, so Id must hold the target
        /// key beforehand. The change set stays as it is after the call.
        /// </summary>
        public string GetUpdate()
        {
            string _strUpdate = "";

            _strUpdate = SqlVtIslem.GetUpdate(_degisenObje);
            _strUpdate = "Update EBYSEVRAKHAVALEKURUM SET " + _strUpdate + " Where ID = " + ObjeDonustur.KentLong(_id);

            return _strUpdate;
        }


        /// <summary>
        /// Kayıt ekleme ifadesini geri döndürür.
        /// </summary>
        /// <returns></returns>
        public string GetInsert()
        {
            string _strInsert = "";
            // Only columns recorded through SetDegisenler appear in the insert.
            _strInsert = SqlVtIslem.GetInsert(_degisenObje);
            _strInsert = "Insert INTO EBYSEVRAKHAVALEKURUM " + _strInsert;

            return _strInsert;
        }


        /// <summary>
        /// Yapılan işlemlere ait log dizisi
        /// </summary>
        /// <returns></returns>
        public string GetLog()
        {
            // Reflects the same change set used for the insert and update text.
            string _returnStr = SqlVtIslem.GetLog(_degisenObje);

            
            return _returnStr;
        }
    }

    /// <summary>
    /// Bundles one bean, a list of beans, the operation result, grid data sets and search
    /// parameters for passing around as one object.
    /// </summary>
    public class EbysEvrakHavaleKurumType
    {
        public EbysEvrakHavaleKurumBean EbysEvrakHavaleKurumBilgisi = new EbysEvrakHavaleKurumBean();
        public List<EbysEvrakHavaleKurumBean> Liste = new List<EbysEvrakHavaleKurumBean>();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public ServisIstek ServisKontrol = new ServisIstek();

        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();

        public int aramaTuru = 0;
        public Int64 aramaKodu = 0;
        public string aramaAdi = "";
        public Int64 aramaKullaniciId = 0;


        /// <summary>
        /// Replaces the initializer-created bean, list and ServisIstek with new empty ones.
        /// aramaKullaniciId keeps its initializer value of 0.
        /// </summary>
        public EbysEvrakHavaleKurumType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            EbysEvrakHavaleKurumBilgisi = new EbysEvrakHavaleKurumBean();
            Liste = new List<EbysEvrakHavaleKurumBean>();
            ServisKontrol = new ServisIstek();

        }

    }



}
