/*
 * Builds the SBTUSULSUZLUKFIYATLARI table description, storing FIYATI and UZLASMALIMIT for each
 * pair of YILI and SBTVERGIKALEMIID, the pair the Sira 1 index covers. Besides the two record-user
 * links to SERVISKULLANICI.ID, the SBTVERGIKALEMIID column is tied to SBTVERGIKALEMI.ID.
 */
namespace SabitTanitimlar.WS.CVt
{
    using BelmeRo.Lib.Vt;
    /// <summary>
    ///0-200 SABİT TANITIM İŞLEMLERİ
    /// </summary>
    public class VtSbtUsulsuzlukFiyatlari : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable _ = new VtTable() { ObjeAd = "SBTUSULSUZLUKFIYATLARI" };
            var kolonYILI = new VtKolonNumber() { ColumnName = "YILI", Precision = 4, NotNull = true };
            _.Kolonlar.Add(kolonYILI);
            // SBTVERGIKALEMIID is held in a local because the same column object serves both the
            // index and the third foreign key. Like YILI, it is NotNull.
            var kolonSBTVERGIKALEMIID = new VtKolonNumber() { ColumnName = "SBTVERGIKALEMIID", Precision = 18, NotNull = true };
            _.Kolonlar.Add(kolonSBTVERGIKALEMIID);
            // Both value columns use Precision 18 and Scale 2, and either may be empty.
            _.Kolonlar.Add(new VtKolonNumber() { ColumnName = "FIYATI", Precision = 18, Scale = 2 });
            _.Kolonlar.Add(new VtKolonNumber() { ColumnName = "UZLASMALIMIT", Precision = 18, Scale = 2 });
            _.Indexler.Add(new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<VtKolon>
                 {
                     kolonYILI,
                     kolonSBTVERGIKALEMIID,
                 }
            });
            _.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = _.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            _.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = _.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            _.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = kolonSBTVERGIKALEMIID, RefTablo = "SBTVERGIKALEMI", RefKolon = "ID" });
            return _;
        }
    }
}
