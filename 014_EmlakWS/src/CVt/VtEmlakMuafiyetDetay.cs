/*
 * Defines the database table BVKEMLAKMUAFIYETDETAY as an object and returns it through the IVtObje
 * method. The method builds a VtTable with its columns, then one index and four foreign keys. The
 * first three columns are kept in locals so that the index and foreign keys can use the same
 * column instances that were added to the table.
 */
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    public class VtEmlakMuafiyetDetay : IVtObje
    {
        #region IVtObje Members

        /// <summary>
        /// Builds a new definition on every call, so callers share no table objects between calls.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // BVKEMLAKMUAFIYETDETAY
            var table = new VtTable { ObjeAd = "BVKEMLAKMUAFIYETDETAY" };
            VtKolon col1 = new VtKolonNumber { ColumnName = "BVKEMLAKMUAFIYETID", Precision = 18, NotNull = true};
            // DETAYSIRA has precision 6 and no scale, so it holds whole numbers of up to six
            // digits, such as 999999.
            VtKolon col2 = new VtKolonNumber { ColumnName = "DETAYSIRA", Precision = 6, NotNull = true};
            VtKolon col3 = new VtKolonNumber { ColumnName = "BVKTAHAKKUKDETAYID", Precision = 18, NotNull = true };
            table.Kolonlar.Add(col1);
            table.Kolonlar.Add(col2);
            table.Kolonlar.Add(col3);
            // The amount columns use precision 18 and scale 2, so a value such as 1234.56 fits,
            // with up to 16 digits before the decimal point. These columns are nullable because
            // NotNull is not set.
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCTUTAR", Precision = 18, Scale = 2});
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCKDV", Precision = 18, Scale = 2});
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCTOPLAM", Precision = 18, Scale = 2});
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCGECIKME", Precision = 18, Scale = 2});
            table.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 250});
            table.Kolonlar.Add(new VtKolonDate { ColumnName = "VADETARIHI"});
            table.Kolonlar.Add(new VtKolonDate { ColumnName = "TAHAKKUKTARIHI"});

            // The index covers the pair (BVKEMLAKMUAFIYETID, DETAYSIRA), in that order.
            var ix1 = new VtIndex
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

            // fk1 and fk2 use the audit user columns that the table object itself exposes, not
            // columns added in this method, and link both to SERVISKULLANICI.ID.
            var fk2 = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = table.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            table.Kisitlamalar.Add(fk2);

            // fk3 and fk4 reuse col1 and col3, so the constraints point at the same column objects
            // that are in Kolonlar. Sira numbers the constraints from 1 to 4.
            var fk3 = new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = col1,
                RefTablo = "BVKEMLAKMUAFIYET",
                RefKolon = "ID"
            };
            table.Kisitlamalar.Add(fk3);

            var fk4 = new VtKisitlamaForeignKey
            {
                Sira = 4,
                TabloKolon = col3,
                RefTablo = "BVKTAHAKKUKDETAY",
                RefKolon = "ID"
            };
            table.Kisitlamalar.Add(fk4);

            return table;
        }

        #endregion
    }
}
