/*
 * Describes the YAZIENCUMENGUNDEM table as a VtTable and returns it for VtOlustur to create. The
 * table has three required numeric key columns, a meeting place, a date and a time, a binary copy
 * and a text copy of the decision, one composite unique index and two audit foreign keys. The
 * columns that the index needs are held in locals first, so the same VtKolon objects go into both
 * Kolonlar and the index.
 */
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;

namespace EncumenMeclis.WS.CVt
{   
    public class VtEncumenMeclisGundem : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            
            VtTable table = new VtTable()
            {
                ObjeAd = "YAZIENCUMENGUNDEM"
            };
            // Precision 4 caps the year at four digits, so the largest value is 9999.
            var yil = new VtKolonNumber { 
                    ColumnName = "YIL", 
                    Precision = 4, 
                    NotNull = true 
                };
            var kodu = new VtKolonNumber { 
                    ColumnName = "KODU", 
                    Precision = 18, 
                    NotNull = true 
                };
            var kararTipi = new VtKolonNumber { 
                    ColumnName = "KARARTIPI", 
                    Precision = 18, 
                    NotNull = true 
                };
            // It is declared here but added only after SAAT, so KARAR comes after the date and
            // time columns in Kolonlar.
            var karar = new VtKolonBlob { 
                ColumnName = "KARAR" 
            };                
            table.Kolonlar.Add(yil);
            table.Kolonlar.Add(kodu);
            table.Kolonlar.Add(kararTipi);
            table.Kolonlar.Add(new VtKolonVarChar2 {
                ColumnName = "TOPLANTIYERI",
                Size = 500
            });
            table.Kolonlar.Add(new VtKolonDate {
                ColumnName = "TARIHI"
            });
            table.Kolonlar.Add(new VtKolonVarChar2 {
                ColumnName = "SAAT",
                Size = 10
            });
            table.Kolonlar.Add(karar);
            table.Kolonlar.Add(new VtKolonClob {
                ColumnName = "KARARTEXT"
            });
            // Uniqueness is on the KARARTIPI, YIL, KODU triple in that order. The same KODU may
            // repeat under another year or another decision type, but not twice with both of them
            // equal.
            table.Indexler.Add(new VtUIndex {
                Sira=1,
                Kolonlar = new System.Collections.Generic.List<VtKolon>{kararTipi,yil,kodu}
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
