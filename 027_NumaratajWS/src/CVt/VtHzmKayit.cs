using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    /// <summary>
    /// Service records (HZMKAYIT) in their plainest form: only the street each record stands on,
    /// with the standard id and audit columns. NumSokakBirlestirmeSV moves them from the merged
    /// street to the kept one; no part defines the table otherwise.
    /// </summary>
    public class VtHzmKayit : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable { ObjeAd = "HZMKAYIT" };
            VtKolon numCsbmId = new VtKolonNumber { ColumnName = "NUMCSBMID", Precision = 18 };
            t.Kolonlar.Add(numCsbmId);
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = numCsbmId, RefTablo = "NUMCSBM", RefKolon = "ID" });
            return t;
        }
    }
}
