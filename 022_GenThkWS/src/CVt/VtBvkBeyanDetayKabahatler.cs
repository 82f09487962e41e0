/*
 * Builds the BVKBEYANDETAYKABAHATLER table description and returns it through DorlezaVtObje. Its
 * id column is renamed to BVKBEYANID, then date, number and text columns are added. Four ordered
 * foreign keys link the two user columns, the id and the SBTKABAHATLERMADDESIID column to their
 * referenced tables.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtBvkBeyanDetayKabahatler : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable()
            {
                ObjeAd = VtMetn.BVKBEYANDETAYKABAHATLER
            };

            t.Id.ColumnName = VtMetn.BVKBEYANID;

            // Held in a local so that constraint 4 can point at the same column instance that goes
            // into Kolonlar.
            VtKolonNumber maddeId = new VtKolonNumber() { ColumnName = VtMetn.SBTKABAHATLERMADDESIID, Precision = 18 };
            t.Kolonlar.Add(maddeId);
            // The VtKolonDate columns set no size or precision. Only the VarChar2 columns set a
            // Size, from 5 for KABAHATSAATDAKIKA up to 1000 for DELILLER.
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = VtMetn.ENCUMENTARIHI });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.ENCUMENNO, Precision = 18 });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = VtMetn.TUTANAKTARIHI });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = VtMetn.TUTANAKNO, Size = 20 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = VtMetn.DOSYANO, Size = 20 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = VtMetn.DEFTERSAYFANO, Size = 50 });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = VtMetn.KABAHATTARIHI });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = VtMetn.KABAHATSAATDAKIKA, Size = 5 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = VtMetn.DELILLER, Size = 1000 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = VtMetn.ADRES, Size = 200 });

            // MATRAH and TAKSITSAYISI use the same settings as in the other detail tables shown
            // here: 18,2 and 4 digits.
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.MATRAH, Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = VtMetn.TAKSITSAYISI, Precision = 4 });


            // Constraints 1 and 2 point both user columns inherited from VtTable at
            // SERVISKULLANICI.ID.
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

            // Constraint 3 makes the renamed id reference BVKBEYAN.ID, so a row cannot use an id
            // that is missing there.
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
                TabloKolon = maddeId,
                RefTablo = VtMetn.SBTKABAHATLERMADDESI,
                RefKolon = VtMetn.ID
            });

            return t;
        }
    }
}
