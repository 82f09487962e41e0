/*
 * Describes a database table as a VtTable object and hands it back from DorlezaVtObje; nothing is
 * run against a database here. The built-in Id column is renamed to BVKBEYANID, and nine numeric
 * columns are added with their precision and scale. Four foreign keys, numbered 1 to 4 by Sira in
 * the order they are added, tie the two user columns, the id and the SBTFIYATGRUBUID column to
 * their referenced tables.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtBvkBeyanDetayIsgaliye : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable()
            {
                ObjeAd = VtMetn.BVKBEYANDETAYISGALIYE
            };

            // Renaming only changes the column's name. The third foreign key below still points at
            // this same column, so each row's id must already exist in BVKBEYAN.ID.
            t.Id.ColumnName = VtMetn.BVKBEYANID;

            // Precision 18 with Scale 2 allows 16 digits before the decimal point and 2 after,
            // e.g. 1234567.89. BIRIMFIYATI below keeps 4 decimals instead.
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.SAYISI, Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.BIRIMFIYATI, Precision = 18, Scale = 4 });
            // Precision 1 leaves room for a single digit only.
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.CALISMASEKLI, Precision = 1});
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.ISGALALANI, Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.MATRAH, Precision = 18, Scale = 2 });
        
            // Each of these three columns allows at most four digits.
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.TAKSITSAYISI, Precision = 4 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.YIL, Precision = 4 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.DONEM, Precision = 4 });

            // The column is kept in a local so that the fourth constraint refers to this exact
            // object, not just to its name.
            VtKolonNumber beyanDetayTipId = new VtKolonNumber() { ColumnName = VtMetn.SBTFIYATGRUBUID, Precision = 18 };
            t.Kolonlar.Add(beyanDetayTipId);

            // IlkKayitKullaniciId and SonKayitKullaniciId come with VtTable itself. Both must
            // match a SERVISKULLANICI.ID.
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
