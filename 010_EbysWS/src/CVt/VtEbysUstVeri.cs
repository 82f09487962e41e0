/*
 * Describes EBYSUSTVERI, whose rows hold a required TIP, a required KOLONADI and optional label,
 * mask, size, placement and text-form numbers. EBYSBELGEUSTVERI references this table's ID through
 * a foreign key, so a row here can be linked to document types. Beyond the two user foreign keys
 * there are no constraints or indexes.
 */
using BelmeRo.Lib.Vt;
namespace Ebys.WS.CVt
{
    public class VtEbysUstVeri : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable() { ObjeAd = "EBYSUSTVERI" };

            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "TIP",
                Precision = 2,
                NotNull = true,
            });

            // KOLONADI is required but limited to 15 characters, and with no unique index the same
            // name may appear in several rows.
            t.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "KOLONADI",
                Size = 15,
                NotNull = true
            });

            t.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ETIKETADI",
                Size = 50,
            });

            // ZORUNLU is a nullable two-digit number; nothing here restricts it to particular
            // values.
            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "ZORUNLU",
                Precision = 2,
            });

            t.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "MASK",
                Size = 50,
            });

            // GENISLIK and YUKSEKLIK each allow at most three digits.
            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "GENISLIK",
                Precision = 3,
            });

            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "YUKSEKLIK",
                Precision = 3,
            });

            // YERLESIMSIRA allows up to five digits and has no unique index, so two rows can share
            // a position.
            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "YERLESIMSIRA",
                Precision = 5,
            });
            // METINSEKLI takes a single digit.
            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "METINSEKLI",
                Precision = 1,
            });


            // Only the first and last record user columns get foreign keys, both to
            // SERVISKULLANICI.ID.
            VtKisitlamaForeignKey fkIlkKayitKullanici = new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = t.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            };
            t.Kisitlamalar.Add(fkIlkKayitKullanici);

            VtKisitlamaForeignKey fkSonKayitKullanici = new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = t.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            };
            t.Kisitlamalar.Add(fkSonKayitKullanici);

            return t;
        }
    }
}
