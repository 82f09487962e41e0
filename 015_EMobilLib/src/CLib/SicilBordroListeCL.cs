namespace EMobil.Lib.CLib
{
    /// <summary>
    /// One payroll entry in the list EMobilSicilBordroListeCType returns. No caller reads a member
    /// of it yet.
    /// </summary>
    public class SicilBordroListeCL
    {
    }
}
