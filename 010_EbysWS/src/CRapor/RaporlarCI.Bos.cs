namespace Ebys.WS.CRapor
{
    /// <summary>
    /// Holds no members, so it defines no schema object or behaviour.
    /// </summary>
    public partial class RaporlarCI
    {
    }
}
