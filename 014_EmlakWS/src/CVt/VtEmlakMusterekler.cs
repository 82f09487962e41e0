/*
 * Defines the database table EMLAKMUSTEREKLER as an object and returns it through the IVtObje
 * method. The method adds two numeric key columns, then the person and share columns. It ends with
 * an index over both key columns and three foreign keys. Only BVKBEYANID references another data
 * table.
 */
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    public class VtEmlakMusterekler : IVtObje
    {
        #region IVtObje Members

        /// <summary>
        /// Builds a new definition on every call, with no state kept between calls.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // EMLAKMUSTEREKLER
            var table = new VtTable { ObjeAd = "EMLAKMUSTEREKLER" };

            VtKolon col1 = new VtKolonNumber { ColumnName = "BVKBEYANID", Precision = 18, NotNull = true };
            // TCKIMLIKNO is a number with precision 18, not text, and it cannot be null.
            VtKolon col2 = new VtKolonNumber { ColumnName = "TCKIMLIKNO", Precision = 18, NotNull = true };
            table.Kolonlar.Add(col1);
            table.Kolonlar.Add(col2);
            table.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 50, NotNull = true});
            table.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SOYADI", Size = 50, NotNull = true});
            table.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "BABAADI", Size = 50});
            table.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ANAADI", Size = 50});
            table.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DOGUMYERI", Size = 50});
            table.Kolonlar.Add(new VtKolonDate { ColumnName = "DOGUMTARIHI" });
            // PAY and PAYDA have no scale, so they hold only whole numbers. Both are nullable.
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "PAY", Precision = 18 });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "PAYDA", Precision = 18 });

            // This uses VtUIndex, not the VtIndex type used in the other definition, over the pair
            // (BVKBEYANID, TCKIMLIKNO).
            var ix1 = new VtUIndex
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<VtKolon> { col1, col2 }
            };
            table.Indexler.Add(ix1);

            // foreign keys
            var fk1 = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = table.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            table.Kisitlamalar.Add(fk1);

            // fk1 and fk2 link the table's own audit user columns to SERVISKULLANICI.ID.
            var fk2 = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = table.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            table.Kisitlamalar.Add(fk2);

            // Only col1 gets a reference to a parent table. col2 has no foreign key.
            var fk3 = new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = col1,
                RefTablo = "BVKBEYAN",
                RefKolon = "ID"
            };
            table.Kisitlamalar.Add(fk3);

            return table;
        }

        #endregion
    }
}
