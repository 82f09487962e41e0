/*
 * Describes the BVKBEYANDETAYEMANET table for the Vt library as a VtTable whose Id column is
 * renamed BVKBEYANID, with four data columns and three foreign keys numbered by Sira.
 */
using BelmeRo.Lib.Vt;

namespace Emanet.WS.CVt
{
    public class VtBvkBeyanDetayEmanet : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var vt = new VtTable
            {
                ObjeAd = "BVKBEYANDETAYEMANET",
                Id = { ColumnName = "BVKBEYANID" },
                Kolonlar = {         new VtKolonVarChar2   { ColumnName = "BELGENO", Size = 50},
                                     new VtKolonDate       { ColumnName = "EMANETTARIHI"},
                                     new VtKolonNumber     { ColumnName = "MATRAH", Precision = 18, Scale = 2},                                     
                                     new VtKolonVarChar2   { ColumnName = "ILGILI", Size = 100}
                }
            };

            // IlkKayitKullaniciId and SonKayitKullaniciId belong to VtTable itself, not to
            // Kolonlar. Any non-null value in them must exist in SERVISKULLANICI.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // The key column also references BVKBEYAN.ID, so each row points to an existing
            // BVKBEYAN. V_EMANETTAHAKKUK joins on this same column.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = vt.Id, RefTablo = "BVKBEYAN", RefKolon = "ID" });

            return vt;
        }
    }
}
