/*
 * Builds and returns the schema description of the SBTECZANE table through IVtObje. The table has
 * a required numeric KODU, six text columns, a unique index on KODU, and two foreign keys from the
 * table's record-user columns to SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtEczane : IVtObje
    {
        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            VtTable vtTable = new VtTable { ObjeAd = "SBTECZANE" };

            // KODU is kept in a local so the unique index below can reuse the same column object.
            // Precision 5 allows at most five digits, so 99999 is the largest code.
            VtKolon kodu = new VtKolonNumber { ColumnName = "KODU", Precision = 5, NotNull = true };
            vtTable.Kolonlar.Add(kodu);

            vtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 100 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADRES", Size = 200 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TELEFON", Size = 10 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "FAKS", Size = 10 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ENLEM", Size = 50 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "BOYLAM", Size = 50 });

            VtIndexObject uindexContstracNo = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { kodu } };
            vtTable.Indexler.Add(uindexContstracNo);

            // IlkKayitKullaniciId and SonKayitKullaniciId come from VtTable itself, not from
            // Kolonlar. Sira numbers the two foreign keys 1 and 2 in the order they are added.
            VtKisitlama kisitlamasonkayitkullanicisiid = new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = vtTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vtTable.Kisitlamalar.Add(kisitlamasonkayitkullanicisiid);

            VtKisitlama kisitlamailkkayitkullanicisiid = new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = vtTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vtTable.Kisitlamalar.Add(kisitlamailkkayitkullanicisiid);

            return vtTable;
        }

        #endregion
    }
}
