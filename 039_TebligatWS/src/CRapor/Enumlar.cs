namespace Tebligat.WS.CRapor
{
    /// <summary>
    /// Values of the report criteria, compared with the int fields that carry them.
    /// </summary>
    public static class Enumlar
    {
        /// <summary>
        /// TebligatBorcListesiSorguKriteri.TebligatDurumu: 1 lists notices not yet served
        /// (TEBLIGTARIHI empty), 2 the served ones, as the other teblig entry lists read it.
        /// </summary>
        public static class TebligatDurumu
        {
            public const int TebligEdilmemiş = 1;
            public const int TebligEdilmiş = 2;
        }
    }
}
