/*
 * Describes EBYSKISISELARSIV, whose rows each belong to an EBYSPERSONEL row and also carry a
 * required PARENTID, an optional SEVIYE, a required TUR and optional opening and closing dates.
 * Only the personnel column and the two user columns have foreign keys; PARENTID has none, so the
 * database does not check it against any table. No index is declared.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysKisiselArsiv : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable() { ObjeAd = "EBYSKISISELARSIV" };

            // Kept in a local because the Sira 3 foreign key reuses this instance.
            VtKolon vtEbysPersonel = new VtKolonNumber
            {
                ColumnName = "EBYSPERSONELID",
                Precision = 16,
                NotNull = true,
            };
            t.Kolonlar.Add(vtEbysPersonel);

            // NotNull means every row needs a PARENTID value; no constraint here says which values
            // are valid.
            VtKolon vtParentId = new VtKolonNumber
            {
                ColumnName = "PARENTID",
                Precision = 16,
                NotNull = true,
            };
            t.Kolonlar.Add(vtParentId);

            // ADI has no unique index, unlike the type tables, so names can repeat.
            t.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ADI",
                Size = 200,
            });

            t.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ACIKLAMA",
                Size = 500,
            });

            // SEVIYE is nullable and checked only by its six-digit precision.
            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "SEVIYE",
                Precision = 6,
            });

            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "TUR",
                Precision = 2,
                NotNull = true,
            });

            // Both dates are nullable and nothing here requires KAPANISTARIHI to come after
            // ACILISTARIHI.
            t.Kolonlar.Add(new VtKolonDate()
            {
                ColumnName = "ACILISTARIHI",
            });

            t.Kolonlar.Add(new VtKolonDate()
            {
                ColumnName = "KAPANISTARIHI",
            });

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

            // Checks EBYSPERSONELID against EBYSPERSONEL.ID; it is the only key here on a column
            // added to Kolonlar.
            VtKisitlamaForeignKey fkEbysUstVeri = new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = vtEbysPersonel,
                RefTablo = "EBYSPERSONEL",
                RefKolon = "ID",
            };
            t.Kisitlamalar.Add(fkEbysUstVeri);
            // Returned as a VtObje.
            return t;
        }
    }
}
