/*
 * Describes YAZIENCUMENPERSONELTANIM, the person definitions that YAZIENCUMENPERSONEL rows point
 * at. Each row has a required KODU, a name of up to 50 characters, a required title of up to 25
 * characters, and TIP and AKTIF numbers of up to two digits.
 */
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;

namespace EncumenMeclis.WS.CVt
{
    public class VtEncumenPersonelTanim : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable()
            {
                ObjeAd = "YAZIENCUMENPERSONELTANIM"
            };
            // The local named model holds the KODU column; it is kept so that the unique index can
            // reference the same object.
            var model = new VtKolonNumber { 
                    ColumnName = "KODU", 
                    Precision = 18, 
                    NotNull = true 
                };
            table.Kolonlar.Add(model);
            table.Kolonlar.Add(new VtKolonVarChar2 {
                ColumnName = "ADISOYADI",
                Size = 50
            });
            // UNVANI here is required and capped at 25 characters, while YAZIENCUMENPERSONEL
            // stores its own UNVANI of up to 30 characters.
            table.Kolonlar.Add(new VtKolonVarChar2 {
                ColumnName = "UNVANI",
                Size = 25,
                NotNull = true
            });
            table.Kolonlar.Add(new VtKolonNumber {
                ColumnName = "TIP",
                Precision = 2,
            });
            table.Kolonlar.Add(new VtKolonNumber {
                ColumnName = "AKTIF",
                Precision = 2,
            });
            // This is a single-column unique index, so each KODU value may occur only once in the
            // table, whatever its TIP or AKTIF.
            table.Indexler.Add(new VtUIndex {
                Sira=1,
                Kolonlar = new System.Collections.Generic.List<VtKolon>{model}
            });
            
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey {
                Sira=1,
                TabloKolon = table.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey {
                Sira=2,
                TabloKolon = table.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            return table;
        }
    }
}
