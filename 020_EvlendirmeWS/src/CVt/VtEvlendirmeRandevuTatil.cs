/*
 * Describes EVLENDIRMERANDEVUTATIL, which has a name, a TATILTARIHI date and a HERYILTEKRAR
 * number. It also has the usual two foreign keys from the table's first- and last-record user
 * columns to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;

namespace Evlendirme.WS.CVt
{
    public class VtEvlendirmeRandevuTatil : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable();
            table.ObjeAd = "EVLENDIRMERANDEVUTATIL";
            table.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 150 });
            table.Kolonlar.Add(new VtKolonDate { ColumnName = "TATILTARIHI" });
            // Precision 1 limits HERYILTEKRAR to a single digit, and none of these columns is
            // NotNull, so any of them may be left empty.
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "HERYILTEKRAR", Precision = 1 });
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
