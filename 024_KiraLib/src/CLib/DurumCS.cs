namespace Kira.Lib.CLib
{
    /// <summary>
    /// Approval state of a record: an approved (active) record has 1.
    /// </summary>
    public enum DurumCS
    {
        Aktif = 1
    }
}
