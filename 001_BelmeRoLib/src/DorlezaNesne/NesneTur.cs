/*
 * Object kinds, written as TURID by SqlInsert, and the two record-button rights that
 * KayitButonYetki checks.
 */
namespace BelmeRo.Lib.DorlezaNesne
{
    public enum NesneTur : int
    {
        Modul = 1,
        Menu = 2,
        Form = 3,
        Buton = 4,
        KayitButon = 5,
        Grup = 6,
        Kullanici = 7,
        FormYetkilendirme = 51
    }
    public enum ButonYetkiTur : int
    {
        YeniKayit = 1,
        Guncelle = 2,
    }

}
