/*
 * Describes a one-column object named MAKSYAPITIP through the IVtObje contract, holding only an AD
 * text column of Size 100.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtMaksYapiTip : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            return new VtTable
            {
                ObjeAd = "MAKSYAPITIP",
                Kolonlar =
                {
                    new VtKolonVarChar2
                    {
                        ColumnName="AD",Size=100
                    }
                }
            };
        }
    }
}
