/*
 * Describes the YAZIENCUMEN decision table as a VtTable, with its columns, one unique index and
 * two foreign keys, and returns it through IVtObje.DorlezaVtObje. The report queries read this
 * table and filter on YIL, KARARTIPI, KONUSU, KARAROZU, KARARTEXT, KARARTARIHI and SBTBIRIMID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace EncumenMeclis.WS.CVt
{
    public class VtYaziEncumen: IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable VtT = new VtTable { ObjeAd = "YAZIENCUMEN" };
            // YIL, KODU and KARARTIPI are required because together they form the unique key
            // below.
            VtT.Kolonlar.Add(new VtKolonNumber { ColumnName = "YIL", Precision = 4, NotNull = true });
            VtT.Kolonlar.Add(new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true });
            VtT.Kolonlar.Add(new VtKolonNumber { ColumnName = "KARARTIPI", Precision = 18, NotNull = true });
            VtT.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KONUSU", Size = 3000 });
            VtT.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KARAROZU", Size = 3000 });
            VtT.Kolonlar.Add(new VtKolonNumber { ColumnName = "SBTBIRIMID", Precision = 18 });
            VtT.Kolonlar.Add(new VtKolonDate { ColumnName = "KARARTARIHI" });
            // KARAR holds binary content, while KARARTEXT holds the text that the report's content
            // filter searches.
            VtT.Kolonlar.Add(new VtKolonBlob { ColumnName = "KARAR" });
            VtT.Kolonlar.Add(new VtKolonClob { ColumnName = "KARARTEXT" });
            VtT.Kolonlar.Add(new VtKolonNumber { ColumnName = "OTURUM", Precision = 18 });
            VtT.Kolonlar.Add(new VtKolonNumber { ColumnName = "BIRLESIM", Precision = 18 });
            VtT.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DONEM", Size = 20 });
            VtT.Kolonlar.Add(new VtKolonNumber { ColumnName = "GIZLILIK", Precision = 1 });
            VtT.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KATILANLAR", Size = 3000 });
            VtT.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KATILMAYANLAR", Size = 3000 });
            VtT.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "GUNDEMNO", Size = 50 });


            // Allows one row per (KARARTIPI, YIL, KODU). A code may therefore repeat across types,
            // so code 5 can exist as both type 1 and type 2 in the same year. The lookups match
            // ColumnName exactly, so renaming a column above must be mirrored here.
            VtT.Indexler.Add(new VtUIndex
            {
                Sira = 1,
                Kolonlar = new List<VtKolon>
                {
                    VtT.Kolonlar.Find(k => k.ColumnName == "KARARTIPI"),
                    VtT.Kolonlar.Find(k => k.ColumnName == "YIL"),
                    VtT.Kolonlar.Find(k => k.ColumnName == "KODU")
                }
            });

            // The columns given by IlkKayitKullaniciId and SonKayitKullaniciId must each reference
            // SERVISKULLANICI.ID, and Sira numbers the two constraints.
            VtT.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = VtT.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            VtT.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = VtT.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });


            return VtT;
        }
    }
}
