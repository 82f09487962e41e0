/*
 * Describes KIRAMENKULTANIMI, the property table that both status functions look up by ID. It
 * holds a required unique code, a name and a passive flag, plus optional links to an independent
 * section and to a KIRAGRUPTANIMI group.
 */
using BelmeRo.Lib.Vt;

namespace Kira.WS.CVt
{
    public class VtKiraMenkulTanimi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tb = new VtTable() { ObjeAd = "KIRAMENKULTANIMI" };
            VtKolon kd = new VtKolonNumber() { ColumnName = "KODU", Precision = 18, NotNull = true };
            VtKolon ad = new VtKolonVarChar2() { ColumnName = "ADI", Size = 100 };
            // Both link columns are nullable. Each is held in a variable so that its foreign key
            // below points at the same column object that was added to Kolonlar.
            VtKolon bagimsiz = new VtKolonNumber() { ColumnName = "NUMBAGIMSIZBOLUMID", Precision = 18 };
            VtKolon grup = new VtKolonNumber() { ColumnName = "KIRAGRUPTANIMIID", Precision = 18 };

            tb.Kolonlar.Add(kd);
            tb.Kolonlar.Add(ad);
            tb.Kolonlar.Add(bagimsiz);
            tb.Kolonlar.Add(grup);
            // PASIFMI has precision 1, so it holds a single digit; it has no index or constraint.
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PASIFMI", Precision = 1 });

            tb.Indexler.Add(new VtUIndex() { Kolonlar = new System.Collections.Generic.List<VtKolon>() { kd } });

            tb.Indexler.Add(new VtIndex() { Sira = 1, Kolonlar = new System.Collections.Generic.List<VtKolon>() { ad } });

            tb.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tb.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tb.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tb.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // These two references need NUMBAGIMSIZBOLUM and KIRAGRUPTANIMI to exist, and
            // VtOlustur lists the group table before this one.
            tb.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = bagimsiz, RefTablo = "NUMBAGIMSIZBOLUM", RefKolon = "ID" });
            tb.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = grup, RefTablo = "KIRAGRUPTANIMI", RefKolon = "ID" });

            return tb;
        }
    }
}
