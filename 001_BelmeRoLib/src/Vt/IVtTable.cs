/*
 * The ten standard columns a table declares: its id, a link id, the user and date of the first and
 * last save, and four log columns.
 */
namespace BelmeRo.Lib.Vt
{
    public interface IVtTable
    {
        VtKolon Id { get; set; }
        VtKolon LinkId { get; set; }
        VtKolon IlkKayitKullaniciId { get; set; }
        VtKolon IlkKayitTarihi { get; set; }
        VtKolon SonKayitKullaniciId { get; set; }
        VtKolon SonKayitTarihi { get; set; }
        VtKolon LogIslemNo { get; set; }
        VtKolon LogIslemTuru { get; set; }
        VtKolon LogIslemTarihi { get; set; }
        VtKolon LogKullaniciId { get; set; }
    }
}
