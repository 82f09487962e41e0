/*
 * Describes a database table named EBYSIMZAROTADETAY as a VtTable. It lists the table's columns
 * with their types, sizes and null rules, adds two foreign keys to SERVISKULLANICI, and returns
 * the result through the IVtObje method.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysImzaRotaDetay : IVtObje
    {
        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            VtTable result_table = new VtTable();
            result_table.ObjeAd = "EBYSIMZAROTADETAY";

            // Only EBYSIMZAROTAID and EBYSPERSONELID are NOT NULL, so every other column may be
            // left empty.
            result_table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EBYSIMZAROTAID", Precision = 18, NotNull = true });
            result_table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EBYSPERSONELID", Precision = 18, NotNull = true });
            result_table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PERSONELBIRIMID", Precision = 10 });
            result_table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "PERSONELBIRIMADI", Size = 100 });
            result_table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TUR", Precision = 2 });
            result_table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TURACIKLAMA", Size = 20 });
            result_table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "PARAFUNVANI", Size = 50 });
            result_table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SIRA", Precision = 2 });

            // These keys start from VtTable's own IlkKayitKullaniciId and SonKayitKullaniciId
            // columns, not from the list built above. Sira numbers them 1 and 2 in the order they
            // are added.
            result_table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = result_table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            result_table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = result_table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return result_table;
        }

        #endregion
    }
}
