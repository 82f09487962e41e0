/*
 * Returns a VtTable description for BVKBEYANDETAYKOYGARAJI rows, keyed by an id column renamed to
 * BVKBEYANID. It is the only table in this document with required columns: three plate columns are
 * marked NotNull, next to optional text, lookup and amount columns. Four ordered foreign keys link
 * the two user columns, the id and the SBTFIYATGRUBUID column to their parent tables.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtBvkBeyanDetayKoyGaraji : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable()
            {
                ObjeAd = VtMetn.BVKBEYANDETAYKOYGARAJI
            };

            t.Id.ColumnName = VtMetn.BVKBEYANID;

            // Because of NotNull, an insert must supply all three plate columns. PLAKA1 holds up
            // to 2 digits, PLAKA3 up to 5, and PLAKA2 is text of Size 5.
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.PLAKA1, Precision = 2, NotNull = true });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = VtMetn.PLAKA2, Size = 5, NotNull = true });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.PLAKA3, Precision = 5, NotNull = true });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = VtMetn.KOYADI, Size = 50 });

            // Kept in a local so that constraint 4 refers to this same column object.
            VtKolonNumber beyanDetayTipId = new VtKolonNumber() { ColumnName = VtMetn.SBTFIYATGRUBUID, Precision = 18 };
            t.Kolonlar.Add(beyanDetayTipId);

            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.MATRAH, Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.TAKSITSAYISI, Precision = 4 });


            t.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = t.IlkKayitKullaniciId,
                RefTablo = VtMetn.SERVISKULLANICI,
                RefKolon = VtMetn.ID
            });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = t.SonKayitKullaniciId,
                RefTablo = VtMetn.SERVISKULLANICI,
                RefKolon = VtMetn.ID
            });

            // Sira 3 ties the renamed id to BVKBEYAN.ID, so every row here needs a matching
            // BVKBEYAN row.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = t.Id,
                RefTablo = VtMetn.BVKBEYAN,
                RefKolon = VtMetn.ID
            });

            t.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 4,
                TabloKolon = beyanDetayTipId,
                RefTablo = VtMetn.SBTFIYATGRUBU,
                RefKolon = VtMetn.ID
            });

            return t;
        }
    }
}
