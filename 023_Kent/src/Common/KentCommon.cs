/*
 * Provides stateless static helpers shared across the program: a check-digit test for Turkish
 * identity numbers, salted SHA-256 hashing, password-based Rijndael encryption and its inverse,
 * time-based code generation, text and number padding, rounding, VAT splitting, Turkish date
 * helpers, whole-file reads and writes, a form POST, and Turkish-to-ASCII letter mapping. The
 * methods call each other in only a few places. Code generation pads through SayiToMetinSolaEkle,
 * and VAT splitting rounds through KentSayiYuvarla. The weekday-adjusted month end compares the
 * tr-TR day names produced by KentDateGunAdi. Sifrele and SifreCoz round-trip only when both are
 * given the same password.
 */
namespace Kent.Common
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Security.Cryptography;
    using System.Text;

    public static class KentCommon
    {
        /// <summary>
        /// Validates both check digits of an 11-digit Turkish identity number. Input that is null,
        /// the wrong length or starts with '0' returns false. Input with a non-digit throws inside
        /// the try and also ends as false through the catch.
        /// </summary>
        public static bool TCKimlikDogrula(string kimlikNo)
        {
            try
            {
                // cift sums the first ten digits. tekler and ciftler split the first nine digits
                // by zero-based position: even positions (1st, 3rd … 9th digit) go to tekler and
                // odd positions (2nd … 8th) go to ciftler.
                int cift = 0, i = 0, tekler = 0, ciftler = 0;

                if (kimlikNo.Length != 11 || kimlikNo[0] == '0')
                    return false;

                foreach (char item in kimlikNo)
                {
                    // Only the first ten characters feed the sums; the 11th is the second check
                    // digit and is compared at the end.
                    if (i < 10)
                    {
                        int rakam = Convert.ToInt32(item.ToString());
                        cift += rakam;
                        if (i < 9)
                        {
                            if (i % 2 == 0) tekler += rakam; else ciftler += rakam;
                        }
                    }
                    
                    i++;
                    
                }

                // The tenth digit must equal (tekler*7 - ciftler) mod 10. Adding 10 and taking mod
                // again keeps a negative difference inside 0..9: tekler 1 and ciftler 20 give -13
                // % 10 = -3, then +10 = 7.
                if ((((tekler * 7 - ciftler) % 10) + 10) % 10 != Convert.ToInt32(kimlikNo[9].ToString()))
                    return false;

                // The eleventh digit must equal the sum of the first ten digits mod 10.
                int result = cift % 10;
                return result == Convert.ToInt32(kimlikNo[kimlikNo.Length - 1].ToString());
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Returns uppercase hex (64 characters) of SHA-256 over the UTF-8 text followed by four
        /// salt bytes. When salt is null a new one is made and handed back through ref, and the
        /// caller must keep it to reproduce the hash.
        /// </summary>
        public static string ComputeHash(this string str, ref string salt)
        {
            SHA256Managed sha256 = new SHA256Managed();
            int saltLength = 4;
            byte[] strBytes = Encoding.UTF8.GetBytes(str);
            byte[] saltBytes = new byte[saltLength];
            byte[] totalBytes = new byte[strBytes.Length + saltLength];

            // Four random non-zero bytes are kept as their 8-character Base64 text. The bytes
            // actually hashed are taken from that text below, not from the random bytes.
            if (salt == null)
            {
                using (RNGCryptoServiceProvider rngCsp = new RNGCryptoServiceProvider())
                {
                    rngCsp.GetNonZeroBytes(saltBytes);
                }

                salt = Convert.ToBase64String(saltBytes);
            }

            // Only the first four UTF-8 bytes of the salt text are hashed, so salts sharing those
            // four bytes give the same hash. A salt text shorter than four bytes makes Array.Copy
            // throw.
            Array.Copy(Encoding.UTF8.GetBytes(salt), saltBytes, saltLength);
            Array.Copy(strBytes, totalBytes, strBytes.Length);
            Array.Copy(saltBytes, 0, totalBytes, strBytes.Length, saltLength);

            return BitConverter.ToString(sha256.ComputeHash(totalBytes)).Replace("-", string.Empty);
        }

        /// <summary>
        /// Encrypts the UTF-8 text with Rijndael and returns Base64. The 32-byte key and 16-byte IV
        /// are both derived from password by PasswordDeriveBytes.
        /// </summary>
        public static string Sifrele(this string str, string password)
        {
            // The salt is the password's length as decimal text, e.g. an 8-character password
            // gives the one byte of "8". The same password therefore always derives the same key
            // and IV.
            byte[] salt = Encoding.UTF8.GetBytes(password.Length.ToString());
            byte[] plainText = Encoding.UTF8.GetBytes(str);
            byte[] encryptedBytes;

            PasswordDeriveBytes derivedBytes = new PasswordDeriveBytes(password, salt);
            // Key and IV come from two consecutive GetBytes calls on one PasswordDeriveBytes, so
            // SifreCoz must take them in the same order.
            using (ICryptoTransform encryptor = new RijndaelManaged().CreateEncryptor(derivedBytes.GetBytes(32), derivedBytes.GetBytes(16)))
            using (MemoryStream memoryStream = new MemoryStream())
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
            {
                cryptoStream.Write(plainText, 0, plainText.Length);
                // FlushFinalBlock writes the padded last block; reading the MemoryStream before it
                // would miss the end of the ciphertext.
                cryptoStream.FlushFinalBlock();
                encryptedBytes = memoryStream.ToArray();
            }

            return Convert.ToBase64String(encryptedBytes);
        }

        /// <summary>
        /// Decrypts Base64 text made by Sifrele with the same password. Non-Base64 input throws
        /// FormatException.
        /// </summary>
        public static string SifreCoz(this string str, string password)
        {
            byte[] salt = Encoding.UTF8.GetBytes(password.Length.ToString());
            byte[] encryptedBytes = Convert.FromBase64String(str);
            int plainTextByteLen;

            PasswordDeriveBytes derivedBytes = new PasswordDeriveBytes(password, salt);
            using (ICryptoTransform encryptor = new RijndaelManaged().CreateDecryptor(derivedBytes.GetBytes(32), derivedBytes.GetBytes(16)))
            using (MemoryStream memoryStream = new MemoryStream(encryptedBytes))
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Read))
            {
                // The output buffer is sized to the ciphertext, which is never shorter than the
                // plaintext it pads. The count returned by Read marks where the plaintext ends.
                encryptedBytes = new byte[encryptedBytes.Length];
                plainTextByteLen = cryptoStream.Read(encryptedBytes, 0, encryptedBytes.Length);
            }

            return Encoding.UTF8.GetString(encryptedBytes, 0, plainTextByteLen);
        }

        /// <summary>
        /// Builds a 10-character code from the two-digit year, the day of year padded to three
        /// digits and the seconds since midnight padded to five (at most 86399). For example, day
        /// 45 at 01:02:05 gives yy + "045" + "03725".
        /// </summary>
        private static string _kodUret()
        {
            string yil = DateTime.Now.Year.ToString().Substring(2, 2);
            string gun = KentCommon.SayiToMetinSolaEkle(DateTime.Now.DayOfYear, 3, "0");
            string saniye = KentCommon.SayiToMetinSolaEkle((int)(DateTime.Now - DateTime.Now.Date).TotalSeconds, 5, "0");
            string cumle = yil + gun + saniye;
            // "Hata" is returned when the three pieces do not add up to ten characters.
            return cumle.Length != 10 ? "Hata" : cumle;
        }

        public static string KodUret()
        {
            return KentCommon._kodUret();
        }

        /// <summary>
        /// The module id is prefixed, so this code is longer than ten characters and its length
        /// grows with the id's digit count.
        /// </summary>
        public static string KodUret(int modulId)
        {
            return modulId.ToString() + KentCommon._kodUret();
        }

        /// <summary>
        /// Returns the first IPv4 address listed for this host's DNS name, or an empty string when
        /// none is IPv4. The DNS lookup runs on every read.
        /// </summary>
        public static string LocalIpAddress
        {
            get
            {
                IPHostEntry host;
                string localIPs = "";
                host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress ip in host.AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        localIPs = ip.ToString();
                        break;
                    }
                }
                return localIPs;
            }
        }

        /// <summary>
        /// Returns the physical address of the first network interface whose status is Up, as
        /// PhysicalAddress text (hex digits without separators), or empty when none is up.
        /// </summary>
        public static string MacId
        {
            get
            {
                string macAddresses = ""; foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces()) { if (nic.OperationalStatus == OperationalStatus.Up) { macAddresses += nic.GetPhysicalAddress().ToString(); break; } } return macAddresses;
            }
        }

        /// <summary>
        /// Left-pads paramAlan to paramBoy by repeating paramEklenecekDeger. Text that is already
        /// at least paramBoy long comes back unchanged and is never truncated.
        /// </summary>
        public static string MetinSolaEkle(this string paramAlan, int paramBoy, string paramEklenecekDeger)
        {
            string yenialan = "";
            int i;
            int boy = paramAlan.Length;
            if (boy >= paramBoy)
            {
                yenialan = paramAlan;
                return yenialan;
            }

            // The pad is repeated once per missing character, so only a one-character pad lands
            // exactly on paramBoy. "7",3,"0" gives "007", but "7",3,"ab" gives "abab7" and then
            // "Hata". An empty pad also ends in "Hata".
            int eklenecekSayisi = paramBoy - boy;
            string ekle = "";
            for (i = 0; i < eklenecekSayisi; i++)
            {
                ekle = ekle + paramEklenecekDeger;
            }
            yenialan = ekle + paramAlan;

            if (yenialan.Length != paramBoy)
            {
                yenialan = "Hata";
            }
            return yenialan;
        }

        /// <summary>
        /// Follows the same rules as MetinSolaEkle but pads on the right: "7",3,"0" gives "700".
        /// </summary>
        public static string MetinSagaEkle(string paramAlan, int paramBoy, string paramEklenecekDeger)
        {
            string yenialan = "";
            int i;
            int boy = paramAlan.Length;
            if (boy >= paramBoy)
            {
                yenialan = paramAlan;
                return yenialan;
            }

            int eklenecekSayisi = paramBoy - boy;
            string ekle = "";
            for (i = 0; i < eklenecekSayisi; i++)
            {
                ekle = ekle + paramEklenecekDeger;
            }
            yenialan = paramAlan + ekle;

            if (yenialan.Length != paramBoy)
            {
                yenialan = "Hata";
            }
            return yenialan;
        }

        /// <summary>
        /// Pads the number's decimal text by the same rules as MetinSolaEkle; 45,3,"0" gives "045".
        /// </summary>
        public static string SayiToMetinSolaEkle(int paramAlan, int paramBoy, string paramEklenecekDeger)
        {
            string yenialan = "";
            int i;
            int boy = paramAlan.ToString().Length;
            if (boy >= paramBoy)
            {
                yenialan = paramAlan.ToString();
                return yenialan;
            }
            int eklenecekSayisi = paramBoy - boy;
            string ekle = "";
            for (i = 0; i < eklenecekSayisi; i++)
            {
                ekle = ekle + paramEklenecekDeger;
            }
            yenialan = ekle + paramAlan;

            if (yenialan.Length != paramBoy)
            {
                yenialan = "Hata";
            }
            return yenialan;
        }

        public static string SayiToMetinSolaEkle(long paramAlan, int paramBoy, string paramEklenecekDeger)
        {
            string yenialan = "";
            int i;
            int boy = paramAlan.ToString().Length;
            if (boy >= paramBoy)
            {
                yenialan = paramAlan.ToString();
                return yenialan;
            }
            int eklenecekSayisi = paramBoy - boy;
            string ekle = "";
            for (i = 0; i < eklenecekSayisi; i++)
            {
                ekle = ekle + paramEklenecekDeger;
            }
            yenialan = ekle + paramAlan;

            if (yenialan.Length != paramBoy)
            {
                yenialan = "Hata";
            }
            return yenialan;
        }

        /// <summary>
        /// The length here counts the current culture's decimal separator and any fractional
        /// digits. Where the separator is a dot, 1.5m is three characters and padding it to 5 with
        /// "0" gives "001.5".
        /// </summary>
        public static string SayiToMetinSolaEkle(decimal paramAlan, int paramBoy, string paramEklenecekDeger)
        {
            string yenialan = "";
            int i;
            int boy = paramAlan.ToString().Length;
            if (boy >= paramBoy)
            {
                yenialan = paramAlan.ToString();
                return yenialan;
            }
            int eklenecekSayisi = paramBoy - boy;
            string ekle = "";
            for (i = 0; i < eklenecekSayisi; i++)
            {
                ekle = ekle + paramEklenecekDeger;
            }
            yenialan = ekle + paramAlan;

            if (yenialan.Length != paramBoy)
            {
                yenialan = "Hata";
            }
            return yenialan;
        }

        /// <summary>
        /// Repeats c boyut times; a zero or negative size gives an empty string.
        /// </summary>
        public static string Bosluk(int boyut, string c = " ")
        {
            string yenialan = "";
            for (int i = 0; i < boyut; i++)
            {
                yenialan += c;
            }
            return yenialan;
        }

        /// <summary>
        /// Math.Round on a decimal rounds to a whole number with midpoints going to the even
        /// neighbour: 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public static decimal KentSayiYuvarla(this decimal value)
        {
            return Math.Round(value);
        }

        // Callers that give no digits round money amounts, to the kuruş.
        public static decimal KentSayiYuvarla(this decimal value, YuvarlamaSekli ys, int basamak = 2)
        {
            // retSayi stays zero when ys matches no case, so an unhandled rounding mode returns 0.
            decimal retSayi = new decimal();
            int carpan;
            double dblCarpan;

            switch (ys)
            {
                case YuvarlamaSekli.Sabit:
                    // Sabit truncates toward zero at basamak places, with carpan as 10^basamak:
                    // 1.239 gives 1.23 and -1.239 gives -1.23.
                    carpan = 1;
                    for (int i = 0; i < basamak; i++)
                    {
                        carpan = carpan * 10;
                    }
                    retSayi = Math.Truncate(value * carpan) / carpan;;
                    break;
                case YuvarlamaSekli.Normal:
                case YuvarlamaSekli.Oto:
                case YuvarlamaSekli.Arthmetik:
                case YuvarlamaSekli.UstAlt:
                case YuvarlamaSekli.SifırDanUzaklaş:
                case YuvarlamaSekli.Tam:
                case YuvarlamaSekli.KureselYuvarlama:
                case YuvarlamaSekli.ToplamaGore:
                case YuvarlamaSekli.as_string:
                    // Midpoints round away from zero: 2.345 gives 2.35 and -2.345 gives -2.35.
                    retSayi = decimal.Round(value, basamak, MidpointRounding.AwayFromZero);
                    break;
                case YuvarlamaSekli.Asagi:
                case YuvarlamaSekli.Down:
                     // Floors at basamak places, so negatives move away from zero: -1.231 gives
                     // -1.24, while 1.239 gives 1.23.
                     dblCarpan = Math.Pow(10, basamak);
                     retSayi = Math.Floor(value * Convert.ToDecimal(dblCarpan)) / Convert.ToDecimal(dblCarpan);
                    break;
                case YuvarlamaSekli.Yukari:
                     // Ceils at basamak places: 1.231 gives 1.24 and -1.239 gives -1.23.
                     dblCarpan = Math.Pow(10, basamak);
                     retSayi = Math.Ceiling(value * Convert.ToDecimal(dblCarpan)) / Convert.ToDecimal(dblCarpan);
                    break;
                default:
                    break;
            }

            return retSayi;
        }

        /// <summary>
        /// Splits an amount into net and VAT at oran percent. hesapSekli 1 treats tutar as
        /// VAT-included and 2 treats it as net. Any other value returns tutar as Tutar, unrounded,
        /// with zero Kdv.
        /// </summary>
        public static KentKdv KdvHesapla(int hesapSekli, decimal oran, decimal tutar)
        {
            KentKdv kdv = new KentKdv();

            if (hesapSekli != 1 && hesapSekli != 2 )
            {
                kdv.Tutar = tutar;
                kdv.Kdv = decimal.Zero;
                return kdv;
            }

            // Gross to net: VAT is truncated to two places and the net is the remainder. For
            // example, 10 at 18% gives 10/1.18 = 8.4745…, so Kdv is 1.52, Tutar 8.48 and Toplam
            // 10.00.
            if (hesapSekli == 1)
            {
                kdv.Kdv = (tutar - tutar / (1 + oran / 100)).KentSayiYuvarla(YuvarlamaSekli.Sabit, 2);
                kdv.Tutar = (tutar - kdv.Kdv).KentSayiYuvarla(YuvarlamaSekli.Sabit, 2);
            }
            else if (hesapSekli == 2)
            {
                // Net to gross: VAT is rounded half away from zero; 100 at 18% gives Kdv 18.00 and
                // Toplam 118.00.
                kdv.Kdv = (tutar * (oran / 100)).KentSayiYuvarla(YuvarlamaSekli.Normal, 2);
                kdv.Tutar = tutar.KentSayiYuvarla(YuvarlamaSekli.Normal, 2);
            }

            return kdv;
        }

        public static DateTime KentDateGunEkle(this DateTime date, int gun)
        {
            return date.AddDays(gun);
        }

        /// <summary>
        /// Counts whole days from pBslTarih to pBtsTarih and drops any partial day, so 36 hours
        /// gives 1. A start that is not earlier than the end gives 0, never a negative count.
        /// </summary>
        public static int KentDateGunFarki(DateTime pBslTarih, DateTime pBtsTarih)
        {
            int fark = 0;
            if (pBslTarih >= pBtsTarih)
                return fark;

            fark = (pBtsTarih - pBslTarih).Days;
            return fark;
        }

        /// <summary>
        /// Always returns the tr-TR day name whatever the current culture; KentDateAySonu compares
        /// against these names.
        /// </summary>
        public static string KentDateGunAdi(this DateTime date)
        {
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("tr-TR");
            return ci.DateTimeFormat.GetDayName(date.DayOfWeek);
        }

        public static bool KentDateHaftaSonu(this DateTime date)
        {
            int[] iHftSonlari = { (int)DayOfWeek.Saturday, (int)DayOfWeek.Sunday };
            return iHftSonlari.Contains((int)date.DayOfWeek);
        }

        public static string KentDateAyAdi(this DateTime date)
        {
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("tr-TR");
            return ci.DateTimeFormat.GetMonthName(date.Month);
        }

        /// <summary>
        /// mounth is a month number; GetMonthName throws ArgumentOutOfRangeException outside 1 to
        /// 13.
        /// </summary>
        public static string KentDateAyAdi(this int mounth)
        {
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("tr-TR");
            return ci.DateTimeFormat.GetMonthName(mounth);
        }

        /// <summary>
        /// The time of day is dropped, so the result is midnight of the month's last day.
        /// </summary>
        public static DateTime KentDateAySonu(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
        }

        /// <summary>
        /// With sonIsGunu true, a month that ends on Saturday or Sunday moves back to the Friday
        /// before. Every other weekday is returned unchanged.
        /// </summary>
        public static DateTime KentDateAySonu(this DateTime date, bool sonIsGunu)
        {
            if (!sonIsGunu)
                return date.KentDateAySonu();

            DateTime date2 = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
            string dayName = date2.KentDateGunAdi();
            // This relies on KentDateGunAdi giving tr-TR names: "Pazar" is Sunday and moves back
            // two days, "Cumartesi" is Saturday and moves back one.
            if (dayName.ToLower() == "pazar")
                return date2.AddDays(-2);

            if (dayName.ToLower() == "cumartesi")
                return date2.AddDays(-1);

            return date2;
        }

        /// <summary>
        /// Builds the date by parsing "gun.ay.yil" with tr-TR formats. Impossible combinations such
        /// as day 31 of month 2 give null instead of throwing.
        /// </summary>
        public static DateTime? KentTarihOlustur(int gun, int ay, int yil)
        {
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("tr-TR");
            DateTime retDate = new DateTime();
            try
            {
                if (!DateTime.TryParse(string.Format("{0}.{1}.{2}", gun, ay, yil), ci.DateTimeFormat
                , System.Globalization.DateTimeStyles.None, out retDate))
                    return null;

            }
            catch (Exception)
            {
                return null;
            }

            return retDate;
        }

        /// <summary>
        /// Throws for months outside 1 to 12; KentTarihYilAySonGunu is the variant that returns
        /// null instead.
        /// </summary>
        public static int KentYilAyKacGunCeker(int yil, int ay)
        {
            return DateTime.DaysInMonth(yil, ay);
        }

        /// <summary>
        /// Gönderilen Yıl ve Aydaki Son Günü Tarih olarak verir.
        /// </summary>
        /// <param name="yil"></param>
        /// <param name="ay"></param>
        /// <returns></returns>
        public static DateTime? KentTarihYilAySonGunu(int yil, int ay)
        {
            // An invalid year or month is swallowed by the empty catch and leaves the result null.
            DateTime? ret = null;
            try
            {
                DateTime date = new DateTime(yil, ay
                       , DateTime.DaysInMonth(yil, ay));
                ret = date;
            }
            catch
            { }

            return ret;

        }

        /// <summary>
        /// Counts to pSure in a busy loop with no sleep or clock, so the length of the wait depends
        /// on processor speed.
        /// </summary>
        public static void KentSistemiBeklet(int pSure)
        {
            int Ind = 0;

            for (int i = 0; i < pSure; i++)
            {
                Ind++;
            }
        }

        /// <summary>
        /// Reads the whole file in one ReadBytes call sized by FileInfo.Length; the file must
        /// already exist.
        /// </summary>
        public static byte[] DosyaToByteArray(string fileName)
        {
            byte[] Icerik = null;
            using (FileStream fStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (BinaryReader br = new BinaryReader(fStream))
            {
                long numBytes = new FileInfo(fileName).Length;
                Icerik = br.ReadBytes((int)numBytes);
            }

            return Icerik;
        }

        /// <summary>
        /// Creates or overwrites fileName with Icerik. The returned stream is already closed, so
        /// reading or writing through it throws ObjectDisposedException.
        /// </summary>
        public static FileStream DosyaOlustur(string fileName, byte[] Icerik)
        {
            FileStream fStream = new FileStream(fileName, FileMode.Create);
            fStream.Write(Icerik, 0, Icerik.Length);
            fStream.Close();

            return fStream;
        }

        /// <summary>
        /// Sends postData as a form-encoded POST and returns the response body as text.
        /// </summary>
        public static string PostGetirCevap(string url, string postData)
        {
            string strResult = String.Empty;
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);

            req.Method = "POST";
            // The timeout is in milliseconds, i.e. 159 seconds.
            req.Timeout = 159000;
            // The process's current Windows credentials are sent when the server asks for
            // authentication.
            req.Credentials = CredentialCache.DefaultCredentials;
            req.ContentType = "application/x-www-form-urlencoded";

            // The body is ASCII-encoded, so postData must already be URL-encoded; any non-ASCII
            // character would go out as '?'.
            byte[] sentData = System.Text.Encoding.ASCII.GetBytes(postData);
            req.ContentLength = sentData.Length;

            using (System.IO.Stream sendStream = req.GetRequestStream())
            {
                sendStream.Write(sentData, 0, sentData.Length);
            }

            // A non-success status makes GetResponse throw WebException, so only successful
            // response bodies reach the return.
            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            using (StreamReader stIn = new StreamReader(res.GetResponseStream()))
            {
                strResult = stIn.ReadToEnd();
                stIn.Close();
            }

            res.Close();

            return strResult;
        }
        /// <summary>
        /// Türkçe karakterleri latin formata çevirir
        /// </summary>
        /// <param name="gelenMesaj"></param>
        /// <returns></returns>
        public static string TurkceKarakterCevir(string gelenMesaj)
        {
            string mesaj = gelenMesaj;
            char[] turkce = new char[] { 'ö', 'Ö', 'ü', 'Ü', 'ç', 'Ç', 'İ', 'ı', 'Ğ', 'ğ', 'Ş', 'ş' };
            char[] latin = new char[] { 'o', 'O', 'u', 'U', 'c', 'C', 'I', 'i', 'G', 'g', 'S', 's' };

            for (int i = 0; i < turkce.Length; i++)
            {
                mesaj = mesaj.Replace(turkce[i], latin[i]);
            }
            return mesaj;
        }
    }
}
