/*
 * Describes a table named MAKSBAGBOLUMKULLANIMALTTUR with one VARCHAR2(100) column, AD. It is
 * returned as a VtTable through IVtObje, and no key or other columns are declared.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtMaksbagbolumkullanimaltturr : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var vtTable = new VtTable
            {
                ObjeAd = "MAKSBAGBOLUMKULLANIMALTTUR"
            };

            vtTable.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "AD",
                Size = 100
            });

            return vtTable;
        }
    }
}
