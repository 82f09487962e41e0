/*
 * Builds the SBTGRUPDERECEKADEME table description. One index covers SBTFAALIYETTURUID, TIP and
 * SIRA in that order, and each row also holds the optional BSLKADEME, BTSKADEME, GRUP and DERECE
 * numbers. As in the sibling tables, the two record-user columns get foreign keys to
 * SERVISKULLANICI.ID.
 */
namespace SabitTanitimlar.WS.CVt
{
    using BelmeRo.Lib.Vt;
    /// <summary>
    /// İŞLETME KAYIT BELGESİ
    /// </summary>
    public class VtSbtGrupDereceKademe : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable _ = new VtTable() { ObjeAd = "SBTGRUPDERECEKADEME" };
            // The three key columns are NotNull and are kept in locals so the index list can reuse
            // the same objects. SBTFAALIYETTURUID takes 18 digits, TIP takes one digit and SIRA
            // takes two.
            var kolonSBTFAALIYETTURUID = new VtKolonNumber() { ColumnName = "SBTFAALIYETTURUID", Precision = 18, NotNull = true };
            _.Kolonlar.Add(kolonSBTFAALIYETTURUID);
            var kolonTIP = new VtKolonNumber() { ColumnName = "TIP", Precision = 1, NotNull = true };
            _.Kolonlar.Add(kolonTIP);
            var kolonSIRA = new VtKolonNumber() { ColumnName = "SIRA", Precision = 2, NotNull = true };
            _.Kolonlar.Add(kolonSIRA);
            // The four remaining columns have no NotNull flag. BSLKADEME and BTSKADEME take up to
            // 18 digits. GRUP and DERECE take one digit each here, which is narrower than the
            // two-digit columns of the same names in SBTGRUPDERECEFIYATLARI.
            _.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BSLKADEME", Precision = 18 });
            _.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BTSKADEME", Precision = 18 });
            _.Kolonlar.Add(new VtKolonNumber() { ColumnName = "GRUP", Precision = 1 });
            _.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DERECE", Precision = 1 });
            _.Indexler.Add(new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<VtKolon>
                 {
                     kolonSBTFAALIYETTURUID,
                     kolonTIP,
                     kolonSIRA,
                 }
            });
            _.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = _.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            _.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = _.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return _;
        }
    }
}
