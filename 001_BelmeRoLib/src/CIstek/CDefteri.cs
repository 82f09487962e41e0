namespace BelmeRo.Lib.CIstek
{
    /// <summary>
    /// Değer defteri: tanıtım ekranlarının servislere gönderdiği arama türleri ve kayıt konumlanma
    /// komutları. Değerler servislerin karşılaştırdığı değerlerle aynıdır (arama türü 1 koda göre,
    /// 2 adın başına göre, 3 adın içinde; konumlanma komutları KAYITILK, KAYITONCEKI, KAYITSONRAKI,
    /// KAYITSON).
    /// </summary>
    public static class CDefteri
    {
        public static class AramaTuru
        {
            public const int Kodu = 1;
            public const int Adina = 2;
            public const int Icinde = 3;
        }

        public static class KayitKonumlanTipi
        {
            public const string KayitIlk = "KAYITILK";
            public const string KayitOnceki = "KAYITONCEKI";
            public const string KayitSonraki = "KAYITSONRAKI";
            public const string KayitSon = "KAYITSON";
        }
    }
}
