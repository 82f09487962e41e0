namespace TakbisV2.WS.CIslem
{
    /// <summary>
    /// Reads and saves the general settings row. Version 2 keeps its settings in the same
    /// TAKBISGENELPARAMETRE table as version 1, so it works through the version 1 class.
    /// </summary>
    public class TakbisGenelParametreV2CI : TakbisV1.WS.CIslem.TakbisGenelParametreCI
    {
    }
}
