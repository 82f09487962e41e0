/*
 * A serializable data holder with no behaviour of its own. It carries two parallel groups of
 * fields, one prefixed Kadin and one prefixed Erkek, plus book, permit, marriage, appointment and
 * transaction values. A group of status members (KayitVarmi, KayitEdildimi, IptalEdildimi,
 * ServisKontrol, Log) sits beside them. Every property is a plain get/set over its backing field,
 * so the class computes, checks and tracks nothing.
 */
using System;


namespace Evlendirme.WS.CLib
{
    /// <summary>
    /// Runtime serialization walks every field, including _servisKontrol, so ServisIstek must
    /// itself be serializable for an instance of this class to serialize.
    /// </summary>
    [Serializable]
    public class EvlendirmeRaporBean
    {

        #region Expert Özellikler
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        /// <summary>
        /// The constructor assigns this field again, so the instance created here is replaced
        /// during construction and each bean ends up with its own ServisIstek.
        /// </summary>
        BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        string _log = "";
        /// <summary>
        /// The constructor sets the same values the field initializers already gave, so a new bean
        /// always starts with all three flags false and a fresh ServisIstek.
        /// </summary>
        public EvlendirmeRaporBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            // This goes through the property setter, which only stores the value, so it has the
            // same effect as assigning _iptalEdildimi directly.
            this.IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }

        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        /// <summary>
        /// The setter accepts any value, including null, and nothing here guards against it.
        /// </summary>
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get { return _servisKontrol; } set { _servisKontrol = value; } }
        public string Log { get { return _log; } set { _log = value; } }

        #endregion


        #region Degiskenleri
        string _kolonAdi = "";


        // Özellikler
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        /// <summary>
        /// SiraNo is kept as a string, unlike the numeric DefterSiraNo below, so it can hold
        /// non-numeric text and defaults to "".
        /// </summary>
        string _siraNo = "";
        public string SiraNo { get { return _siraNo; } set { _siraNo = value; } }
        #endregion

        #region Variable
        /// <summary>
        /// Numeric fields default to 0 and strings to "", so an unset value cannot be told apart
        /// from a real 0 or empty text; only the nullable dates use null for "not set".
        /// </summary>
        long _id = 0;
        long _kodu = 0;
        long _kadintckimlikNo = 0;
        string _kadinAdi = "";
        string _kadinSoyadi = "";
        string _kadinBabaAdi = "";
        string _kadinAnaAdi = "";
        string _kadindogumYeri = "";
        /// <summary>
        /// Null here means no date was supplied; readers must check HasValue before using .Value.
        /// </summary>
        DateTime? _kadinDogumTarih;
        /// <summary>
        /// The age is stored independently of the birth date; setting KadinDogumTarih does not
        /// update KadinYas, and the reverse is also true.
        /// </summary>
        long _kadinYas = 0;
        string _kadinsbtUyruklar = "";
        /// <summary>
        /// This is exposed by KadinUyrukId near the end of the property list, not next to the other
        /// Kadin properties.
        /// </summary>
        long _kadinUyrukID = 0;
        string _kadincinsiyetler = "";
        string _kadindislerler = "";
        long _erkektckimlikNo = 0;
        string _erkekAdi = "";
        string _erkekSoyadi = "";
        string _erkekBabaAdi = "";
        string _erkekAnaAdi = "";
        string _erkekdogumYeri = "";
        DateTime? _erkekDogumTarih;
        long _erkekYas = 0;
        string _erkeksbtUyruklar = "";
        long _erkekUyrukID = 0;
        string _erkekcinsiyetler = "";
        string _erkekdislerler = "";
        long _yil = 0;
        string _defter = "";
        long _defterSiraNo = 0;
        long _defterSiraNoVerilmeyenler = 0;
        long _izinBelgesiIstek = 0;
        long _izinBelgesiGetiren = 0;
        /// <summary>
        /// The dates with suffixes 1 and 2 are stored separately, and nothing checks that the first
        /// is not after the second.
        /// </summary>
        DateTime? _evlenmeTarih1;
        DateTime? _evlenmeTarih2;
        long _evlenmeYeri = 0;
        long _evlenmeTuru = 0;
        DateTime? _RandevuTarih1;
        DateTime? _RandevuTarih2;
        DateTime? _IslemTarih1;
        DateTime? _IslemTarih2;
        #endregion

        #region Yapiclar
        #endregion

        #region PublicFunctions

        /// <summary>
        /// Setters store values as given with no validation, so negative ages or empty names are
        /// kept unchanged.
        /// </summary>
        public long Id { get { return _id; } set { _id = value; } }
        public long Kodu { get { return _kodu; } set { _kodu = value; } }
        public long KadintckimlikNo { get { return _kadintckimlikNo; } set { _kadintckimlikNo = value; } }
        public string KadinAdi { get { return _kadinAdi; } set { _kadinAdi = value; } }
        public string KadinSoyadi { get { return _kadinSoyadi; } set { _kadinSoyadi = value; } }
        public string KadinBabaAdi { get { return _kadinBabaAdi; } set { _kadinBabaAdi = value; } }
        public string KadinAnaAdi { get { return _kadinAnaAdi; } set { _kadinAnaAdi = value; } }
        public string KadindogumYeri { get { return _kadindogumYeri; } set { _kadindogumYeri = value; } }
        public DateTime? KadinDogumTarih { get { return _kadinDogumTarih; } set { _kadinDogumTarih = value; } }
        public long KadinYas { get { return _kadinYas; } set { _kadinYas = value; } }
        public string KadinsbtUyruklar { get { return _kadinsbtUyruklar; } set { _kadinsbtUyruklar = value; } }
        public string Kadincinsiyetler { get { return _kadincinsiyetler; } set { _kadincinsiyetler = value; } }
        public string Kadindislerler { get { return _kadindislerler; } set { _kadindislerler = value; } }
        public long ErkektckimlikNo { get { return _erkektckimlikNo; } set { _erkektckimlikNo = value; } }
        public string ErkekAdi { get { return _erkekAdi; } set { _erkekAdi = value; } }
        public string ErkekSoyadi { get { return _erkekSoyadi; } set { _erkekSoyadi = value; } }
        public string ErkekBabaAdi { get { return _erkekBabaAdi; } set { _erkekBabaAdi = value; } }
        public string ErkekAnaAdi { get { return _erkekAnaAdi; } set { _erkekAnaAdi = value; } }
        public string ErkekdogumYeri { get { return _erkekdogumYeri; } set { _erkekdogumYeri = value; } }
        public DateTime? ErkekDogumTarih { get { return _erkekDogumTarih; } set { _erkekDogumTarih = value; } }
        public long ErkekYas { get { return _erkekYas; } set { _erkekYas = value; } }
        public string ErkeksbtUyruklar { get { return _erkeksbtUyruklar; } set { _erkeksbtUyruklar = value; } }
        public string Erkekcinsiyetler { get { return _erkekcinsiyetler; } set { _erkekcinsiyetler = value; } }
        public string Erkekdislerler { get { return _erkekdislerler; } set { _erkekdislerler = value; } }
        public long Yil { get { return _yil; } set { _yil = value; } }
        public string Defter { get { return _defter; } set { _defter = value; } }
        /// <summary>
        /// DefterSiraNo and DefterSiraNoVerilmeyenler are independent longs, and setting one does
        /// not change the other.
        /// </summary>
        public long DefterSiraNo { get { return _defterSiraNo; } set { _defterSiraNo = value; } }
        public long DefterSiraNoVerilmeyenler { get { return _defterSiraNoVerilmeyenler; } set { _defterSiraNoVerilmeyenler = value; } }
        public long IzinBelgesiIstek { get { return _izinBelgesiIstek; } set { _izinBelgesiIstek = value; } }
        public long IzinBelgesiGetiren { get { return _izinBelgesiGetiren; } set { _izinBelgesiGetiren = value; } }
        public DateTime? EvlenmeTarih1 { get { return _evlenmeTarih1; } set { _evlenmeTarih1 = value; } }
        public DateTime? EvlenmeTarih2 { get { return _evlenmeTarih2; } set { _evlenmeTarih2 = value; } }
        public long EvlenmeYeri { get { return _evlenmeYeri; } set { _evlenmeYeri = value; } }
        public long EvlenmeTuru { get { return _evlenmeTuru; } set { _evlenmeTuru = value; } }
        public DateTime? RandevuTarih1 { get { return _RandevuTarih1; } set { _RandevuTarih1 = value; } }
        public DateTime? RandevuTarih2 { get { return _RandevuTarih2; } set { _RandevuTarih2 = value; } }
        public DateTime? IslemTarih1 { get { return _IslemTarih1; } set { _IslemTarih1 = value; } }
        public DateTime? IslemTarih2 { get { return _IslemTarih2; } set { _IslemTarih2 = value; } }
        /// <summary>
        /// These two properties wrap _erkekUyrukID and _kadinUyrukID, which are declared in the
        /// variable region with the other person fields.
        /// </summary>
        public long ErkekUyrukId { get { return _erkekUyrukID; } set { _erkekUyrukID = value; } }
        public long KadinUyrukId { get { return _kadinUyrukID; } set { _kadinUyrukID = value; } }

        #endregion
        #region PrivateFunctions
        #endregion
    }
}
