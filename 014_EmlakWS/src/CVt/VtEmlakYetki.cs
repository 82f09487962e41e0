/*
 * Describes the EMLAKYETKI table, one row of flag columns tied to a SERVISKULLANICI entry. The
 * row's creating user, last-updating user and SERVISKULLANICIID are all checked as foreign keys
 * against SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    public class VtEmlakYetki : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // Each flag column has Precision 1, holding a single digit, and none is NotNull, so an
            // unset flag stays NULL rather than 0. SERVISKULLANICIID is also nullable and has no
            // index here.
            VtTable vt = new VtTable
            {
                ObjeAd = "EMLAKYETKI",
                Kolonlar =
                   {
                       new VtKolonNumber { ColumnName = "SERVISKULLANICIID", Precision = 18},
                       new VtKolonNumber { ColumnName = "BEYANDUZETME", Precision = 1 },
                       new VtKolonNumber { ColumnName = "FARKTAHAKKUKVARMI", Precision = 1},
                       new VtKolonNumber { ColumnName = "IKIYILARASITAHAKKUKVARMI", Precision = 1 },
                       new VtKolonNumber { ColumnName = "TAKBISYETKISIVARMI", Precision = 1 },
                       new VtKolonNumber { ColumnName = "AKTIFYILYETKISIVARMI", Precision = 1},
                       new VtKolonNumber { ColumnName = "RAYICYETKI", Precision = 1},
                   }
            };
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey {Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID"});
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey {Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID"});
            // Kolonlar[0] is SERVISKULLANICIID by initializer order. This third constraint follows
            // the two audit keys, so Sira runs 1 to 3.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey {Sira = 3, TabloKolon = vt.Kolonlar[0], RefTablo = "SERVISKULLANICI", RefKolon = "ID"});
            return vt;
        }
    }
}
