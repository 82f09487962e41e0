/*
 * Describes YAZIENCUMENPARAMETRE, a table with two binary columns, FORM1 and FORM2. It has no
 * index and no key of its own apart from the two audit foreign keys.
 */
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;

namespace EncumenMeclis.WS.CVt
{   
    public class VtEncumenParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable()
            {
                ObjeAd = "YAZIENCUMENPARAMETRE"
            };
           
            table.Kolonlar.Add(new VtKolonBlob {
                ColumnName = "FORM1" 
            });
            table.Kolonlar.Add(new VtKolonBlob {
                ColumnName = "FORM2" 
            });
            
            // IlkKayitKullaniciId and SonKayitKullaniciId are properties of the VtTable itself, so
            // they are used as foreign key sources here without being added to Kolonlar.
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
