/*
 * Describes the BVKBEYANDETAYMASA table as a VtTable. Its id is renamed to BVKBEYANID, it gets
 * four numeric columns with two decimals each, and three foreign keys are added.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtBvkBeyanDetayMasaSandalye : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable()
            {
                ObjeAd = VtMetn.BVKBEYANDETAYMASA
            };

            t.Id.ColumnName = VtMetn.BVKBEYANID;

            // EN, BOY, METRE and MATRAH all use Precision 18 and Scale 2, e.g. 3.75, with room for
            // 16 integer digits.
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.EN, Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.BOY, Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.METRE, Precision = 18, Scale = 2 });

            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.MATRAH, Precision = 18, Scale = 2 });

            // Only three constraints are added here: the two user columns and the id. Unlike the
            // other detail tables shown, no lookup column is referenced.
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

            // The id must match an existing BVKBEYAN.ID.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = t.Id,
                RefTablo = VtMetn.BVKBEYAN,
                RefKolon = VtMetn.ID
            });

            return t;
        }
    }
}
