namespace Kent.Common.Enums
{
    /// <summary>
    /// How a declaration is taken (BEYANSEKLI). A manual declaration is taken on an independent
    /// unit (1), so its HedefId is the BagimsizBolumId; one taken on the register (2) has the
    /// SicilId as its HedefId.
    /// </summary>
    public enum BvkBeyanSekliEnum
    {
        Manuel = 1,
        Sicilden = 2
    }
}
