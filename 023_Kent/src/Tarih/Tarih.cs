/*
 * Turns a DateTime, or a day/month/year string in one of two field orders, into a set of
 * precomputed calendar values: date and time parts, Turkish day and month names, formatted
 * strings, the nearest weekday on or after the date, and the first and last working days of its
 * year. Both non-empty constructors funnel into TarihDuzenle, which fills every derived field in
 * one pass. Nothing is recomputed later, so setting Yil or OlusanTarih afterwards leaves the other
 * fields unchanged. TarihMi reports whether a date was accepted.
 */
using System;

namespace Kent.Tarih
{
    //TARIH SINIFI
    public class Tarih
    {
        /// <summary>
        /// The accepted date, including its time of day. It stays default(DateTime) when TarihMi is
        /// false.
        /// </summary>
        private DateTime _olusanTarih;

        public int Yil { get => _yil; set => _yil = value; }
        public int Ay { get => _ay; set => _ay = value; }
        public int Gun { get => _gun; set => _gun = value; }
        public DateTime OlusanTarih { get => _olusanTarih; set => _olusanTarih = value; }
        public DateTime MesaiTarih { get => _mesaiTarih; set => _mesaiTarih = value; }

        int _yil = 0;
        int _ay = 0;
        int _gun = 0;
        /// <summary>
        /// Only TarihDuzenle sets this to true. Every rejection path in the string constructor sets
        /// it false or leaves it false.
        /// </summary>
        bool _tarihMi = false;
        DateTime _yilinIlkTarihi;
        DateTime _yilinSonTarihi;
        /// <summary>
        /// Equals the date itself on a weekday. A Saturday or Sunday is moved forward to the
        /// following Monday.
        /// </summary>
        DateTime _mesaiTarih;
        DateTime _yilinIlkMesaiTarihi;
        DateTime _yilinSonMesaiTarihi;
        /// <summary>
        /// The day of the week as an integer: 0 for Sunday through 6 for Saturday.
        /// </summary>
        int _gunKodu = 0;
        string _gunAdi = "";
        string _ayAdi = "";
        string _gunAyYil = "";
        string _yilAyGun = "";
        int _saat = 0;
        int _dakika = 0;
        int _saniye = 0;
        string _saatDakika = "";

        public bool TarihMi
        {
            get => _tarihMi;
            set => _tarihMi = value;
        }

        public DateTime YilinIlkTarihi { get => _yilinIlkTarihi; set => _yilinIlkTarihi = value; }
        public DateTime YilinSonTarihi { get => _yilinSonTarihi; set => _yilinSonTarihi = value; }
        public DateTime YilinIlkMesaiTarihi { get => _yilinIlkMesaiTarihi; set => _yilinIlkMesaiTarihi = value; }
        public DateTime YilinSonMesaiTarihi { get => _yilinSonMesaiTarihi; set => _yilinSonMesaiTarihi = value; }
        public int GunKodu { get => _gunKodu; set => _gunKodu = value; }
        public string GunAdi { get => _gunAdi; set => _gunAdi = value; }
        public string AyAdi { get => _ayAdi; set => _ayAdi = value; }
        public string GunAyYil { get => _gunAyYil; set => _gunAyYil = value; }
        public string YilAyGun { get => _yilAyGun; set => _yilAyGun = value; }
        public int Saat { get => _saat; set => _saat = value; }
        public int Dakika { get => _dakika; set => _dakika = value; }
        public int Saniye { get => _saniye; set => _saniye = value; }
        public string SaatDakika { get => _saatDakika; set => _saatDakika = value; }

        //Tarih Boş Tanımlanırsa
        public Tarih()
        {
        }

        //Tarih Gelirse
        public Tarih(DateTime paramTarih)
        {
            // Any DateTime is accepted on this path, so TarihMi always ends up true.
            this.TarihDuzenle(paramTarih);
        }

