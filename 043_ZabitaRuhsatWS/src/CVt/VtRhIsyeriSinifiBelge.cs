/*
 * Describes the RHISYERISINIFIBELGE table as a VtTable for the BelmeRo Vt schema library.
 * DorlezaVtObje fills in the column list, one unique index and two foreign keys, then returns the
 * table as a VtObje. A new table object is built on every call, so callers share no state.
 */
using BelmeRo.Lib.Vt;
namespace ZabitaRuhsat.WS.CVt
{
    public class VtRhIsyeriSinifiBelge : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable rv = new VtTable
            {
                ObjeAd = "RHISYERISINIFIBELGE"
            };
            VtKolon vtKolon;
            vtKolon = new VtKolonNumber
            {
                ColumnName = "TUR",
                NotNull = true,
                Precision = 18
            };
            rv.Kolonlar.Add(vtKolon);
            vtKolon = new VtKolonNumber
            {
                ColumnName = "KODU",
                NotNull = true,
                Precision = 18
            };
            rv.Kolonlar.Add(vtKolon);
            rv.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });
            rv.Kolonlar.Add(new VtKolonNumber { ColumnName = "SURE", Precision = 18 });
            rv.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 1000 });
            // vtKolon still refers to the KODU column, because that was its last assignment, so
            // this unique index covers KODU alone rather than TUR and KODU together.
            rv.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new System.Collections.Generic.List<VtKolon> { vtKolon } });
            // Both record-user columns come from the table object itself, and each references
            // SERVISKULLANICI.ID, numbered 1 and 2 by Sira.
            rv.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = rv.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            rv.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = rv.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return rv;
        }
    }
}
