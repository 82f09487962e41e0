namespace TakbisV2.WS.CIslem
{
    /// <summary>
    /// Reads and saves block and parcel records in TAKBISADAPARSELBILGILER, the table version 1
    /// defines.
    /// </summary>
    public class TakbisAdaParselBilgiV2CI : TakbisV1.WS.CIslem.TakbisAdaParselBilgiCI
    {
    }
}
