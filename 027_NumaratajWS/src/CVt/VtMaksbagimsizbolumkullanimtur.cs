/*
 * Describes a table named MAKSBAGBOLUMKULLANIMTUR, a shorter spelling than the class name, as a
 * new VtTable with one AD text column of up to 100 characters and no index.
 */
using System.Drawing;
using System.Transactions;
using System.Windows.Forms;
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtMaksbagimsizbolumkullanimtur : IVtObje
    {
        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            VtTable ret = new VtTable();
            ret.ObjeAd = "MAKSBAGBOLUMKULLANIMTUR";
            ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "AD", Size = 100 });

            return ret;
        }

        #endregion
    }
}
