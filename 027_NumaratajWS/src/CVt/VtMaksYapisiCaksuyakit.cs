/*
 * Defines the table MAKSYAPISICAKSUYAKIT as data for IVtObje consumers. Its method returns a
 * VtTable whose twelve VtKolonVarChar2 columns repeat the names and sizes used by the other
 * descriptions in this folder, so a change meant for all of them has to be made in each file.
 * There is no state, so calls may come in any order.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    /// <summary>
    /// A stateless IVtObje, whose only job is to hand out the table description below.
    /// </summary>
    public class VtMaksYapisiCaksuyakit:IVtObje
    {
        /// <summary>
        /// Allocates a new VtTable with new column objects on each call, so a returned description
        /// can be changed without affecting the next one.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // Because Kolonlar is filled without new, the columns are added to the collection
            // VtTable already owns, which must therefore exist after construction; they keep the
            // order written.
            return new VtTable
            {
                ObjeAd = "MAKSYAPISICAKSUYAKIT",
                Kolonlar =
                {
                    new VtKolonVarChar2
                    {
                        // As in the other tables, ACIKLAMA is the single column at Size 250 and
                        // every other column is at 50.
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
