/*
 * Defines the SERVISSIKKULLANILANLAR table of three required numeric columns, then adds two
 * foreign keys pointing at SERVISKULLANICI.ID before returning it.
 */
namespace BelmeRo.WS.CVt
{
    using BelmeRo.Lib.Vt;

    public class VtServisSikKullanilanlar : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var tblServisSikKullanilanlar = new VtTable()
            {
                ObjeAd = "SERVISSIKKULLANILANLAR",
                Kolonlar =
                {
                    new VtKolonNumber() { ColumnName = "USERID", Precision=18, NotNull=true },
                    new VtKolonNumber() { ColumnName = "FORMID", Precision=18, NotNull=true },
                    new VtKolonNumber() { ColumnName = "SIRANO", Precision=18, NotNull=true }
                }
            };

            // Sira gives each constraint its own position, 1 and 2; this one binds the column that
            // IlkKayitKullaniciId returns.
            tblServisSikKullanilanlar.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = tblServisSikKullanilanlar.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            // The second key binds SonKayitKullaniciId to the same SERVISKULLANICI.ID target.
            tblServisSikKullanilanlar.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = tblServisSikKullanilanlar.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            // Because of both keys, SERVISKULLANICI and its ID column must exist before these
            // constraints can be created.
            return tblServisSikKullanilanlar;
        }

    }



}
