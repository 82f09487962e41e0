namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Log type codes written to EBYSLOG.LOGTIP by EbysLogCI.Kayit: 1 a new record, 2 an update or
    /// removal (the log text reads it as removal).
    /// </summary>
    public enum LogIslemTurleri
    {
        YeniKayit = 1,
        GuncellemeKayiti = 2
    }

    /// <summary>
    /// The same log type codes, kept by the unit saves as ekleme (1) and guncelleme (2).
    /// </summary>
    public enum KentLogTuru
    {
        Ekleme = 1,
        Guncelleme = 2
    }

    /// <summary>
    /// The same log type codes as plain numbers, passed straight to EbysLogCI.Kayit.
    /// </summary>
    public static class LogIslemTuru
    {
        public const long YeniKayit = 1;
        public const long Silme = 2;
    }

    /// <summary>
    /// Log action codes (EBYSLOG.AKSIYON, named by FN_EBYSLOGISLEMTUR) passed straight to
    /// EbysLogCI.Kayit.
    /// </summary>
    public static class KategoriListesi
    {
        public const long EvrakIslemleri = 230;
        public const long KisiselArşiv = 490;
    }

    /// <summary>
    /// Log action codes of unit routings (EBYSLOG.AKSIYON, named by FN_EBYSLOGISLEMTUR).
    /// </summary>
    public enum EbysEvrakNesneTur
    {
        HavaleBirim = 270,
        HavaleBirimDurumLOG = 271,
        HavaleBirimKapama = 272
    }
}
