/*
 * Describes the TOPLUSMSMESAJPARAMETRE table. It has a required 18-digit KODU, a required
 * 500-character ACIKLAMA and an index on KODU. Foreign keys tie its first and last record user
 * columns to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtTopluSmsMesajParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vt = new VtTable();
            vt.ObjeAd = "TOPLUSMSMESAJPARAMETRE";
            vt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KODU", Precision = 18, NotNull = true });  
            vt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 500, NotNull = true });
            // Kolonlar[0] is KODU only because it is added first, so reordering the Add calls
            // would move the index to another column.
            vt.Indexler.Add(new VtIndex() { Sira = 2, Kolonlar = new System.Collections.Generic.List<VtKolon>() { vt.Kolonlar[0] } });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return vt;
        }
    }
}
