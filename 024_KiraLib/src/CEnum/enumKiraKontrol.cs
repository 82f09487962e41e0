namespace Kira.Lib.CEnum
{
    /// <summary>
    /// The consistency checks that KiraKontrollerSV.Kontrol runs, chosen by KontrolTuru.
    /// </summary>
    public enum enumKiraKontrol : long
    {
        BeyanSicilYokTaslak = 1,
        BagimsizBolumTurYok = 2,
        BBKiraKullanimiYok = 3,
        SozlesmeBasTarYok = 4,
        SozlesmeNoTarYok = 5,
        SBTYok = 6,
        TahakkukMatrahUyusmuyor = 7,
        BBMenkulYanlis = 8
    }
}
