/*
 * Describes EVLENDIRMERANDEVUSAATAYAR, which has a single data column, SAAT, of up to five
 * characters. It also declares the two foreign keys from the table's first- and last-record user
 * columns to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;

namespace Evlendirme.WS.CVt
{
    public class VtEvlendirmeRandevuSaatAyar : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable();
            table.ObjeAd = "EVLENDIRMERANDEVUSAATAYAR";

            // No column here is NotNull and no index is declared, so this definition allows
            // duplicate or empty SAAT values.
            table.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SAAT", Size = 5 });
            VtKisitlama fk1 = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = table.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            table.Kisitlamalar.Add(fk1);

            VtKisitlama fk2 = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = table.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            table.Kisitlamalar.Add(fk2);
           

            return table;
        }
    }   
}
