namespace Emlak.WS.CIslem
{
    /// <summary>
    /// Declaration kinds (BEYANTURU) that a property-tax calculation accepts: 11, 12, 21 and 31.
    /// </summary>
    public static class SbtLibTahsilat
    {
        public enum GelirBeyanTipleri
        {
            Bina = 11,
            Bina2 = 12,
            Arsa = 21,
            Arazi = 31
        }
    }
}
