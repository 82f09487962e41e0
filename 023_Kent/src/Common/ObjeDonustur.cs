namespace Kent.Common
{
    #region kullenılan NameSpace'ler
    using System;
    using System.Linq;
    #endregion
    public enum YuvarlamaSekli
    {
        Sabit, Normal, Yukari, Asagi, Oto, Arthmetik, UstAlt, SifırDanUzaklaş, Tam, KureselYuvarlama, ToplamaGore, Down,
        // As the amount prints with the given digits: half away from zero, like Normal.
        as_string
    }
    public enum KentDbKomut
    {
        /// <summary>
        /// işlem yok
        /// </summary>
        YOK,
        /// <summary>
        /// oku sadece pkid
        /// </summary>
        OKUID,
        /// <summary>
        /// oku sadece pkAnahtar
        /// </summary>
        OKUKEY,
        /// <summary>
        /// kaydet
        /// </summary>
        KAYIT,
        /// <summary>
        /// son kodu getir
        /// </summary>
        SONKOD,
        /// <summary>
        /// islemi iptal et
        /// </summary>
        IPTAL,
        /// <summary>
        /// Islem kaydi getir
        /// </summary>
        KAYITILK,
        /// <summary>
        /// Bu kayıttan bir önceki kayıt
        /// </summary>
        KAYITONCEKI,
        /// <summary>
        /// Bu kayıttan bir sonraki kayıt
        /// </summary>
        KAYITSONRAKI,
        /// <summary>
        /// Bu kayıttan en son kayıt
        /// </summary>
        KAYITSON,
    }
    /// <summary>
    /// -- Veriler üzerindeki Extension methodları
    /// </summary>
    public static class ObjeDonustur
    {
        /// <summary>
        /// Nesneyi String'e dönüştürür null gelirse Boşluk dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string KentString(this object obj)
        {
            string _val = "";

            try
            {
                // A null obj throws inside the try and yields "".
                _val = Convert.ToString(obj.ToString());
            }
            catch
            {
                _val = "";
            }

            return _val;
        }

        /// <summary>
        /// Nesneyi Boolean'e dönüştürür, değeri "1" ise true dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool KentBool(this object obj)
        {
            // A null obj throws here, because nothing catches it. Only the exact text "1" is true,
            // so a bool true, whose text is "True", gives false.
            return obj.ToString() == "1";
        }

        /// <summary>
        /// Nesneyi Long'e dönüştürür null gelirse 0 dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static Int64 KentLong(this object obj)
        {
            try
            {
                // Parsing uses the current culture. Null, empty, fractional text such as "1.5",
                // and out-of-range values all return 0.
                return Int64.Parse(obj.ToString());
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Nesneyi Int'e dönüştürür null gelirse 0 dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int KentInt(this object obj)
        {
            try
            {
                // An out-of-range value returns 0 instead of being truncated. For example,
                // "3000000000" gives 0.
                return Int32.Parse(obj.ToString());
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Nesneyi Short'e dönüştürür null gelirse 0 dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static short KentShort(this object obj)
        {
            try
            {
                // "40000" exceeds the short range and returns 0.
                return Int16.Parse(obj.ToString());
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Nesneyi Decimal'e dönüştürür null gelirse 0 dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static decimal KentDecimal(this object obj)
        {
            try
            {
                // Parsing uses the current culture's decimal separator. Under a comma culture,
                // "1,5" reads as 1.5.
                return decimal.Parse(obj.ToString());
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Nesneyi Double'e dönüştürür null gelirse 0 dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static double KentDouble(this object obj)
        {
            try
            {
                return double.Parse(obj.ToString());
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Nesneyi Tarih'e dönüştürür null gelirse Tarih dönüştüremiyorsa "" dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string KentDateString(this object obj)
        {
            DateTime tarih;
            try
            {
                // Null or unparsable input returns "". The day, month and year parts are padded
                // through SayiToMetinSolaEkle to widths 2, 2 and 4 and joined with "/".
                tarih = Convert.ToDateTime(obj.ToString());
            }
            catch
            {
                return "";
            }

            return KentCommon.SayiToMetinSolaEkle(tarih.Day, 2, "0") + "/" + KentCommon.SayiToMetinSolaEkle(tarih.Month, 2, "0") + "/" + KentCommon.SayiToMetinSolaEkle(tarih.Year, 4, "0");
        }

        /// <summary>
        /// Nesneyi Tarih'e dönüştürür null gelirse Tarih dönüştüremiyorsa null dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static DateTime? KentStringDate(this object obj)
        {

            if (obj == null)
                return null;
            // Expects day/month/year order. Fewer than three parts throws IndexOutOfRange, which
            // is caught and returns null. Parts that don't parse become 0 and are passed on
            // unchanged.
            string[] t = obj.ToString().Split('/');
            try
            {
                return KentCommon.KentTarihOlustur(t[0].KentInt(), t[1].KentInt(), t[2].KentInt());
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Nesneyi Tarih'e dönüştürür null gelirse Tarih dönüştüremiyorsa null dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static DateTime? KentDate(this object obj)
        {
            if (obj == null)
                return null;
            DateTime tarih;
            try
            {
                // A DateTime passes straight through and strings are parsed with the current
                // culture. DBNull throws InvalidCastException, so it returns null.
                tarih = Convert.ToDateTime(obj);
            }
            catch
            {
                return null;
            }
            // The time of day is dropped. Compare KentDateTime, which keeps it.
            DateTime? d = Convert.ToDateTime(tarih);
            return d.Value.Date;
        }

        public static DateTime? KentDateTime(this object obj)
        {
            if (obj == null)
                return null;
            DateTime tarih;
            try
            {
                tarih = Convert.ToDateTime(obj);
            }
            catch
            {
                return null;
            }
            DateTime? d = Convert.ToDateTime(tarih);
            return d;
        }

        /// <summary>
        /// Returns 0 when the value is not convertible. A real date never has year, month or day 0,
        /// so 0 can serve as that signal.
        /// </summary>
        public static int KentDateYil(this object obj)
        {
            if (obj == null)
                return 0;
            DateTime tarih;
            try
            {
                tarih = Convert.ToDateTime(obj);
            }
            catch
            {
                return 0;
            }
            return tarih.Year;
        }

        public static int KentDateAy(this object obj)
        {
            if (obj == null)
                return 0;
            DateTime tarih;
            try
            {
                tarih = Convert.ToDateTime(obj);
            }
            catch
            {
                return 0;
            }
            return tarih.Month;
        }

        public static int KentDateGun(this object obj)
        {
            if (obj == null)
                return 0;
            DateTime tarih;
            try
            {
                tarih = Convert.ToDateTime(obj);
            }
            catch
            {
                return 0;
            }
            return tarih.Day;
        }

        /// <summary>
        /// Veritabanın nesne olarak gelen null değeri String style olarak dönderir 'mesaj' yada NULL
        /// </summary>
        /// <param name="myobject"></param>
        /// <returns></returns>
        public static string KentNull(this object myobject)
        {
            string _val = "";

            try
            {
                _val = Convert.ToString(myobject.ToString());
            }
            catch
            {
                _val = "";
            }

            // Null or empty gives the bare word NULL. Anything else is wrapped in single quotes
            // with inner quotes doubled, so a'b becomes 'a''b'. Whitespace-only text is quoted,
            // not NULL.
            return _val != "" ? "'" + _val.Replace("'", "''") + "'" : "NULL";
        }

        /// <summary>
        /// Nesnenin tarihe dönüştürülebilir olup olmadığını dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool KentIsDate(this object obj)
        {
            try
            {
                // Uses the current culture. Null returns false.
                DateTime.Parse(obj.ToString());
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// TC veya Vergi numarasındaki ilk 3 ve son 2 karakteri dışındaki karakterleri maksed eder (*)
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string KentTcVergiNoMaskele(this object obj)
        {
            string r = "";
            string tv = "";
            try
            {
                tv = Convert.ToString(obj.ToString());
            }
            catch
            {
                tv = "";
            }

            // Only text longer than 9 characters is masked. Shorter text, including empty, returns
            // "" rather than the input. For 11 characters, the first 3 are kept, Bosluk(6, "*")
            // fills the middle, and the last 2 are kept.
            if (tv.Length > 9)
            {
                r = tv.Substring(0, 3) + KentCommon.Bosluk(tv.Length - 5, "*") + tv.Substring(tv.Length - 2, 2);
            }

            return r;
        }

        /// <summary>
        /// Nesneyi Decimal'e dönüştürür null gelirse 0 dönderir
        /// Noktaları virgülle değiştirir . -> ,
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static decimal KentWebDecimal(this object obj)
        {
            try
            {
                // "12.50" becomes "12,50", which reads as 12.5 only under a culture whose decimal
                // separator is a comma.
                obj = obj.ToString().Replace(".", ",");
                return decimal.Parse(obj.ToString());
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Nesneyi Double'e dönüştürür null gelirse 0 dönderir
        /// Noktaları virgülle değiştirir . -> ,
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static double KentWebDouble(this object obj)
        {
            try
            {
                obj = obj.ToString().Replace(".", ",");
                return double.Parse(obj.ToString());
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// DbString, null karakterleri siler
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string KentDbString(this object obj)
        {
            // Only DBNull maps to "". A plain null throws. Embedded '\0' characters are stripped.
            return obj == DBNull.Value ? "" : obj.ToString().Contains(Convert.ToChar(0).ToString())
                ? obj.ToString().Replace(Convert.ToChar(0).ToString(), "")
                : obj.ToString();
        }

        /// <summary>
        /// Nesneyi Boolean'e dönüştürür DBNull gelirse false dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool KentDbBool(this object obj)
        {
            // DBNull gives false, and otherwise only "1" is true.
            return obj != DBNull.Value && obj.ToString() == "1";
        }


        /// <summary>
        /// Nesneyi Long'e dönüştürür null gelirse 0 dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static long KentDbLong(this object obj)
        {
            // Unlike KentLong, bad formats and overflow throw. A plain null gives 0. Fractions are
            // rounded to even, so 2.5m becomes 2 and 3.5m becomes 4.
            return obj == DBNull.Value ? 0 : Convert.ToInt64(obj);
        }

        /// <summary>
        /// Nesneyi Int'e dönüştürür null gelirse 0 dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int KentDbInt(this object obj)
        {
            return obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
        }

        /// <summary>
        /// Nesneyi Short'e dönüştürür null gelirse 0 dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static short KentDbShort(this object obj)
        {
            // Values outside the short range throw OverflowException.
            return (short)(obj != DBNull.Value ? Convert.ToInt16(obj) : 0);
        }

        /// <summary>
        /// Nesneyi Decimal'e dönüştürür null gelirse 0 dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static decimal KentDbDecimal(this object obj)
        {
            return obj == DBNull.Value ? 0 : Convert.ToDecimal(obj);
        }

        /// <summary>
        /// Nesneyi Double'e dönüştürür null gelirse 0 dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static double KentDbDouble(this object obj)
        {
            return obj == DBNull.Value ? 0 : Convert.ToDouble(obj);
        }

        /// <summary>
        /// Nesneyi Tarih'e dönüştürür DBNull gelirse null dönderir
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static DateTime? KentDbDate(this object obj)
        {
            // The value is turned into text and re-parsed with the current culture. A plain null
            // throws.
            return obj != DBNull.Value ? DateTime.Parse(obj.ToString()) : null;
        }

        /// <summary>
        /// Sql 'in'  karşılığı bulunduğu kriterlerde olup olmadığını bulmak için kullanılır
        //  Örneğin pkid.In(1,3,5,7);
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static bool In<T>(this T t, params T[] values)
        {
            // Uses default equality, so 3.In(1, 3, 5) is true. A null values array throws.
            return values.Contains(t);
        }

        /// <summary>
        /// String boyutlandırır fazla ise keser az ise arkasını boşluk ile doldurur
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="boyut"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public static string StringTamamla(this object obj, int boyut, string c = " ")
        {
            // A null obj pads to blanks. A negative boyut makes Substring throw. A c longer than
            // one character makes the result longer than boyut. For example, "ab" with boyut 5
            // gives "ab   ".
            string s = "";
            if (obj != null)
                s = obj.ToString();

            if (s.Length >= boyut)
            {
                return s.Substring(0, boyut);
            }
            else
            {
                string s2 = s;
                for (int i = 0; i < boyut - s.Length; i++)
                {
                    s2 += c;
                }
                return s2;
            }
        }

        /// <summary>
        /// Sayıyı string'e çevirip boyutlandırır fazla ise keser az ise önünü boşluk ile doldurur
        /// </summary>
        /// <param name="l"></param>
        /// <param name="boyut"></param>
        /// <param name="metinFormat"></param>
        /// <param name="kultur"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public static string StringTamamla(this long l, int boyut, string metinFormat = "#,##0.00", string kultur = "en", string c = " ")
        {
            // Numbers are right-aligned, padded on the left. With the defaults, 1234 at boyut 10
            // gives "  1,234.00". Truncation keeps the left part, so 1234567 at boyut 5 gives
            // "1,234".
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(kultur);

            var s = l.ToString(metinFormat, ci);

            if (s.Length >= boyut)
            {
                return s.Substring(0, boyut);
            }
            else
            {
                string s2 = "";
                for (int i = 0; i < boyut - s.Length; i++)
                {
                    s2 += c;
                }
                s2 += s;
                return s2;
            }
        }

        /// <summary>
        /// Same rules as the long overload.
        /// </summary>
        public static string StringTamamla(this int l, int boyut, string metinFormat = "#,##0.00", string kultur = "en", string c = " ")
        {
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(kultur);

            var s = l.ToString(metinFormat, ci);

            if (s.Length >= boyut)
            {
                return s.Substring(0, boyut);
            }
            else
            {
                string s2 = "";
                for (int i = 0; i < boyut - s.Length; i++)
                {
                    s2 += c;
                }
                s2 += s;
                return s2;
            }
        }

        /// <summary>
        /// Same rules as the long overload. The "#,##0.00" format rounds to two decimals before
        /// padding.
        /// </summary>
        public static string StringTamamla(this decimal l, int boyut, string metinFormat = "#,##0.00", string kultur = "en", string c = " ")
        {
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(kultur);

            var s = l.ToString(metinFormat, ci);

            if (s.Length >= boyut)
            {
                return s.Substring(0, boyut);
            }
            else
            {
                string s2 = "";
                for (int i = 0; i < boyut - s.Length; i++)
                {
                    s2 += c;
                }
                s2 += s;
                return s2;
            }
        }
    }
}
