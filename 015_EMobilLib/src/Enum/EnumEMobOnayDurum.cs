namespace EMobil.Lib.Enum
{
    /// <summary>
    /// Approval state of an application (ONAYDURUMU of the application tables); 1 is approved,
    /// the value that the restructuring queries and the user approval write and read.
    /// </summary>
    public enum EnumEMobOnayDurum
    {
        Onaylandi = 1
    }
}
