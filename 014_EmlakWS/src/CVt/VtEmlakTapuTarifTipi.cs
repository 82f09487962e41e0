/*
 * Builds the EMLAKTAPUTARIFTIPI table description with the columns KODU, ADI and TURU, where KODU
 * is required and unique, and returns it through DorlezaVtObje.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Emlak.WS.CVt
{
    public class VtEmlakTapuTarifTipi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vt = new VtTable
            {
                ObjeAd = @"EMLAKTAPUTARIFTIPI",
            };

            /****************************KOLONLAR**************************************/
            VtKolon KODU = new VtKolonNumber { ColumnName = @"KODU", Precision = 5, NotNull = true };
            // KODU is kept in a local so the unique index below uses the same column object. With
            // Precision 5, KODU takes at most five digits.
            vt.Kolonlar.Add(KODU);
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"ADI", Size = 100 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = @"TURU", Precision = 1 });

            /****************************INDEXLER**************************************/
            vt.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { KODU } });

            /****************************KISITLAMALAR**************************************/
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // Only the two keys to SERVISKULLANICI on VtTable's own columns are declared here;
            // none of the columns added in this method references another table.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return vt;
        }
    }
}
