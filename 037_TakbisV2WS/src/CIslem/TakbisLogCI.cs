namespace TakbisV2.WS.CIslem
{
    /// <summary>
    /// Writes one row per registry query to DORLEZALOG.SERVISTAKBISLOG, as version 1 does.
    /// </summary>
    public class TakbisLogCI : TakbisV1.WS.CIslem.TakbisLogCI
    {
    }

    /// <summary>
    /// The data of one registry query log.
    /// </summary>
    public class TakbisVeri : TakbisV1.WS.CIslem.TakbisVeri
    {
    }
}
