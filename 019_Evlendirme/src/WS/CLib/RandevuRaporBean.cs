using System;
using BelmeRo.Lib;

namespace Evlendirme.WS.CLib
{
    /// <summary>
    /// Randevu rapor bean
    /// </summary>
    [Serializable]
    public class RandevuRaporBean
    {

        /// <summary>
        /// _kadinDogumTarih
        /// </summary>
        private DateTime? _kadinDogumTarih;

        /// <summary>
        /// _erkekDogumTarih
        /// </summary>
        private DateTime? _erkekDogumTarih;

        /// <summary>
        /// _randevuTarih1
        /// </summary>
        private DateTime? _randevuTarih1;

        /// <summary>
        /// _randevuTarih2
        /// </summary>
        private DateTime? _randevuTarih2;

        /// <summary>
        /// _kayitVarmi
        /// </summary>
        private bool _kayitVarmi = false;

        /// <summary>
        /// _kayitEdildimi
        /// </summary>
        private bool _kayitEdildimi = false;

        /// <summary>
        /// _iptalEdildimi
        /// </summary>
        private bool _iptalEdildimi = false;

        /// <summary>
        /// _servisKontrol
        /// </summary>
        private CIstek.ServisIstek _servisKontrol = new CIstek.ServisIstek();

        /// <summary>
        /// _log
        /// </summary>
        private string _log = "";

        /// <summary>
        /// _kolonAdi
        /// </summary>
        private string _kolonAdi = "";

        /// <summary>
        /// _siraNo
        /// </summary>
        private string _siraNo = "";

        /// <summary>
        /// _id
        /// </summary>
        private Int64 _id = 0;

        /// <summary>
        /// _kodu
        /// </summary>
        private Int64 _kodu = 0;

        /// <summary>
        /// _kadintckimlikNo
        /// </summary>
        private Int64 _kadintckimlikNo = 0;

        /// <summary>
        /// _kadinAdi
        /// </summary>
        private string _kadinAdi = "";

        /// <summary>
        /// _kadinSoyadi
        /// </summary>
        private string _kadinSoyadi = "";

        /// <summary>
        /// _kadinBabaAdi
        /// </summary>
        private string _kadinBabaAdi = "";

        /// <summary>
        /// _kadinAnaAdi
        /// </summary>
        private string _kadinAnaAdi = "";

        /// <summary>
        /// _kadindogumYeri
        /// </summary>
        private string _kadindogumYeri = "";

        /// <summary>
        /// _kadinYas
        /// </summary>
        private Int64 _kadinYas = 0;

        /// <summary>
        /// _kadinsbtUyruklar
        /// </summary>
        private string _kadinsbtUyruklar = "";

        /// <summary>
        /// _kadincinsiyetler
        /// </summary>
        private string _kadincinsiyetler = "";

        /// <summary>
        /// _kadindislerler
        /// </summary>
        private string _kadindislerler = "";

        /// <summary>
        /// _erkektckimlikNo
        /// </summary>
        private Int64 _erkektckimlikNo = 0;

        /// <summary>
        /// _erkekAdi
        /// </summary>
        private string _erkekAdi = "";

        /// <summary>
        /// _erkekSoyadi
        /// </summary>
        private string _erkekSoyadi = "";

        /// <summary>
        /// _erkekBabaAdi
        /// </summary>
        private string _erkekBabaAdi = "";

        /// <summary>
        /// _erkekAnaAdi
        /// </summary>
        private string _erkekAnaAdi = "";

        /// <summary>
        /// _erkekdogumYeri
        /// </summary>
        private string _erkekdogumYeri = "";

        /// <summary>
        /// _erkekYas
        /// </summary>
        private Int64 _erkekYas = 0;

        /// <summary>
        /// _erkeksbtUyruklar
        /// </summary>
        private string _erkeksbtUyruklar = "";

        /// <summary>
        /// _erkekcinsiyetler
        /// </summary>
        private string _erkekcinsiyetler = "";

        /// <summary>
        /// _erkekdislerler
        /// </summary>
        private string _erkekdislerler = "";

        /// <summary>
        /// _yil
        /// </summary>
        private Int64 _yil = 0;

        /// <summary>
        /// _randevuIptal
        /// </summary>
        private Int64 _randevuIptal = 0;

