namespace BireyKurum.Lib.CInterface
{
    /// <summary>
    /// Beyanın alınma şekli (BVKBEYAN.BEYANSEKLI): 1 numarataj ile (HEDEFID bağımsız bölümdür),
    /// 2 numaratajsız (HEDEFID sicildir).
    /// </summary>
    public static class BtokBeyanSekli
    {
        public const int NumarataIle = 1;
        public const int NumarataSz = 2;
    }
}
