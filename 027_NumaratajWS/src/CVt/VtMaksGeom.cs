/*
 * Describes a table named MAKSGEOM with seven columns through DorlezaVtObje, returning a new
 * VtTable on each call. GUID is the only NotNull column, and no index is listed.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtMaksGeom : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            // X and Y are declared as text columns of size 50 rather than numeric ones.
            VtTable Tablo = new VtTable()
            {
                ObjeAd = "MAKSGEOM",
                Kolonlar =
                {                  
                    new VtKolonVarChar2(){ ColumnName = "GUID", Size = 50, NotNull = true},
                    new VtKolonNumber(){ ColumnName = "TIP", Precision = 4},
                    new VtKolonVarChar2(){ ColumnName = "AD", Size = 100 },
                    new VtKolonNumber(){ ColumnName = "KIMLIKNO", Precision = 18},
                    new VtKolonVarChar2(){ ColumnName = "X", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "Y", Size = 50 },
                    new VtKolonDate(){ ColumnName = "KAYITTARIH" }
                }
            };
            return Tablo;
        }

    }
}
