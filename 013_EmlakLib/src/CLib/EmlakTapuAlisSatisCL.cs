/*
 * Builds SQL text for one row of the BVKEMLAKTAPUALISSATIS table from the columns a caller marks
 * as changed. Every data property setter stores its value and writes that property's column name
 * into _kolonAdi. The caller must then call SetDegisenler with the value to register it in
 * _degisenObje, which also clears the pending name. GetUpdate, GetInsert and GetLog pass that
 * dictionary to SqlVtIslem and wrap the result with the table name. Only registered columns take
 * part, and the same instance keeps gathering changes until one of the SetDegisenlerBosalt
 * overloads clears or nulls them.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;


namespace Emlak.Lib.CLib
{
    /// <summary>
    /// BVKEMLAKTAPUALISSATIS tablosundan bilgileri tespite yarayan class
    /// </summary>
    public class EmlakTapuAlisSatisCL
    {

        /// <summary>
        /// Sets the three status flags to false and clears the change dictionary, so statements
        /// built right after construction come from no columns.
        /// </summary>
        public EmlakTapuAlisSatisCL()
        {
            KayitVarmi = false;
            KayitEdildimi = false;
            IptalEdildimi = false;
            SetDegisenlerBosalt();
        }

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

        public bool IptalEdildimi
        {
            set { _iptalEdildimi = value; }
            get { return _iptalEdildimi; }
        }
        public string Log
        {
            set { _log = value; }
            get { return _log; }
        }
        public string SonucAciklama
        {
            set { _sonucAciklama = value; }
            get { return _sonucAciklama; }
        }



        /// <summary>
        /// This property is writable, so assigning it redirects GetUpdate and GetInsert to another
        /// table for this instance. It starts as BVKEMLAKTAPUALISSATIS.
        /// </summary>
        public string TabloAdi
        {
            set { _tabloAdi = value; }
            get { return _tabloAdi; }
        }
        /// <summary>
        /// Returns the live change map. Replacing it swaps the dictionary that the register, clear
        /// and SQL methods operate on, and a caller holding the old reference no longer sees later
        /// changes.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            set { _degisenObje = value; }
            get { return _degisenObje; }
        }


        long _id = 0;
        /// <summary>
        /// Assigning Id sets the value used in the WHERE clause of GetUpdate. It also records ID as
        /// pending, so a SetDegisenler call straight after would add ID to the SET list as well.
        /// </summary>
        public long Id
        {
            set { _id = value; _kolonAdi = "ID"; }
            get { return _id; }
        }
        long _beyanId = 0;
        public long BeyanId
        {
            // The property is BeyanId, but the column name it records is BVKBEYANID.
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
            get { return _beyanId; }
        }
        long _mahalleId = 0;
        public long MahalleId
        {
            // MahalleId and MahalleAdi are stored and registered separately. Setting one does not
            // touch the other's key in the dictionary.
            set { _mahalleId = value; _kolonAdi = "MAHALLEID"; }
            get { return _mahalleId; }
        }
        string _mahalleAdi = "";
        public string MahalleAdi
        {
            set { _mahalleAdi = value; _kolonAdi = "MAHALLEADI"; }
            get { return _mahalleAdi; }
        }
        long _tasinmazId = 0;
        public long TasinmazId
        {
            set { _tasinmazId = value; _kolonAdi = "TASINMAZID"; }
            get { return _tasinmazId; }
        }
        string _tasinmazBilgisi = "";
        public string TasinmazBilgisi
        {
            set { _tasinmazBilgisi = value; _kolonAdi = "TASINMAZBILGISI"; }
            get { return _tasinmazBilgisi; }
        }
        decimal _tasinmazYuzOlcumu = 0;
        public decimal TasinmazYuzOlcumu
        {
            // A decimal field, so the object passed to SetDegisenler keeps decimal precision. For
            // example, 125.50m is stored as 125.50m.
            set { _tasinmazYuzOlcumu = value; _kolonAdi = "TASINMAZYUZOLCUMU"; }
            get { return _tasinmazYuzOlcumu; }
        }
        string _tasinmazCins = "";
        public string TasinmazCins
        {
            set { _tasinmazCins = value; _kolonAdi = "TASINMAZCINS"; }
            get { return _tasinmazCins; }
        }
        long _tasinmazcinssablonId = 0;
        public long TasinmazcinssablonId
        {
            // The field name uses a lower-case "sablon" while the property is
            // TasinmazCinssablonAdi. The recorded keys are TASINMAZCINSSABLONID and
            // TASINMAZCINSSABLONADI.
            set { _tasinmazcinssablonId = value; _kolonAdi = "TASINMAZCINSSABLONID"; }
            get { return _tasinmazcinssablonId; }
        }
        string _tasinmazcinssablonAdi = "";
        public string TasinmazCinssablonAdi
        {
            set { _tasinmazcinssablonAdi = value; _kolonAdi = "TASINMAZCINSSABLONADI"; }
            get { return _tasinmazcinssablonAdi; }
        }

        long _islemId = 0;
        public long IslemId
        {
            set { _islemId = value; _kolonAdi = "ISLEMID"; }
            get { return _islemId; }
        }
        long _islemTanimId = 0;
        public long IslemTanimId
        {
            set { _islemTanimId = value; _kolonAdi = "ISLEMTANIMID"; }
            get { return _islemTanimId; }
        }
        string _islemAdi = "";
        public string IslemAdi
        {
            set { _islemAdi = value; _kolonAdi = "ISLEMADI"; }
            get { return _islemAdi; }
        }
        string _yevmiyeNo = "";
        public string YevmiyeNo
        {
            set { _yevmiyeNo = value; _kolonAdi = "YEVMIYENO"; }
            get { return _yevmiyeNo; }
        }
        DateTime? _yevmiyeTarih = null;
        public DateTime? YevmiyeTarih
        {
            // A nullable date. Setting null and then calling SetDegisenler(null) registers
            // YEVMIYETARIH with a null value rather than skipping it.
            set { _yevmiyeTarih = value; _kolonAdi = "YEVMIYETARIH"; }
            get { return _yevmiyeTarih; }
        }
        string _yevmiyeSaat = "";
        public string YevmiyeSaat
        {
            // The time is held as a separate string column, YEVMIYESAAT, next to the nullable
            // date.
            set { _yevmiyeSaat = value; _kolonAdi = "YEVMIYESAAT"; }
            get { return _yevmiyeSaat; }
        }
        long _hisseId = 0;
        public long HisseId
        {
            set { _hisseId = value; _kolonAdi = "HISSEID"; }
            get { return _hisseId; }
        }
        decimal _hissePay = 0;
        public decimal HissePay
        {
            // HissePay and HissePayda are independent decimal columns. For example, HissePay = 1
            // then SetDegisenler(1m), then HissePayda = 3 then SetDegisenler(3m), leaves
            // HISSEPAY→1 and HISSEPAYDA→3.
            set { _hissePay = value; _kolonAdi = "HISSEPAY"; }
            get { return _hissePay; }
        }
        decimal _hissePayda = 0;
        public decimal HissePayda
        {
            set { _hissePayda = value; _kolonAdi = "HISSEPAYDA"; }
            get { return _hissePayda; }
        }
        string _devirHisse = "";
        public string DevirHisse
        {
            set { _devirHisse = value; _kolonAdi = "DEVIRHISSE"; }
            get { return _devirHisse; }
        }
        decimal _islemPay = 0;
        public decimal IslemPay
        {
            // IslemPay and IslemPayda are registered under their own keys, separate from the
            // HISSEPAY and HISSEPAYDA pair.
            set { _islemPay = value; _kolonAdi = "ISLEMPAY"; }
            get { return _islemPay; }
        }
        decimal _islemPayda = 0;
        public decimal IslemPayda
        {
            set { _islemPayda = value; _kolonAdi = "ISLEMPAYDA"; }
            get { return _islemPayda; }
        }
        string _tarafTipi = "";
        public string TarafTipi
        {
            set { _tarafTipi = value; _kolonAdi = "TARAFTIPI"; }
            get { return _tarafTipi; }
        }
        string _islemTarafBilgisi = "";
        public string IslemTarafBilgisi
        {
            set { _islemTarafBilgisi = value; _kolonAdi = "ISLEMTARAFBILGISI"; }
            get { return _islemTarafBilgisi; }
        }
        int _malikTip = 0;
        public int MalikTip
        {
            // An int, unlike the long identifier columns around it.
            set { _malikTip = value; _kolonAdi = "MALIKTIP"; }
            get { return _malikTip; }
        }
        long _malikID = 0;
        public long MalikID
        {
            set { _malikID = value; _kolonAdi = "MALIKID"; }
            get { return _malikID; }
        }
        long _sicilKodu = 0;
        public long SicilKodu
        {
            set { _sicilKodu = value; _kolonAdi = "SICILKODU"; }
            get { return _sicilKodu; }
        }
        long _tcKimlikNo = 0;
        public long TcKimlikNo
        {
            // TcKimlikNo, VergiNo and Vkn each record a different key (TCKIMLIKNO, VERGINO, VKN).
            // Registering one never fills the others.
            set { _tcKimlikNo = value; _kolonAdi = "TCKIMLIKNO"; }
            get { return _tcKimlikNo; }
        }
        long _vergiNo = 0;
        public long VergiNo
        {
            set { _vergiNo = value; _kolonAdi = "VERGINO"; }
            get { return _vergiNo; }
        }
        string _adi = "";
        public string Adi
        {
            set { _adi = value; _kolonAdi = "ADI"; }
            get { return _adi; }
        }
        string _soyadi = "";
        public string Soyadi
        {
            set { _soyadi = value; _kolonAdi = "SOYADI"; }
            get { return _soyadi; }
        }
        string _babaadi = "";
        public string Babaadi
        {
            set { _babaadi = value; _kolonAdi = "BABAADI"; }
            get { return _babaadi; }
        }
        string _anaadi = "";
        public string Anaadi
        {
            set { _anaadi = value; _kolonAdi = "ANAADI"; }
            get { return _anaadi; }
        }
        long _vkn = 0;
        public long Vkn
        {
            set { _vkn = value; _kolonAdi = "VKN"; }
            get { return _vkn; }
        }
        string _adresBilgisi = "";
        public string AdresBilgisi
        {
            set { _adresBilgisi = value; _kolonAdi = "ADRESBILGISI"; }
            get { return _adresBilgisi; }
        }
        long _islemHarcID = 0;
        public long IslemHarcID
        {
            set { _islemHarcID = value; _kolonAdi = "ISLEMHARCID"; }
            get { return _islemHarcID; }
        }
        decimal _matrahDeger = 0;
        public decimal MatrahDeger
        {
            // MatrahDeger and TahsilEdilenTutar are decimals that are only stored and registered.
            // No arithmetic is done on them here.
            set { _matrahDeger = value; _kolonAdi = "MATRAHDEGER"; }
            get { return _matrahDeger; }
        }
        decimal _tahsilEdilenTutar = 0;
        public decimal TahsilEdilenTutar
        {
            set { _tahsilEdilenTutar = value; _kolonAdi = "TAHSILEDILENTUTAR"; }
            get { return _tahsilEdilenTutar; }
        }
        long _islemZeminHisseID = 0;
        public long IslemZeminHisseID
        {
            set { _islemZeminHisseID = value; _kolonAdi = "ISLEMZEMINHISSEID"; }
            get { return _islemZeminHisseID; }
        }
        long _kaynakIslemZeminHisseID = 0;
        public long KaynakIslemZeminHisseID
        {
            // Records its own key, KAYNAKISLEMZEMINHISSEID, separate from ISLEMZEMINHISSEID.
            set { _kaynakIslemZeminHisseID = value; _kolonAdi = "KAYNAKISLEMZEMINHISSEID"; }
            get { return _kaynakIslemZeminHisseID; }
        }

        long _tapuId = 0;
        public long TapuId
        {
            set { _tapuId = value; _kolonAdi = "TAPUID"; }
            get { return _tapuId; }
        }


        /// <summary>
        /// This field has no initializer, so it reads as null until assigned, while the other
        /// string fields start empty.
        /// </summary>
        string _logIslemNo;
        public string LogIslemNo
        {
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
            get { return _logIslemNo; }
        }

        long _ilkKayitKullaniciId = 0;
        public long IlkKayitKullaniciId
        {
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
            get { return _ilkKayitKullaniciId; }
        }
        long _sonKayitKullaniciId = 0;
        public long SonKayitKullaniciId
        {
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
            get { return _sonKayitKullaniciId; }
        }


        /// <summary>
        /// Like the other nullable dates, a null value here can still be registered explicitly with
        /// SetDegisenler(null).
        /// </summary>
        DateTime? _ilkKayitTarihi = null;
        public DateTime? IlkKayitTarihi
        {
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
            get { return _ilkKayitTarihi; }
        }
        DateTime? _sonKayitTarihi = null;
        public DateTime? SonKayitTarihi
        {
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
            get { return _sonKayitTarihi; }
        }

        long _linkId = 0;
        public long LinkId
        {
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
            get { return _linkId; }
        }


        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        string _log = "";
        string _sonucAciklama = "";
        /// <summary>
        /// _kolonAdi holds just one pending column between a setter and SetDegisenler. Setting two
        /// properties before the call registers only the second.
        /// </summary>
        string _kolonAdi = "";
        string _tabloAdi = "BVKEMLAKTAPUALISSATIS";
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();


        /// <summary>
        /// Yapılan sorgu işleminin degerini null yapar.
        /// </summary>

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter shadows the _kolonAdi field, so any column a setter left pending is not
        /// affected. The argument must not be null. An existing key gets a null value; a name that
        /// was never registered is not added.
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
        /// Değişenleri ayarlar
        /// </summary>
        /// <param name="param">Yeni değer</param>
        public void SetDegisenler(object param)
        {
            // Removing before Add lets a column set twice keep its latest value without a
            // duplicate-key error. With no preceding setter, the name is empty, so nothing is
            // added and the value is discarded. The name is reset afterwards, so one setter allows
            // exactly one registration.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }


        /// <summary>
        /// update yapar
        /// </summary>
        /// <returns></returns>
        public string GetUpdate()
        {
            string _sql = "";
            _sql = SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE value comes from _id through ObjeDonustur.KentLong, not from the
            // dictionary. If Id was never set, _id is still 0 when passed.
            _sql = "Update " + _tabloAdi + " SET " + _sql + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();

            return _sql;
        }
        /// <summary>
        /// insert yapar
        /// </summary>
        /// <returns></returns>
        public string GetInsert()
        {
            string _sql = "";
            _sql = SqlVtIslem.GetInsert(_degisenObje);
            // The column list and values after the table name come entirely from
            // SqlVtIslem.GetInsert's text for the registered changes.
            _sql = "Insert INTO " + _tabloAdi + " " + _sql;
            return _sql;
        }
        /// <summary>
        /// log kısmını günceller
        /// </summary>
        /// <returns></returns>
        public string GetLog()
        {
            // Uses the same dictionary as the statement builders, so it reflects exactly the
            // columns registered so far.
            return SqlVtIslem.GetLog(_degisenObje);
        }
    }
}
