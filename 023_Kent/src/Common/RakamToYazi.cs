/*
 * Turns numbers into Turkish words. The int version builds mixed-case words separated by spaces
 * through the recursive FriendlyInteger. The decimal version writes uppercase words run together
 * within each three-digit group, adds TL, then the kuruş in words with KR.
 */
namespace Kent.Common
{
    using System;

    public static class RakamToYazi// sayıyı yazıya çevirir
    {
        static string[] birler = { "", "Bir", "İki", "Üç", "Dört", "Beş", "Altı", "Yedi", "Sekiz", "Dokuz" };
        static string[] onlar = { "", "On", "Yirmi", "Otuz", "Kırk", "Elli", "Atmış", "Yetmiş", "Seksen", "Doksan" };
        /// <summary>
        /// Holds the group names indexed by FriendlyInteger's thousands argument: none, thousand,
        /// million, billion.
        /// </summary>
        static string[] binler = { "", " Bin", " Milyon", " Milyar" };

        //güzel yazdırmak için tahsis edilen method
        static string FriendlyInteger(int n, string leftDigits, int thousands)
        {
            // leftDigits is the text already built for higher digits and n is written after it;
            // thousands is the level whose group name is appended at the end.
            if (n == 0)
            {
                return leftDigits;
            }

            string s = leftDigits;
            if (s.Length > 0)
            {
                s += " ";
            }

            if (n < 10)
            {
                s += birler[n];
            }
            else if (n < 100)
            {
                s += FriendlyInteger(n % 10, onlar[n / 10], 0);
            }
            else if (n < 1000)
            {
                if (n / 100 == 1)
                {
                    s += FriendlyInteger(n % 100, "Yüz", 0);
                }
                else
                {
                    s += FriendlyInteger(n % 100, birler[n / 100] + " Yüz", 0);
                }
            }
            else
            {
                // A lone thousand at the top level is written "Bin", not "Bir Bin", so 1500 gives
                // "Bin Beş Yüz". 2000 instead recurses at level 1 and gives "İki Bin".
                if (n / 1000 == 1 && thousands == 0)
                {
                    s += FriendlyInteger(n % 1000, "Bin", 0);
                }
                else
                {
                    s += FriendlyInteger(n % 1000, FriendlyInteger(n / 1000, "", thousands + 1), 0);
                }

                // A round thousand returns here without a trailing group name, because the inner
                // call has already added it.
                if (n % 1000 == 0)
                {
                    return s;
                }
            }

            return s + binler[thousands];
        }

        //sayıyı yazıya çevirir
        public static string YaziyaCevir(int n)
        {
            if (n == 0)
            {
                return "Sıfır";
            }

            // Negatives are spelled as the positive value with a "Negatif" prefix.
            if (n < 0)
            {
                return "Negatif " + YaziyaCevir(-n);
            }
            return FriendlyInteger(n, "", 0);
        }

        public static string YaziyaCevir(decimal n)
        {
            // F2 fixes two decimals and the replace makes ',' the separator in both dot and comma
            // cultures, so sKusur is always two digits.
            string level = n.ToString("F2").Replace('.', ',');
            string sTam = level.Substring(0, level.IndexOf(','));
            string sKusur = level.Substring(level.IndexOf(',') + 1, 2);
            string SSayi = "";
            string[] Birler = { "", "BİR", "İKİ", "ÜÇ", "DÖRT", "BEŞ", "ALTI", "YEDİ", "SEKİZ", "DOKUZ" };
            string[] Onlar = { "", "ON", "YİRMİ", "OTUZ", "KIRK", "ELLİ", "ALTMIŞ", "YETMİŞ", "SEKSEN", "DOKSAN" };
            string[] GrupAdi = { "KATRİLYON", "TRİLYON", "MİLYAR", "MİLYON", "BİN", "" };
            int nUzunluk = 6;
            // Pads the integer part to 18 digits so that it reads as six three-digit groups, from
            // KATRİLYON down to the plain units group.
            sTam = sTam.PadLeft(nUzunluk * 3, '0');

            // Worked example: 1,250.75 yields groups 001 and 250. "BİRBİN" becomes "BİN" and 250
            // gives "İKİYÜZELLİ". The kuruş then add "YETMİŞBEŞ KR.", giving "BİN İKİYÜZELLİ TL
            // YETMİŞBEŞ KR.".
            for (int i = 0; i < nUzunluk * 3; i += 3)
            {
                string Grup = "";
                if (sTam.Substring(i, 1) != "0")
                    Grup += Birler[Convert.ToInt32(sTam.Substring(i, 1))] + "YÜZ";
                // Turkish drops "one" before hundred, so BİRYÜZ becomes YÜZ.
                if (Grup == "BİRYÜZ")  
                    Grup = "YÜZ";
                Grup += Onlar[Convert.ToInt32(sTam.Substring(i + 1, 1))];
                Grup += Birler[Convert.ToInt32(sTam.Substring(i + 2, 1))];
                if (Grup != "") 
                    Grup += GrupAdi[i / 3];
                if (Grup == "BİRBİN") //1.000 ile 1.999 arasındaki sayılar için
                    Grup = "BİN";
                SSayi = SSayi + Grup + " ";
            }
            if (SSayi != "")
                SSayi = SSayi.Trim() + " TL ";


            // When ObjeDonustur.KentInt of the kuruş digits is 0, only the lira text is returned.
            if (ObjeDonustur.KentInt(sKusur) == 0)
                return SSayi;

            int bosSSayi;

            // The length before the kuruş words is kept so the code can tell below whether any
            // kuruş word was added.
            bosSSayi = SSayi.Length;

            if (sKusur.Substring(0, 1) != "0")
                SSayi += Onlar[Convert.ToInt32(sKusur.Substring(0, 1))];
            if (sKusur.Substring(1, 1) != "0")
                SSayi += Birler[Convert.ToInt32(sKusur.Substring(1, 1))];

            if (SSayi.Length > bosSSayi)
                SSayi += " KR.";
            else
                SSayi += "SIFIR KR.";
            return SSayi;
        }
    }
}
