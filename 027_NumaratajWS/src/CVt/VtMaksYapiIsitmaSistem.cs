/*
 * Builds a description of one table named MAKSYAPIISITMASISTEM as plain data rather than as SQL.
 * The single method creates a VtTable and fills its Kolonlar with twelve VtKolonVarChar2 columns:
 * eleven of Size 50 and ACIKLAMA of Size 250. The class holds no state, so a caller working
 * through IVtObje can request the description at any time, as often as it likes.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    /// <summary>
    /// Fulfils IVtObje only by supplying the table description; with no fields, one instance can
    /// serve any number of calls.
    /// </summary>
    public class VtMaksYapiIsitmaSistem:IVtObje
    {
        /// <summary>
        /// Returns a new VtTable on each call, typed as the base VtObje, so editing one returned
        /// object leaves later results untouched.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // Kolonlar uses a nested collection initializer without new, which in C# calls Add on
            // the collection the VtTable already holds, so that property must be non-null once the
            // object is constructed; columns go in in the order written.
            return new VtTable
            {
                ObjeAd = "MAKSYAPIISITMASISTEM",
                Kolonlar =
                {
                    new VtKolonVarChar2
                    {
                        // Each entry sets only ColumnName and Size, so every other column property
                        // keeps whatever default VtKolonVarChar2 gives it.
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
