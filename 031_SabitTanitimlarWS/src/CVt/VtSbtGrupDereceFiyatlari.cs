/*
 * Builds the SBTGRUPDERECEFIYATLARI table description. It stores a FIYATI value for each
 * combination of YILI, GRUP and DERECE, has one index over those three columns, and adds two
 * foreign keys from the table's record-user columns to SERVISKULLANICI.ID.
 */
namespace SabitTanitimlar.WS.CVt
{
    using BelmeRo.Lib.Vt;
    /// <summary>
    /// İŞLETME KAYIT BELGESİ
    /// </summary>
    public class VtSbtGrupDereceFiyatlari : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable _ = new VtTable() { ObjeAd = "SBTGRUPDERECEFIYATLARI" };
            // Only the three indexed columns are NotNull. YILI takes four digits, and GRUP and
            // DERECE take two each.
            var kolonYILI = new VtKolonNumber() { ColumnName = "YILI", Precision = 4, NotNull = true };
            _.Kolonlar.Add(kolonYILI);
            var kolonGRUP = new VtKolonNumber() { ColumnName = "GRUP", Precision = 2, NotNull = true };
            _.Kolonlar.Add(kolonGRUP);
            var kolonDERECE = new VtKolonNumber() { ColumnName = "DERECE", Precision = 2, NotNull = true };
            _.Kolonlar.Add(kolonDERECE);
            // FIYATI has Precision 18 and Scale 2, so it keeps two decimal places, and it may be
            // left empty.
            _.Kolonlar.Add(new VtKolonNumber() { ColumnName = "FIYATI", Precision = 18, Scale = 2 });
            _.Indexler.Add(new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<VtKolon>
                 {
                     kolonYILI,
                     kolonGRUP,
                     kolonDERECE,
                 }
            });
            // IlkKayitKullaniciId and SonKayitKullaniciId belong to the VtTable itself and are not
            // added in this method. Sira numbers these constraints 1 and 2.
            _.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = _.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            _.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = _.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return _;
        }
    }
}
