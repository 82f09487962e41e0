/*
 * Supplies the schema of the table MAKSYAPITESISAT through IVtObje. The one method returns a
 * VtTable whose Kolonlar list holds twelve VtKolonVarChar2 entries. These carry the same names and
 * sizes as the other tables in this folder, with ACIKLAMA at 250 and the rest at 50. The type
 * keeps no state between calls.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    /// <summary>
    /// Stateless implementation of IVtObje; creating several instances or reusing one gives the
    /// same result.
    /// </summary>
    public class VtMaksYapiTesisat:IVtObje
    {
        /// <summary>
        /// Every call constructs a new VtTable and new column objects, returned as VtObje, so
        /// results are never shared between callers.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // The initializer for Kolonlar adds to an existing collection rather than replacing
            // it, so VtTable must create that collection itself; column order follows the listing
            // below.
            return new VtTable
            {
                ObjeAd = "MAKSYAPITESISAT",
                Kolonlar =
                {
                    new VtKolonVarChar2
                    {
                        // Only ColumnName and Size are set on each column; any other property
                        // keeps its VtKolonVarChar2 default, the same as in the sibling tables.
                        ColumnName = "OBJECTID",
                        Size = 50,
                    },                     
                    new VtKolonVarChar2
                    {
                        ColumnName = "GUID",
                        Size = 50,
                    },                     
                    new VtKolonVarChar2
                    {
                        ColumnName = "YAPIKIMLIKNO",
                        Size = 50,
                    },                     
                    new VtKolonVarChar2
                    {
                        ColumnName = "YAPIID",
                        Size = 50,
                    },                     
                    new VtKolonVarChar2
                    {
                        ColumnName = "DIGERYAPIID",
                        Size = 50,
                    }, 
                    new VtKolonVarChar2
                    {
                        ColumnName = "TIP",
                        Size = 50,
                    },                     
                    new VtKolonVarChar2
                    {
                        ColumnName = "OLUSTURMATARIHI",
                        Size = 50,
                    },                     
                    new VtKolonVarChar2
                    {
                        ColumnName = "DEGISTIRMETARIHI",
                        Size = 50,
                    }, 
                    new VtKolonVarChar2
                    {
                        ColumnName = "OLUSTURAN",
                        Size = 50,
                    },                     
                    new VtKolonVarChar2
                    {
                        ColumnName = "DEGISTIREN",
                        Size = 50,
                    }, 
                    new VtKolonVarChar2
                    {
                        ColumnName = "ACIKLAMA",
                        Size = 250,
                    },                     
                    new VtKolonVarChar2
                    {
                        ColumnName = "GLOBALID",
                        Size = 50,
                    },                     
                },
            };
        }
    }
}
