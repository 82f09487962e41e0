/*
 * Defines the TAKBISADAPARSELBILGILER table. It ties each TASINMAZID to a row of TAKBISMAHALLE and
 * optionally to a NUMCSBM row, with descriptive text columns, ADA, PARSEL and ALAN. The two key
 * columns are NOT NULL and together form a unique index. Four foreign keys link the record-user
 * columns and the lookup columns to their tables.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;


namespace TakbisV1.WS.CVt
{
    public class VtTakbisAdaParselBilgi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var lVtTable = new VtTable
                               {
                                   ObjeAd = "TAKBISADAPARSELBILGILER",
                               };


            // The variable name differs from the column it holds; the same object is reused in the
            // unique index below, so changing the column here changes it there too.
            var takbisAdaParselBilgi = new VtKolonNumber { ColumnName = "TASINMAZID", Precision = 18, NotNull = true };
            lVtTable.Kolonlar.Add(takbisAdaParselBilgi);

            var takbisMahalle = new VtKolonNumber { ColumnName = "TAKBISMAHALLEID", Precision = 18, NotNull = true };
            lVtTable.Kolonlar.Add(takbisMahalle);


            // NUMCSBMID has no NotNull, so a row may leave it empty; its foreign key (Sira 4) is
            // only checked when a value is present.
            var numcbmb = new VtKolonNumber { ColumnName = "NUMCSBMID", Precision = 18 };
            lVtTable.Kolonlar.Add(numcbmb);

            lVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "NITELIK", Size = 200 });
            lVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MEVKII", Size = 200 });
            lVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "PAFTA", Size = 50 });
            lVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "ADA", Precision = 18 });
            // PARSEL is text of up to 18 characters while ADA is a number, so a parcel value need
            // not be numeric.
            lVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "PARSEL", Size = 18 });
            // Scale 2 keeps two decimals, e.g. an area of 1234.56.
            lVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "ALAN", Precision = 18, Scale = 2 });

            lVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DURUM", Size = 10 });

            // Column order is TAKBISMAHALLEID then TASINMAZID: pairs (5, 100) and (6, 100) can
            // coexist, but a second (5, 100) is rejected.
            var takbisAdaParselUIndex = new VtUIndex
                              {
                                  Sira = 1,
                                  Kolonlar = new List<VtKolon> { takbisMahalle, takbisAdaParselBilgi }
                              };
            lVtTable.Indexler.Add(takbisAdaParselUIndex);


            // IlkKayitKullaniciId and SonKayitKullaniciId come from VtTable itself, not from
            // Kolonlar; both point at SERVISKULLANICI.ID.
            var ilkKayitKullaniciId = new VtKisitlamaForeignKey
                             {
                                 Sira = 1,
                                 TabloKolon = lVtTable.IlkKayitKullaniciId,
                                 RefTablo = "SERVISKULLANICI",
                                 RefKolon = "ID"
                             };
            lVtTable.Kisitlamalar.Add(ilkKayitKullaniciId);

            var sonKayitKullaniciId = new VtKisitlamaForeignKey
                             {
                                 Sira = 2,
                                 TabloKolon = lVtTable.SonKayitKullaniciId,
                                 RefTablo = "SERVISKULLANICI",
                                 RefKolon = "ID"
                             };
            lVtTable.Kisitlamalar.Add(sonKayitKullaniciId);

            var takbisMahalleForeign = new VtKisitlamaForeignKey
                             {
                                 Sira = 3,
                                 TabloKolon = takbisMahalle,
                                 RefTablo = "TAKBISMAHALLE",
                                 RefKolon = "ID"
                             };
            lVtTable.Kisitlamalar.Add(takbisMahalleForeign);


            var numcbmForeign = new VtKisitlamaForeignKey
                             {
                                 Sira = 4,
                                 TabloKolon = numcbmb,
                                 RefTablo = "NUMCSBM",
                                 RefKolon = "ID"
                             };
            lVtTable.Kisitlamalar.Add(numcbmForeign);

            return lVtTable;
        }
    }
}