        //Tarih String Geldiğinde
        public Tarih(string paramTarih, string format)
        {
            string[] tarihler;
            // Any of these characters splits the text into fields, so "2024-03-15", "15.03.2024"
            // and "15/03/2024" each yield three parts.
            char[] tarihSeparator = new char[] { '/', '*', '-', '+', ',', '.', ';', '/', '=', '&', ':' };
            tarihler = paramTarih.Split(tarihSeparator);

            if (tarihler.Length == 0)
            {
                this._tarihMi = false;
            }
            else
            {
                int sYil = 0;
                int sAy = 0;
                int sGun = 0;

                try
                {
                // "YAG" reads year, month, day and "GAY" reads day, month, year. For example,
                // "15.03.2024" with "GAY" gives sGun 15, sAy 3 and sYil 2024. Any other format
                // string reads nothing, leaving all three values at 0 so that the zero check below
                // rejects the input.
                if (format == "YAG")
                {
                    sYil = System.Convert.ToInt32(tarihler[0]);
                    sAy = System.Convert.ToInt32(tarihler[1]);
                    sGun = System.Convert.ToInt32(tarihler[2]);
                }

                if (format == "GAY")
                {
                    sGun = System.Convert.ToInt32(tarihler[0]);
                    sAy = System.Convert.ToInt32(tarihler[1]);
                    sYil = System.Convert.ToInt32(tarihler[2]);
                }
                }
                catch
                {
                    // Reached when there are fewer than three parts (IndexOutOfRangeException) or
                    // when a part is not numeric. An empty part from two adjacent separators also
                    // lands here.
                    this._tarihMi = false;
                    return;
                }

                // A zero in any field means it was never read or was literally 0. In either case
                // no date is built.
                if (sYil == 0 || sAy == 0 || sGun == 0)
                {
                    this._tarihMi = false;
                }
                else
                {
                    DateTime sTarih;
                    try
                    {
                        // The DateTime constructor throws for impossible combinations such as
                        // month 13 or 30 February, and that exception is caught below.
                        sTarih = new DateTime(sYil, sAy, sGun);
                    }
                    catch
                    {
                        this._tarihMi = false;
                        return;
                    }
                    // Only a date that passed every check reaches the shared field-filling step.
                    this.TarihDuzenle(sTarih);
                }
            }
        }

        //Tarih Duzenle
        void TarihDuzenle(DateTime paramTarih)
        {
            //Yıl Ay Gün
            _gun = paramTarih.Day;
            _ay = paramTarih.Month;
            _yil = paramTarih.Year;
            _olusanTarih = paramTarih;
            _tarihMi = true;

            //GünAdı
            _gunAdi = System.Globalization.CultureInfo.GetCultureInfo("tr-TR").DateTimeFormat.DayNames[(int)paramTarih.DayOfWeek];

            //Gün Kodu
            _gunKodu = System.Convert.ToInt32(paramTarih.DayOfWeek);

            //MesaiGünü
            _mesaiTarih = paramTarih;
            // Sunday (0) moves forward one day and Saturday (6) moves forward two, so both land on
            // Monday. For example, Saturday 16 March 2024 gives 18 March.
            if (_gunKodu == 0)
            {
                _mesaiTarih = paramTarih.AddDays(1); ;
            }
            if (_gunKodu == 6)
            {
                _mesaiTarih = paramTarih.AddDays(2); ;
            }

            //Ay Adı
            _ayAdi = this.AyAdiAciklama(_ay);

            //GünAyYıl
            _gunAyYil = Common.KentCommon.SayiToMetinSolaEkle(_gun, 2, "0") + "/" + Common.KentCommon.SayiToMetinSolaEkle(_ay, 2, "0") + "/" + Common.KentCommon.SayiToMetinSolaEkle(_yil, 2, "0");

            //Yıl Ay Gün
            _yilAyGun = Common.KentCommon.SayiToMetinSolaEkle(_yil, 2, "0") + "/" + Common.KentCommon.SayiToMetinSolaEkle(_ay, 2, "0") + "/" + Common.KentCommon.SayiToMetinSolaEkle(_gun, 2, "0");

            //Saat Dakika Saniye
            _saat = paramTarih.Hour;
            _dakika = paramTarih.Minute;
            _saniye = paramTarih.Second;
            _saatDakika = Common.KentCommon.SayiToMetinSolaEkle(_saat, 2, "0") + ":" + Common.KentCommon.SayiToMetinSolaEkle(_dakika, 2, "0");

            //Yılın ilk ve son tarihi
            _yilinIlkTarihi = new System.DateTime(_yil, 1, 1);
            // Both dates are built from the year alone, so they carry no time of day even when
            // paramTarih does.
            _yilinSonTarihi = new System.DateTime(_yil, 12, 31);

            //YılınMesaiTarihleri
            switch (System.Convert.ToInt32(_yilinIlkTarihi.DayOfWeek))
            {
                // The first working day depends on the weekday of January 1. Friday (5) skips
                // three days to Monday and Saturday (6) skips two, so 1 January 2022 gives 3
                // January. Every other weekday, Sunday included, takes the next day.
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                    _yilinIlkMesaiTarihi = YilinIlkTarihi.AddDays(1);
                    break;
                case 5:
                    _yilinIlkMesaiTarihi = _yilinIlkTarihi.AddDays(3);
                    break;
                case 6:
                    _yilinIlkMesaiTarihi = _yilinIlkTarihi.AddDays(2);
                    break;
                default:
                    break;
            }
            // If December 31 is a Saturday (6) or Sunday (0), the last working day steps back to
            // Friday; otherwise it stays as is. For example, Sunday 31 December 2023 gives 29
            // December.
            switch (System.Convert.ToInt32(_yilinSonTarihi.DayOfWeek))
            {
                case 6:
                    _yilinSonMesaiTarihi = _yilinSonTarihi.AddDays(-1);
                    break;
                case 0:
                    _yilinSonMesaiTarihi = _yilinSonTarihi.AddDays(-2);
                    break;
                default:
                    _yilinSonMesaiTarihi = _yilinSonTarihi;
                    break;
            }

        }

