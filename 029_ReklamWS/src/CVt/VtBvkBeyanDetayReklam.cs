/*
 * Describes one database table as a VtTable and returns it through the IVtObje method
 * DorlezaVtObje. It names the table, renames the Id column that VtTable already has, adds seven
 * date, number and text columns, and declares three foreign keys. Nothing is written to a database
 * here; the returned object only carries the definition.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtBvkBeyanDetayReklam: IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vtTabloBvkBeyanDetayReklam = new VtTable() { ObjeAd = "BVKBEYANDETAYREKLAM" };
            // Id is not added to Kolonlar. Renaming it makes this table's own key the BVKBEYANID
            // column, which the third foreign key below links to BVKBEYAN.ID.
            vtTabloBvkBeyanDetayReklam.Id.ColumnName = "BVKBEYANID";
            vtTabloBvkBeyanDetayReklam.Kolonlar.Add(new VtKolonDate() { ColumnName = "UYGUNLUKBELGESITARIHI" });
            vtTabloBvkBeyanDetayReklam.Kolonlar.Add(new VtKolonNumber() { ColumnName = "UYGUNLUKBELGESINO", Precision = 18 });
            vtTabloBvkBeyanDetayReklam.Kolonlar.Add(new VtKolonDate() { ColumnName = "TUTANAKTARIHI" });
            vtTabloBvkBeyanDetayReklam.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TUTANAKNO", Precision = 18 });
            vtTabloBvkBeyanDetayReklam.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BEYANYERINDEKONTROLEDILDIMI", Precision = 11 });
            vtTabloBvkBeyanDetayReklam.Kolonlar.Add(new VtKolonDate() { ColumnName = "YERINDEKONTROLTARIHI" });
            vtTabloBvkBeyanDetayReklam.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YERINDEKONTROLACIKLAMA", Size = 250 });
            // Sira 1 and 2 link the IlkKayitKullaniciId and SonKayitKullaniciId columns, which
            // VtTable supplies, to SERVISKULLANICI.ID.
            vtTabloBvkBeyanDetayReklam.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = vtTabloBvkBeyanDetayReklam.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtTabloBvkBeyanDetayReklam.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = vtTabloBvkBeyanDetayReklam.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtTabloBvkBeyanDetayReklam.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = vtTabloBvkBeyanDetayReklam.Id, RefTablo = "BVKBEYAN", RefKolon = "ID" });
            return vtTabloBvkBeyanDetayReklam;
        }
    }
}
