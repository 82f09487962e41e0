/*
 * Builds the SBTMUAFIYET table description with one row per pair of KODU and BEYANTIPI, the pair
 * the Sira 1 index covers in that order. The other columns are all optional: ADI and UYARIACILAMA
 * texts of size 200, INDIRIMORANI and INDIRIMTUTARI with two decimals, and the shorter
 * KOYDENMAHALLLEDONUS, MUAFSURE and UYARIADET numbers. The two record-user columns of the VtTable
 * are tied to SERVISKULLANICI.ID.
 */
namespace SabitTanitimlar.WS.CVt
{
    using BelmeRo.Lib.Vt;
    /// <summary>
    ///0-124 SABİT TANITIM İŞLEMLERİ
    /// </summary>
    public class VtSbtMuafiyet : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable _ = new VtTable() { ObjeAd = "SBTMUAFIYET" };
            // KODU and BEYANTIPI are both 18-digit NotNull columns, the only ones here that must
            // be filled. They are held in locals for the index list.
            var kolonKODU = new VtKolonNumber() { ColumnName = "KODU", Precision = 18, NotNull = true };
            _.Kolonlar.Add(kolonKODU);
            var kolonBEYANTIPI = new VtKolonNumber() { ColumnName = "BEYANTIPI", Precision = 18, NotNull = true };
            _.Kolonlar.Add(kolonBEYANTIPI);
            _.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADI", Size = 200 });
            // Precision 18 with Scale 2 keeps two decimal places, so a value is stored in a form
            // such as 12.50.
            _.Kolonlar.Add(new VtKolonNumber() { ColumnName = "INDIRIMORANI", Precision = 18, Scale = 2 });
            _.Kolonlar.Add(new VtKolonNumber() { ColumnName = "INDIRIMTUTARI", Precision = 18, Scale = 2 });
            // KOYDENMAHALLLEDONUS allows nine digits, and MUAFSURE and UYARIADET allow four. None
            // of them sets a Scale.
            _.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KOYDENMAHALLLEDONUS", Precision = 9 });
            _.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MUAFSURE", Precision = 4 });
            _.Kolonlar.Add(new VtKolonNumber() { ColumnName = "UYARIADET", Precision = 4 });
            _.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "UYARIACILAMA", Size = 200 });
            _.Indexler.Add(new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<VtKolon>
                 {
                     kolonKODU,
                     kolonBEYANTIPI,
                 }
            });
            _.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = _.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            _.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = _.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return _;
        }
    }
}
