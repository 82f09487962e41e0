/*
 * Describes a table named MAKSNUMARATAJTIP that has a single text column, AD, of size 100, and
 * returns it as a VtTable.
 */
namespace Numarataj.WS.CVt
{
    /// <summary>
    /// Maks Numarataj Tip Tablosu
    /// </summary>
    public class VtMaksNumaratajTip : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable tbl = new BelmeRo.Lib.Vt.VtTable
            {
                ObjeAd = "MAKSNUMARATAJTIP"
            };
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "AD", Size = 100 });
            return tbl;
        }
    }
}
