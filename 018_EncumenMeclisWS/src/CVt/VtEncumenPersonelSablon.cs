/*
 * Describes YAZIENCUMENPERSONELSABLON, whose rows have a required KODU, a required parent id in
 * the ENCUMENID column, an optional TIP and a name of up to 25 characters. The local named
 * yaziEncumenId holds the ENCUMENID column, which the third foreign key ties to YAZIENCUMEN.ID. A
 * unique index governs the TIP and KODU pair.
 */
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;

namespace EncumenMeclis.WS.CVt
{   
    public class VtEncumenPersonelSablon : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable()
            {
                ObjeAd = "YAZIENCUMENPERSONELSABLON"
            };
            //kodu-yaziEncumenId-tip 
            var kodu = new VtKolonNumber { 
                    ColumnName = "KODU", 
                    Precision = 18, 
                    NotNull = true 
                };
            var yaziEncumenId = new VtKolonNumber { 
                    ColumnName = "ENCUMENID", 
                    Precision = 18, 
                    NotNull = true 
                };
            // TIP is left nullable, unlike KODU and ENCUMENID.
            var tip = new VtKolonNumber { 
                    ColumnName = "TIP", 
                    Precision = 2
                };
            table.Kolonlar.Add(kodu);
            table.Kolonlar.Add(yaziEncumenId);
            table.Kolonlar.Add(tip);
            table.Kolonlar.Add(new VtKolonVarChar2 {
                ColumnName = "ADI",
                Size = 25,
            });
            // Uniqueness is on TIP then KODU, and ENCUMENID is not part of it. For example, KODU 7
            // may appear once under TIP 1 and once under TIP 2, but two rows with TIP 1 and KODU 7
            // are refused even when their ENCUMENID values differ.
            table.Indexler.Add(new VtUIndex {
                Sira=1,
                Kolonlar = new System.Collections.Generic.List<VtKolon>{tip,kodu}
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
            
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey {
                Sira=3,
                TabloKolon = yaziEncumenId,
                RefTablo = "YAZIENCUMEN",
                RefKolon = "ID"
            });
            
            return table;
        }
    }
}
