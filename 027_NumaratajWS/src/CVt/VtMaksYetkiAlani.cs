/*
 * Supplies, through the IVtObje contract, a VtTable description named MAKSYETKIALANI whose
 * seventeen columns are all VtKolonVarChar2 entries of Size 50. DorlezaVtObje builds a new
 * description on each call and keeps no state, so callers get independent objects. Unlike the
 * MAKSYOL and MAKSYOLORTAHAT descriptions, no column is marked NotNull and no index is declared.
 * Even the date, number and shape fields are declared as 50-character text columns.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtMaksYetkiAlani : IVtObje
    {
        /// <summary>
        /// Returns a fresh VtTable each time. The Kolonlar block is a collection initializer
        /// written without new, so each entry is passed to Add on the list that VtTable itself
        /// exposes, in the order written.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            return new VtTable
            {
                ObjeAd = "MAKSYETKIALANI",
                Kolonlar =
                {
                    new VtKolonVarChar2
                    {
                        // Column order follows the listing below. The trailing comma after the
                        // last entry is allowed by C# collection initializers and adds no element.
                        ColumnName="OBJECTID",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="GUID",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="AD",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="TIP",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="GLOBALID",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="OLUSTURMATARIHI",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="DEGISTIRMETARIHI",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="KIMLIKNO",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="YETKITIPI",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="YETKILIIDAREKODU",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="OLUSTURAN",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="DEGISTIREN",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="OPERATIONNUMBER",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="OPERATIONDESCRIPTION",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="SE_ANNO_CAD_DATA",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="SHAPE_LENGTH",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="SHAPE_AREA",Size=50
                    },
                }
            };
        }
    }
}
