/*
 * Builds the SBTRAYICGIDECEGIYER table description: a required five-digit KODU, an optional ADI of
 * size 200, one index on KODU alone, and foreign keys from the table's two record-user columns to
 * SERVISKULLANICI.ID.
 */
namespace SabitTanitimlar.WS.CVt
{
    using BelmeRo.Lib.Vt;
    /// <summary>
    ///0-122 SABİT TANITIM İŞLEMLERİ
    /// </summary>
    public class VtSbtTapuRayicGidecegiYer : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // The ObjeAd is SBTRAYICGIDECEGIYER, which has no Tapu part, even though the class
            // name VtSbtTapuRayicGidecegiYer does.
            VtTable _ = new VtTable() { ObjeAd = "SBTRAYICGIDECEGIYER" };
            var kolonKODU = new VtKolonNumber() { ColumnName = "KODU", Precision = 5, NotNull = true };
            _.Kolonlar.Add(kolonKODU);
            _.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADI", Size = 200 });
            _.Indexler.Add(new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<VtKolon>
                 {
                     kolonKODU,
                 }
            });
            _.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = _.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            _.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = _.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return _;
        }
    }
}
