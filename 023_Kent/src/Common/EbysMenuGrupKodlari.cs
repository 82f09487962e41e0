namespace Kent.Common
{
    /// <summary>
    /// Log action codes of the document log (EBYSLOG.AKSIYON): archiving a document (250) and
    /// moving it to another folder (251).
    /// </summary>
    public enum EbysMenuGrupKodlari
    {
        EvrakArsivIslemleri = 250,
        EvrakArsivTasimaIslemleri = 251
    }
}
