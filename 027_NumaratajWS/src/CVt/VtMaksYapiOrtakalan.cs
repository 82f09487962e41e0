/*
 * Describes the table MAKSYAPIORTAKALAN as data by building a VtTable with twelve VtKolonVarChar2
 * columns. Its column list matches the one in VtMaksYapiIsitmaSistem name for name and size for
 * size; only ObjeAd differs. Keeping the two lists in step is a manual job, because nothing here
 * shares a definition between them.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    /// <summary>
    /// Has no fields, so the description it returns depends on nothing but the code below.
    /// </summary>
    public class VtMaksYapiOrtakalan:IVtObje
    {
        /// <summary>
        /// Builds and returns a separate VtTable every time, so one caller changing columns on its
        /// copy cannot leak into another's.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // Because Kolonlar is filled by a collection initializer without new, each column is
            // passed to Add on the collection the VtTable already created, in the order listed.
            return new VtTable
            {
                ObjeAd = "MAKSYAPIORTAKALAN",
                Kolonlar =
                {
                    new VtKolonVarChar2
                    {
                        // All twelve columns are VtKolonVarChar2 with Size 50, except ACIKLAMA,
                        // which has 250; a size change here changes only this table's description.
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
