/*
 * Describes the MAKSBAGIMSIZBOLUMDURUM table as a new VtTable holding only an AD text column of up
 * to 100 characters, with no index and no NotNull column.
 */
using System.Drawing;
using System.Transactions;
using System.Windows.Forms;
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtMaksbagimsizbolumdurum : IVtObje
    {
        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            VtTable ret = new VtTable();
            ret.ObjeAd = "MAKSBAGIMSIZBOLUMDURUM";
            ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "AD", Size = 100 });

            return ret;
        }

        #endregion
    }
}
