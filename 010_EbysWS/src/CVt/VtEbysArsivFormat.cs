/*
 * Describes the EBYSARSIVFORMAT table as a VtTable schema. It has three columns, a unique index on
 * KODU and another on ADI, and two foreign keys to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
    public class VtEbysArsivFormat : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // KODU and ADI are kept in locals so that the same column objects go into both
            // Kolonlar and the unique indexes.
            var kodu = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            var adi = new VtKolonVarChar2 { ColumnName = "ADI", Size = 150 };

            var vt = new VtTable()
            {
                ObjeAd = "EBYSARSIVFORMAT",
                Kolonlar =
                {
                    kodu,
                    adi,
                    new VtKolonVarChar2{ ColumnName="ACIKLAMA",Size=600 },
                },
                Indexler =
                {
                    new VtUIndex(){ Sira=1, Kolonlar=new List<VtKolon>{ kodu } },
                    new VtUIndex(){ Sira=2, Kolonlar=new List<VtKolon>{ adi } },
                },
            };
            // Added after the initializer because vt cannot be read inside its own object
            // initializer; both columns come from the VtTable itself, not from Kolonlar.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey(){ Sira=1, TabloKolon=vt.IlkKayitKullaniciId,RefTablo="SERVISKULLANICI",RefKolon="ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey(){ Sira=2, TabloKolon=vt.SonKayitKullaniciId,RefTablo="SERVISKULLANICI",RefKolon="ID" });
            return vt;
        }
    }
}