        //Ay Adı Açıklaması Çevir
        public string AyAdiAciklama(int paramAy)
        {
            // Returns an empty string for any value outside 1–12. TarihDuzenle only passes months
            // taken from a DateTime, so it always gets a name back.
            string retValue = "";
            if (paramAy == 1) { retValue = "Ocak"; }
            if (paramAy == 2) { retValue = "Şubat"; }
            if (paramAy == 3) { retValue = "Mart"; }
            if (paramAy == 4) { retValue = "Nisan"; }
            if (paramAy == 5) { retValue = "Mayıs"; }
            if (paramAy == 6) { retValue = "Haziran"; }
            if (paramAy == 7) { retValue = "Temmuz"; }
            if (paramAy == 8) { retValue = "Ağustos"; }
            if (paramAy == 9) { retValue = "Eylül"; }
            if (paramAy == 10) { retValue = "Ekim"; }
            if (paramAy == 11) { retValue = "Kasım"; }
            if (paramAy == 12) { retValue = "Aralık"; }
            return retValue;
        }

        //İki Tarih Arasındaki Kadar Gün Hesapla
        public int GunFarki(DateTime paramBslTarih, DateTime paramBtsTarih)
        {
            // Returns 0 when the start is not before the end, so the result is never negative.
            // Otherwise TimeSpan.Days counts whole days and drops the remainder: 1 Jan 10:00 to 3
            // Jan 09:00 is 1 day 23 hours, giving 1.
            int gunFarki = 0;
            if (paramBslTarih >= paramBtsTarih)
            {
                return gunFarki;
            }
            TimeSpan Sonuc = paramBtsTarih - paramBslTarih;
            gunFarki = Sonuc.Days;
            return gunFarki;
        }

        //verilen tarihe gün sayısı ekle
        public Tarih GunEkle(DateTime paramTarih, int paramEkle)
        {
            // A zero or negative count returns an empty instance with TarihMi false instead of a
            // date. If the result would fall outside the DateTime range, AddDays throws.
            Tarih retValue = new Tarih();
            if (paramEkle <= 0)
            {
                return retValue;
            }

            DateTime hedefT;
            hedefT = new DateTime();
            hedefT = paramTarih.AddDays(paramEkle);
            retValue = new Tarih(hedefT);
            return retValue;
        }
        //verilen tarihten gün sayısı çıkar
        public Tarih GunCikar(DateTime paramTarih, int paramCikar)
        {
            Tarih retValue = new Tarih();
            if (paramCikar <= 0)
            {
                return retValue;
            }

            DateTime hedefT;
            hedefT = new DateTime();
            // The count is negated so that AddDays moves backwards. Because the guard above
            // already returned for zero or negative counts, this method never moves a date
            // forward.
            paramCikar = paramCikar * (-1);
            hedefT = paramTarih.AddDays(paramCikar);
            retValue = new Tarih(hedefT);
            return retValue;
        }
    }


}
