/*
 * Returns a new table description for MAKSYAPIDURUM that holds a single text column, AD, of size
 * 100, and nothing else.
 */
namespace Numarataj.WS.CVt
{
    public class VtMaksYapiDurum : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable dorlezaObje = new BelmeRo.Lib.Vt.VtTable() { ObjeAd = "MAKSYAPIDURUM" };

            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "AD", Size = 100 });

            return dorlezaObje;
        }
    }
}
