/*
 * Describes the TAHSKASATEMINATISTANITIMI table, which TAHSKASATEMINAT references by ID, with a
 * required numeric KODU and an optional ADI.
 */
using BelmeRo.Lib.Vt;

namespace Tahsilat.WS.CVt
{
    public class VtTahsilatKasaTeminatIsTanitimi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable()
            {
                ObjeAd = "TAHSKASATEMINATISTANITIMI"
            };

            VtKolon k1 = new VtKolonNumber
            { ColumnName = "KODU", Precision = 18, NotNull = true };
            // ADI has no NotNull, so a KODU row can exist without a name.
            t.Kolonlar.Add(k1);

            VtKolon k2 = new VtKolonVarChar2
            { ColumnName = "ADI", Size = 200 };
            t.Kolonlar.Add(k2);

            // Indexler
            VtIndexObject i1 = new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<VtKolon> { k1 }
            };
            // The unique index keeps each KODU to one row, while ADI gets only a non-unique index,
            // so duplicate names are allowed.
            t.Indexler.Add(i1);

            VtIndexObject i2 = new VtIndex()
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<VtKolon> { k2 }
            };
            t.Indexler.Add(i2);

            // Kisitlamalar
            VtKisitlama kis1 = new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = t.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            // Both user id columns come from the table object and must match SERVISKULLANICI.ID.
            t.Kisitlamalar.Add(kis1);

            VtKisitlama kis2 = new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = t.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            t.Kisitlamalar.Add(kis2);

            return t;
        }
    }
}
