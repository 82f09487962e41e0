/*
 * Builds the SBTDEGERLER table description as a VtTable with two required five-digit columns,
 * BOLUM and KODU, an optional ADI text of size 100, and one index over BOLUM then KODU.
 */
namespace SabitTanitimlar.WS.CVt
{
    using BelmeRo.Lib.Vt;
    /// <summary>
    ///0-99 SABİT TANITIM İŞLEMLERİ
    /// </summary>
    public class VtSbtDegerler : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable _ = new VtTable() { ObjeAd = "SBTDEGERLER" };
            // BOLUM and KODU are kept in locals because the same column objects are listed again
            // in the index. Unlike the other tables here, this one gets no foreign keys.
            var kolonBOLUM = new VtKolonNumber() { ColumnName = "BOLUM", Precision = 5, NotNull = true };
            _.Kolonlar.Add(kolonBOLUM);
            var kolonKODU = new VtKolonNumber() { ColumnName = "KODU", Precision = 5, NotNull = true };
            _.Kolonlar.Add(kolonKODU);
            _.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADI", Size = 100 });
            _.Indexler.Add(new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<VtKolon>
                 {
                     kolonBOLUM,
                     kolonKODU,
                 }
            });
            return _;
        }
    }
}
