namespace TakbisV2.WS.CIslem
{
    /// <summary>
    /// Reads and saves neighbourhood records in TAKBISMAHALLE, the table version 1 defines.
    /// </summary>
    public class TakbisMahalleCI : TakbisV1.WS.CIslem.TakbisMahalleCI
    {
    }
}
