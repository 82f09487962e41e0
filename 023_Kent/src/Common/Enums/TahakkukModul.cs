namespace Kent.Common.Enums
{
    /// <summary>
    /// Module code of an accrual (MODULKODU, BOLUMTIPI). Property tax is section 1.
    /// </summary>
    public enum TahakkukModul
    {
        Emlak = 1
    }
}
