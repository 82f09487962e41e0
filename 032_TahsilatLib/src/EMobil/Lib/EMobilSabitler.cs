namespace Tahsilat.Lib.EMobil.Lib
{
    /// <summary>
    /// Section (BOLUMTIPI) of a debt line, as SabitTanitimlar.Lib.CLib.GelirBeyanTipleri.GelirBeyanTipiToBolumTipi
    /// gives it; ABKM is the vehicle work licence section.
    /// </summary>
    public enum EBorcBolumTipi
    {
        Emlak = 1,
        Su = 2,
        Ctv = 3,
        Reklam = 4,
        GenThk = 5,
        Kira = 6,
        ABKM = 8
    }

    /// <summary>
    /// Yes/no flags stored as numbers, such as TahsilatYetkisiVarMi.
    /// </summary>
    public enum ENumEvet
    {
        Hayir = 0,
        Evet = 1
    }

    /// <summary>
    /// How a property tax debt is collected; 2 is the bulk line that TahsilatIslemiCI spreads over
    /// the instalments, Normal is a single line.
    /// </summary>
    public enum EEmlakBorcSekli
    {
        Normal = 1
    }

    /// <summary>
    /// Receipt payment type (ODEMETIPI), as FN_TAHSILATODEMETIPIADI names it.
    /// </summary>
    public enum EOdemeTipi
    {
        Nakit = 1
    }

    /// <summary>
    /// What a mobile e-municipality collection request asks for (EMobilTahsilatYapGType.EBelediyeIslemTuru;
    /// 0 means none).
    /// </summary>
    public enum EEBelediyeIslemTuru
    {
        EBelediyeTahsilatYap = 1,
        EBelediyeTahsilatIptalEt = 2,
        EBelediyeTahsilatBankaOdemesi = 3
    }

    /// <summary>
    /// State of an e-municipality bank collection in EMOBBANKASONUC.SONUC; 3 waits for the bank's
    /// approval.
    /// </summary>
    public enum EIptalDurumu
    {
        Odendi = 1,
        Iptal = 2,
        BankaBekliyor = 3
    }

    /// <summary>
    /// Accrual number series (the module code of BvkTahakkukCI.TahakkukKayit) that the mobile
    /// accruals are finalised in.
    /// </summary>
    public enum EAdimNo
    {
        Kesinlestirme = 1
    }

    /// <summary>
    /// Mobile tax group codes (VERGIGRUBU of BVKMOBILVERGIGRUBU and BVKMOBILBEYAN) of the mobile
    /// collections.
    /// </summary>
    public enum GelirTuru_BeyanSubeTipi
    {
        Harclar = 1,
        Alanlar = 2,
        Hayvan_Pazari = 3
    }

    /// <summary>
    /// Tax group that the livestock market accruals are read under; it is the group they are saved
    /// under (GelirTuru_BeyanSubeTipi.Hayvan_Pazari).
    /// </summary>
    public enum Mobil_TahakkukVergiGrubuTipi
    {
        SatisVergileri = 3
    }
}
