/*
 * The two units, CHAR or BYTE, in which a string column's length can be counted.
 */
namespace BelmeRo.Lib.Vt
{
    public enum StringTip
    {
        CHAR = 0,
        BYTE = 1
    }
}
