namespace Numarataj.Lib.Enum
{
    /// <summary>
    /// Numarataj tablo adları; değer adı tablonun veritabanındaki adıdır (ToString ve nameof ile kullanılır).
    /// </summary>
    public enum TabloAd
    {
        NUMBAGIMSIZBOLUM
    }
}
