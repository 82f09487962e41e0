/*
 * Describes the BVKBEYANDETAYEGLENCE table as a VtTable with nine numeric columns and returns it
 * from DorlezaVtObje, building a new object on each call. The key column BVKBEYANID doubles as a
 * foreign key to BVKBEYAN.ID, while the two user-id columns taken from the table reference
 * SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtBvkBeyanDetayEglence : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable() { ObjeAd = "BVKBEYANDETAYEGLENCE" };

            t.Id.ColumnName = "BVKBEYANID";
            // Precision 18 with Scale 2 allows 16 digits before the point and two after, so a
            // value like 1234.56 fits but a third decimal place does not.
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BILETSAYISI", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BILETBIRIMFIYATI", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BILETTUTARI", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KURUMORANI", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MUESSESEORANI", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KURUMHISSESI", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MUESSESEHISSESI", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MATRAH", Precision = 18, Scale = 2 });
            // Precision 4 with no scale limits TAKSITSAYISI to four whole digits, up to 9999.
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TAKSITSAYISI", Precision = 4 });

            // Sira numbers the constraints 1 to 3 in the order they are added.
            VtKisitlamaForeignKey fk = new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = t.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            t.Kisitlamalar.Add(fk);

            fk = new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = t.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            t.Kisitlamalar.Add(fk);

            fk = new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = t.Id,
                RefTablo = "BVKBEYAN",
                RefKolon = "ID"
            };
            t.Kisitlamalar.Add(fk);

            return t;
        }
    }
}
