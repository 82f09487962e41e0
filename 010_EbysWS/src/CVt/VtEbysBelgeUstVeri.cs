/*
 * Describes EBYSBELGEUSTVERI, whose rows pair a row of EBYSUSTVERI with a row of EBYSBELGETUR and
 * carry a required TIP number. Both link columns are NotNull and each has a foreign key, so every
 * row must name existing rows in both tables. No index is declared, so nothing here stops the same
 * pair from being stored twice.
 */
using BelmeRo.Lib.Vt;
namespace Ebys.WS.CVt
{
    public class VtEbysBelgeUstVeri : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable() { ObjeAd = "EBYSBELGEUSTVERI" };

            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "TIP",
                Precision = 2,
                NotNull = true,
            });

            // Kept in a local so the Sira 3 foreign key can reference this same column instance.
            VtKolon vtEbysUstVeri = new VtKolonNumber
            {
                ColumnName = "EBYSUSTVERIID",
                Precision = 10,
                NotNull = true,
            };
            t.Kolonlar.Add(vtEbysUstVeri);

            // Kept in a local for the Sira 4 foreign key, like the column above.
            VtKolon vtEbysBelgeTur = new VtKolonNumber
            {
                ColumnName = "EBYSBELGETURID",
                Precision = 10,
                NotNull = true,
            };
            t.Kolonlar.Add(vtEbysBelgeTur);

            // The two user keys take Sira 1 and 2, so the link keys continue at 3 and 4.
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

            // Checks EBYSUSTVERIID against EBYSUSTVERI.ID.
            VtKisitlamaForeignKey fkEbysUstVeri = new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = vtEbysUstVeri,
                RefTablo = "EBYSUSTVERI",
                RefKolon = "ID",
            };
            t.Kisitlamalar.Add(fkEbysUstVeri);

            // Checks EBYSBELGETURID against the ID of the table described by VtEbysBelgeTur.
            VtKisitlamaForeignKey fkEbysBelgeTur = new VtKisitlamaForeignKey()
            {
                Sira = 4,
                TabloKolon = vtEbysBelgeTur,
                RefTablo = "EBYSBELGETUR",
                RefKolon = "ID",
            };
            t.Kisitlamalar.Add(fkEbysBelgeTur);

            return t;
        }
    }
}
