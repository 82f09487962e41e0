namespace Kent.Common
{
    /// <summary>
    /// Log type codes of the document log (EBYSLOG.LOGTIP): 1 a record made or moved, 2 a record
    /// removed.
    /// </summary>
    public enum EbysLogIslemTurleri
    {
        KayitSilmeVeGuncelleme = 1,
        Silme = 2
    }
}
