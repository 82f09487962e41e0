namespace BelmeRo.Lib.CLib
{
    /// <summary>
    /// The values have gaps (2, 3, 5, 8), so do not renumber them by position.
    /// </summary>
    public enum VtObjeTur : int
    {
        FUNCTION = 0,
        INDEX = 1,
        PROCEDURE = 4,
        TABLE = 6,
        TRIGGER = 7,
        VIEW = 9,
        SCRIPT = 10,
        // Every trigger, the table triggers and the others alike, when database objects are compared.
        TriggerTum = 11
    }
}
