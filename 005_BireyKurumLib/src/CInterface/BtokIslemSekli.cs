namespace BireyKurum.Lib.CInterface
{
    /// <summary>
    /// Beyan taşımada listeleme şekli (BvkBeyanTasimaType.IslemSekli): sicildeki adreslere göre
    /// (sicil kodu isteğe bağlı) ya da tek sicilin adreslerine göre (sicil kodu zorunlu).
    /// </summary>
    public static class BtokIslemSekli
    {
        public const int SicildekiAdreslere = 1;
        public const int AdreseGore = 2;
    }
}
