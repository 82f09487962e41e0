namespace GenThk.Lib.CInterface
{
    /// <summary>
    /// Declaration types of the general accruals, by the BEYANTIPI codes of
    /// SabitTanitimlar.Lib.CLib.GelirBeyanTipleri (51 to 63).
    /// </summary>
    public enum VergiTipi : long
    {
        GenTicGelir = 51,
        ParaCezalari = 52,
        MakkabatDamga = 53,
        Isgaliye = 54,
        Eglence = 55,
        GenThkEmlakRusumu = 56,
        YanginYardimBilet = 57,
        OtobusBilet = 58,
        YatliManElektrik = 62,
        YatliMan = 63
    }
}
