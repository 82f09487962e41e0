/*
 * Describes YAZIENCUMENSONUC, the result lines that belong to a YAZIENCUMEN record. Each line has
 * a required parent id, an optional SIRA number, and proposal and decision texts of up to 4000
 * characters each. Besides the two audit keys to SERVISKULLANICI, a third foreign key binds each
 * line to YAZIENCUMEN.ID.
 */
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;

namespace EncumenMeclis.WS.CVt
{   
    public class VtEncumenMeclisSonuc : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable()
            {
                ObjeAd = "YAZIENCUMENSONUC"
            };
            var yaziEncumenId = new VtKolonNumber { 
                    ColumnName = "YAZIENCUMENID", 
                    Precision = 18, 
                    NotNull = true 
                };
            table.Kolonlar.Add(yaziEncumenId);
            // SIRA has no unique index, so two lines of the same parent may share a number.
            table.Kolonlar.Add(new VtKolonNumber { 
                    ColumnName = "SIRA", 
                    Precision = 5
                });
            table.Kolonlar.Add(new VtKolonVarChar2 {
                ColumnName = "TEKLIF",
                Size = 4000
            });
            table.Kolonlar.Add(new VtKolonVarChar2 {
                ColumnName = "KARAR",
                Size = 4000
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
            // The Sira values stay distinct within the table's constraint list: 1 and 2 for the
            // audit columns, and 3 for the parent link.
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
