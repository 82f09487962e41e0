/*
 * Describes YAZIENCUMENPERSONEL, which links a defined person in YAZIENCUMENPERSONELTANIM to a
 * YAZIENCUMEN record. It also holds a title of up to 30 characters and two small numeric fields,
 * TIP and IMZAATACAK. Both link columns are required and kept in locals, so the same objects serve
 * as columns and as foreign key sources. The table has four foreign keys and no index.
 */
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;

namespace EncumenMeclis.WS.CVt
{   
    public class VtEncumenPersonel : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable()
            {
                ObjeAd = "YAZIENCUMENPERSONEL"
            };
            var yaziEncumenPersonelTanimId = new VtKolonNumber { 
                    ColumnName = "YAZIENCUMENPERSONELTANIMID", 
                    Precision = 18, 
                    NotNull = true 
                };
            var yaziEncumenId = new VtKolonNumber { 
                    ColumnName = "YAZIENCUMENID", 
                    Precision = 18, 
                    NotNull = true 
                };
            table.Kolonlar.Add(yaziEncumenPersonelTanimId);
            table.Kolonlar.Add(yaziEncumenId);
            table.Kolonlar.Add(new VtKolonVarChar2 {
                ColumnName = "UNVANI",
                Size = 30
            });
            // Precision 2 limits TIP and IMZAATACAK to at most two digits, so the largest value is
            // 99.
            table.Kolonlar.Add(new VtKolonNumber {
                ColumnName = "TIP",
                Precision = 2,
            });
            table.Kolonlar.Add(new VtKolonNumber {
                ColumnName = "IMZAATACAK",
                Precision = 2,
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
            
            // This constraint needs YAZIENCUMENPERSONELTANIM to be created first, which is why
            // VtOlustur puts VtEncumenPersonelTanim at the head of its list.
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey {
                Sira=3,
                TabloKolon = yaziEncumenPersonelTanimId,
                RefTablo = "YAZIENCUMENPERSONELTANIM",
                RefKolon = "ID"
            });
            // No unique index covers the two link columns, so the same person may be attached to
            // one YAZIENCUMEN record more than once.
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey {
                Sira=4,
                TabloKolon = yaziEncumenId,
                RefTablo = "YAZIENCUMEN",
                RefKolon = "ID"
            });
            return table;
        }
    }
}
