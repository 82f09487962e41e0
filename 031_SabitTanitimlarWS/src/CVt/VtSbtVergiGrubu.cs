/*
 * Builds the SBTVERGIGRUBU table description: a required 18-digit KODU, an optional ADI of size
 * 200, an index on KODU alone, and foreign keys from the two record-user columns to
 * SERVISKULLANICI.ID.
 */
namespace SabitTanitimlar.WS.CVt
{
    using BelmeRo.Lib.Vt;
    /// <summary>
    ///0-18 SABİT TANITIM İŞLEMLERİ
    /// </summary>
    public class VtSbtVergiGrubu : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable _ = new VtTable() { ObjeAd = "SBTVERGIGRUBU" };
            var kolonKODU = new VtKolonNumber() { ColumnName = "KODU", Precision = 18, NotNull = true };
            _.Kolonlar.Add(kolonKODU);
            var kolonADI = new VtKolonVarChar2() { ColumnName = "ADI", Size = 200 };
            _.Kolonlar.Add(kolonADI);
            _.Indexler.Add(new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<VtKolon>
                 {
                     kolonKODU,
                 }
            });
            // The constraint Sira values follow the same order as in the sibling tables, with
            // IlkKayitKullaniciId first and SonKayitKullaniciId second.
            _.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = _.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            _.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = _.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return _;
        }
    }
}
