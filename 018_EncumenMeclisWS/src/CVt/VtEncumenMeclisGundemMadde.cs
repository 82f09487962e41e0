/*
 * Describes YAZIGUNDEMMADDE, the item rows of an agenda. Each row has a required
 * YAZIENCUMENGUNDEMID that points at YAZIENCUMENGUNDEM.ID, an optional item number and item text
 * of up to 4000 characters, plus the two audit foreign keys to SERVISKULLANICI.
 */
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;

namespace EncumenMeclis.WS.CVt
{   
    public class VtEncumenMeclisGundemMadde : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable()
            {
                ObjeAd = "YAZIGUNDEMMADDE"
            };
            // This column is kept in a local because the third foreign key must reference this
            // same column object.
            var yaziEncumenGundemId = new VtKolonNumber { 
                    ColumnName = "YAZIENCUMENGUNDEMID", 
                    Precision = 18, 
                    NotNull = true 
                };
            table.Kolonlar.Add(yaziEncumenGundemId);
            table.Kolonlar.Add(new VtKolonNumber { 
                    ColumnName = "GUNDEMNO", 
                    Precision = 5
                });
            table.Kolonlar.Add(new VtKolonVarChar2 {
                ColumnName = "GUNDEMMADDESI",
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
            
            // This ties every item to an existing agenda row, so YAZIENCUMENGUNDEM has to exist
            // before this constraint can be created; VtOlustur lists it earlier for that reason.
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey {
                Sira=3,
                TabloKolon = yaziEncumenGundemId,
                RefTablo = "YAZIENCUMENGUNDEM",
                RefKolon = "ID"
            });
            
            return table;
        }
    }
}
