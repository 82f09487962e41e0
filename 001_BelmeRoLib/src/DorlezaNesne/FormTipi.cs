namespace BelmeRo.Lib.DorlezaNesne
{
    /// <summary>
    /// The values are powers of two; each Menu variant is its base value plus 1.
    /// </summary>
    public enum FormTipi : int
    {
        Islem = 2,
        IslemMenu = 3,
        Rapor = 4,
        RaporMenu = 5,
        Analiz = 8,
        AnalizMenu = 9,
        Servis = 16,
        ServisMenu = 17,
        Tanitim = 32,
        TanitimMenu = 33,
        Parametre = 64,
        ParametreMenu = 65,
        Liste = 128,
        ListeMenu = 129,
        // Technical forms for administrators, and forms that grant rights region by region.
        Admin = 256,
        FormBolge = 512

    }
}
