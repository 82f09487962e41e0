/*
 * Builds, on request, an in-memory description of a table named MAKSBELEDIYE for the
 * BelmeRo.Lib.Vt library. VtMaksbelediye implements IVtObje, and its one method constructs a
 * VtTable, fills its column collection with 27 VtKolonVarChar2 entries, and hands it back as a
 * VtObje. No state is kept between calls, and the class itself never opens or queries a database.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    /// <summary>
    /// It has no fields, so instances are interchangeable and the whole table definition lives
    /// inside DorlezaVtObje.
    /// </summary>
    public class VtMaksbelediye : IVtObje
    {
        /// <summary>
        /// Builds a new VtTable and new column objects on every call, so a caller that changes the
        /// result does not affect later calls. The declared return type is VtObje, which compiles
        /// only because VtTable converts to it.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // Kolonlar is filled with a collection initializer without new, so C# calls Add on the
            // collection the VtTable already holds; if Kolonlar were null after construction, this
            // would throw NullReferenceException. Entries are added in the listed order, so the
            // order below is the column order the definition carries.
            VtTable tablo = new VtTable()
            {
                ObjeAd = "MAKSBELEDIYE",
                Kolonlar = {
                   new VtKolonVarChar2()
                    {
                        // Every column is a VtKolonVarChar2. Only AD and BELEDIYETIPI get Size
                        // 100, and the other 25 get 50, including OBJECTID, the date-like names,
                        // SHAPE_LENGTH and SHAPE_AREA. Changing a column's type means swapping its
                        // class here, and widening one means raising its Size.
                        ColumnName = "OBJECTID",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "GUID",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "AD",
                        Size = 100,
                    },

                    new VtKolonVarChar2()
                    {
                        ColumnName = "KIMLIKNO",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "BELEDIYETIPI",
                        Size = 100,
                    },

                    new VtKolonVarChar2()
                    {
                        ColumnName = "BAGLIBELEDIYEID",
                        Size = 50,
                    },

                    new VtKolonVarChar2()
                    {
                        ColumnName = "BUCAKID",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "ILCEID",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "GLOBALID",
                        Size = 50,
                    },

                    new VtKolonVarChar2()
                    {
                        ColumnName = "OLUSTURMATARIHI",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "DEGISTIRMETARIHI",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "GECERLILIKTARIHI",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "IHTILAFDURUMU",
                        Size = 50,
                    },

                    new VtKolonVarChar2()
                    {
                        ColumnName = "IHTILAFNEDENI",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "KURULUSKARARSAYISI",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "KURULUSKARARTARIHI",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "YETKILIIDAREKODU",
                        Size = 50,
                    },

                    new VtKolonVarChar2()
                    {
                        ColumnName = "OLUSTURAN",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "DEGISTIREN",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "OPERATIONNUMBER",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "OPERATIONDESCRIPTION",
                        Size = 50,
                    },

                   new VtKolonVarChar2()
                    {
                        ColumnName = "BELDEID",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "ILID",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "VERIKAYNAGI",
                        Size = 50,
                    },
                   new VtKolonVarChar2()
                    {
                        ColumnName = "SE_ANNO_CAD_DATA",
                        Size = 50,
                    },
                    new VtKolonVarChar2()
                    {
                        ColumnName = "SHAPE_LENGTH",
                        Size = 50,
                    },

                    new VtKolonVarChar2()
                    {
                        ColumnName = "SHAPE_AREA",
                        Size = 50,
                    },
                },
            };

            // Returned as the IVtObje contract requires; the reference is the table built in this
            // call, not a shared instance.
            return tablo;
        }
    }
}
