namespace Kent.Common
{
    /// <summary>
    /// Kind of a save in the document archive: a new record (1) or an update (2).
    /// </summary>
    public enum EbysIslemTurleri
    {
        Ekleme = 1,
        Guncelleme = 2
    }
}
