/*
 * Describes the MAKSVERSIYON table and returns it as a VtTable with three columns in a fixed
 * order: numeric TIP at precision 2, text TIPADI of size 30, and numeric SONVERSIYON at precision
 * 18.
 */
namespace Numarataj.WS.CVt
{ 
    public class VtMaksVersiyon : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable tbl = new BelmeRo.Lib.Vt.VtTable
            {
                ObjeAd = "MAKSVERSIYON"
            };
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "TIP", Precision = 2 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "TIPADI", Size = 30 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "SONVERSIYON", Precision = 18 });
            return tbl;
        }
    }
}