        /// <summary>
        /// _evlendirmeIslemGerceklesenler
        /// </summary>
        private Int64 _evlendirmeIslemGerceklesenler = 0;

        /// <summary>
        /// RandevuRaporBean
        /// </summary>
        public RandevuRaporBean()
        {
            // A new report row starts with no record found, nothing saved and nothing cancelled,
            // so callers can read these flags before any service call.
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false; 
            // Each row gets its own status object, so a status set on one row never shows on
            // another.
            _servisKontrol = new CIstek.ServisIstek();
        }

        /// <summary>
        /// KayitVarmi
        /// </summary>
        public bool KayitVarmi
        {
            // True once a lookup has found a matching record; it stays false for an empty result.
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        /// <summary>
        /// KayitEdildimi
        /// </summary>
        public bool KayitEdildimi
        {
            // Set after the row has been written by the service; false means nothing was stored
            // yet.
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        /// <summary>
        /// ServisKontrol
        /// </summary>
        public CIstek.ServisIstek ServisKontrol
        {
            // Carries the outcome of the last service request for this row; it is never null after
            // construction unless a caller assigns null.
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }

        /// <summary>
        /// Log
        /// </summary>
        public string Log
        {
            // Free text filled by the service side; it starts empty, not null, so it can be
            // appended to without a null check.
            get { return _log; }
            set { _log = value; }
        }

        /// <summary>
        /// IptalEdildimi
        /// </summary>
        public bool IptalEdildimi
        {
            // Marks a cancelled appointment; the constructor sets it through the property, so any
            // logic added to the setter also runs for new rows.
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        /// <summary>
        /// SiraNo
        /// </summary>
        public string SiraNo
        {
            // Kept as a string, so an empty value means no sequence number rather than zero.
            get { return _siraNo; }
            set { _siraNo = value; }
        }

        /// <summary>
        /// Id
        /// </summary>
        public Int64 Id
        {
            // Zero means the row has no database identity yet.
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Kodu
        /// </summary>
        public Int64 Kodu
        {
            // Zero means no code has been assigned.
            get { return _kodu; }
            set { _kodu = value; }
        }

        /// <summary>
        /// KadintckimlikNo
        /// </summary>
        public Int64 KadintckimlikNo
        {
            // Stored as a 64-bit number, so leading zeros are not kept and zero stands for an
            // unknown number.
            get { return _kadintckimlikNo; }
            set { _kadintckimlikNo = value; }
        }

        /// <summary>
        /// KadinAdi
        /// </summary>
        public string KadinAdi
        {
            get { return _kadinAdi; }
            set { _kadinAdi = value; }
        }

        /// <summary>
        /// KadinSoyadi
        /// </summary>
        public string KadinSoyadi
        {
            get { return _kadinSoyadi; }
            set { _kadinSoyadi = value; }
        }

        /// <summary>
        /// KadinBabaAdi
        /// </summary>
        public string KadinBabaAdi
        {
            get { return _kadinBabaAdi; }
            set { _kadinBabaAdi = value; }
        }

        /// <summary>
        /// KadinAnaAdi
        /// </summary>
        public string KadinAnaAdi
        {
            get { return _kadinAnaAdi; }
            set { _kadinAnaAdi = value; }
        }

        /// <summary>
        /// KadindogumYeri
        /// </summary>
        public string KadindogumYeri
        {
            get { return _kadindogumYeri; }
            set { _kadindogumYeri = value; }
        }

        /// <summary>
        /// KadinDogumTarih
        /// </summary>
        public DateTime? KadinDogumTarih
        {
            // Null means the birth date is unknown; it is not replaced by a default date.
            get { return _kadinDogumTarih; }
            set { _kadinDogumTarih = value; }
        }

        /// <summary>
        /// KadinYas
        /// </summary>
        public Int64 KadinYas
        {
            // Kept apart from the birth date, so it is not recomputed when the date changes and
            // the two can disagree.
            get { return _kadinYas; }
            set { _kadinYas = value; }
        }

        /// <summary>
        /// KadinsbtUyruklar
        /// </summary>
        public string KadinsbtUyruklar
        {
            // Held as text, so it can carry a name or a code list as delivered by the service.
            get { return _kadinsbtUyruklar; }
            set { _kadinsbtUyruklar = value; }
        }
        
        /// <summary>
        /// Kadincinsiyetler
        /// </summary>
        public string Kadincinsiyetler
        {
            get { return _kadincinsiyetler; }
            set { _kadincinsiyetler = value; }
        }

        /// <summary>
        /// Kadindislerler
        /// </summary>
        public string Kadindislerler
        {
            get { return _kadindislerler; }
            set { _kadindislerler = value; }
        }

        /// <summary>
        /// ErkektckimlikNo
        /// </summary>
        public Int64 ErkektckimlikNo
        {
            // Same rules as the bride's number: 64-bit, no leading zeros, zero for unknown.
            get { return _erkektckimlikNo; }
            set { _erkektckimlikNo = value; }
        }

        /// <summary>
        /// ErkekAdi
        /// </summary>
        public string ErkekAdi
        {
            get { return _erkekAdi; }
            set { _erkekAdi = value; }
        }

        /// <summary>
        /// ErkekSoyadi
        /// </summary>
        public string ErkekSoyadi
        {
            get { return _erkekSoyadi; }
            set { _erkekSoyadi = value; }
        }

        /// <summary>
        /// ErkekBabaAdi
        /// </summary>
        public string ErkekBabaAdi
        {
            get { return _erkekBabaAdi; }
            set { _erkekBabaAdi = value; }
        }

        /// <summary>
        /// ErkekAnaAdi
        /// </summary>
        public string ErkekAnaAdi
        {
            get { return _erkekAnaAdi; }
            set { _erkekAnaAdi = value; }
        }

        /// <summary>
        /// ErkekdogumYeri
        /// </summary>
        public string ErkekdogumYeri
        {
            get { return _erkekdogumYeri; }
            set { _erkekdogumYeri = value; }
        }

        /// <summary>
        /// ErkekDogumTarih
        /// </summary>
        public DateTime? ErkekDogumTarih
        {
            // Null means the birth date is unknown.
            get { return _erkekDogumTarih; }
            set { _erkekDogumTarih = value; }
        }        

        /// <summary>
        /// ErkekYas
        /// </summary>
        public Int64 ErkekYas
        {
            // Not derived from the birth date; whoever fills the row must set both.
            get { return _erkekYas; }
            set { _erkekYas = value; }
        }

        /// <summary>
        /// ErkeksbtUyruklar
        /// </summary>
        public string ErkeksbtUyruklar
        {
            get { return _erkeksbtUyruklar; }
            set { _erkeksbtUyruklar = value; }
        }       

        /// <summary>
        /// Erkekcinsiyetler
        /// </summary>
        public string Erkekcinsiyetler
        {
            get { return _erkekcinsiyetler; }
            set { _erkekcinsiyetler = value; }
        }

        /// <summary>
        /// Erkekdislerler
        /// </summary>
        public string Erkekdislerler
        {
            get { return _erkekdislerler; }
            set { _erkekdislerler = value; }
        }

        /// <summary>
        /// Yil
        /// </summary>
        public Int64 Yil
        {
            // Zero means no year filter or no year given.
            get { return _yil; }
            set { _yil = value; }
        }

        /// <summary>
        /// RandevuTarih1
        /// </summary>
        public DateTime? RandevuTarih1
        {
            // With RandevuTarih2 this forms a date range; either end may be null, and nothing here
            // checks that the first is not later than the second.
            get { return _randevuTarih1; }
            set { _randevuTarih1 = value; }
        }

        /// <summary>
        /// RandevuTarih2
        /// </summary>
        public DateTime? RandevuTarih2
        {
            get { return _randevuTarih2; }
            set { _randevuTarih2 = value; }
        }

        /// <summary>
        /// RandevuIptal
        /// </summary>
        public Int64 RandevuIptal
        {
            // Held as a number rather than a flag, so it can carry a count or a code as well as
            // zero and one.
            get { return _randevuIptal; }
            set { _randevuIptal = value; }
        }

        /// <summary>
        /// EvlendirmeIslemGerceklesenler
        /// </summary>
        public Int64 EvlendirmeIslemGerceklesenler
        {
            // Numeric like RandevuIptal; zero when no completed registration is recorded.
            get { return _evlendirmeIslemGerceklesenler; }
            set { _evlendirmeIslemGerceklesenler = value; }
        }
    }
}
