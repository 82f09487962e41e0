namespace BireyKurum.Lib.CIslem
{
    /// <summary>
    /// Beyanın bölüm tipi (BOLUMTIPI, FN_BVKBEYANBOLUMTIPI): su abonelik beyanları (21-24) bölüm 2'dir.
    /// </summary>
    public enum BvkBeyanBolumTipi
    {
        Abonelik = 2
    }
}
