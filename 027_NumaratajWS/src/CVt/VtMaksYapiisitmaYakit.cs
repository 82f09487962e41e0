/*
 * Produces the description of the table MAKSYAPIISITMAYAKIT, a VtTable with twelve VtKolonVarChar2
 * columns. ObjeAd is spelled in full capitals while the class name mixes case; the table name
 * comes only from this string, not from the class name. Apart from ObjeAd, the column list matches
 * the other files here entry by entry.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    /// <summary>
    /// Holds no fields, so it can be created and called freely through IVtObje.
    /// </summary>
    public class VtMaksYapiisitmaYakit:IVtObje
    {
        /// <summary>
        /// Returns a freshly built VtTable, exposed as VtObje, on each call; nothing is cached
        /// between calls.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // Kolonlar is filled through a collection initializer without new, meaning Add is
            // called on the collection VtTable already holds, once for each column and in the
            // order written.
            return new VtTable
            {
                ObjeAd = "MAKSYAPIISITMAYAKIT",
                Kolonlar =
                {
                    new VtKolonVarChar2
                    {
                        // Eleven columns use Size 50; only ACIKLAMA is wider, at 250, and no
                        // column sets anything beyond ColumnName and Size.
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
