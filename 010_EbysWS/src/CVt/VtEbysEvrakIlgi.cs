/*
 * Describes one database table as a VtTable, built fresh on each call to DorlezaVtObje through the
 * IVtObje interface: four columns, one index on EBYSEVRAKID and two foreign keys to
 * SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Ebys.WS;

namespace Ebys.WS.CVt
{
    public class VtEbysEvrakIlgi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // Kept in a variable so the index below refers to the same column object as the column
            // list.
            var ebysEvrakId = new VtKolonNumber(){ColumnName = "EBYSEVRAKID", Precision = 18, NotNull = true};
            // Only the two ID columns are NotNull; ILGIACIKLAMA and EKLEMETUR may be empty.
            var result = new VtTable()
            {
                ObjeAd = "EBYSEVRAKILGI",
                Kolonlar = 
                {
                    ebysEvrakId,
                    new VtKolonNumber(){ColumnName = "EVRAKREFERANSID", Precision = 18, NotNull = true},
                    new VtKolonVarChar2(){ColumnName = "ILGIACIKLAMA", Size = 3000},
                    new VtKolonNumber(){ColumnName = "EKLEMETUR", Precision = 1},
                },
                Indexler = 
                {
                    new VtIndex(){Sira = 2, Kolonlar = new List<VtKolon>(){ebysEvrakId}},
                }
            };
            // Both user-id columns come from the table object itself, not from the list above.
            result.Kisitlamalar.Add(new VtKisitlamaForeignKey(){Sira = 1, TabloKolon = result.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            result.Kisitlamalar.Add(new VtKisitlamaForeignKey(){Sira = 2, TabloKolon = result.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return result;
        }
    }
}
