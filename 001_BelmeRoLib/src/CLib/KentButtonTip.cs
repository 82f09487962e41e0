/*
 * Button kinds with fixed int values from 0 to 17, covering confirm, record, navigation, list,
 * print and export actions.
 */
namespace BelmeRo.Lib.CLib
{
    public enum KentButtonTip : int
    {
        Tamam = 0,
        Iptal = 1,
        Cikis = 2,
        YeniKayit = 3,
        Kayit = 4,
        Sil = 5,
        Ilk = 6,
        Geri = 7,
        Ileri = 8,
        Son = 9,
        Yenile = 10,
        Ara = 11,
        Liste = 12,
        TaliListe = 13,
        Yazici = 14,
        YaziciMenu = 15,
        Excell = 16,
        Pdf = 17,
    }
}
