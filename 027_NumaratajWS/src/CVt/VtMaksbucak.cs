/*
 * Builds a description of a table named MAKSBUCAK for the BelmeRo.Lib.Vt library, following the
 * same pattern as VtMaksbelediye: one IVtObje method creates a VtTable and adds 17 VtKolonVarChar2
 * columns. Its column names are a subset of that table's columns. It leaves out BELEDIYETIPI,
 * BAGLIBELEDIYEID, BUCAKID, YETKILIIDAREKODU, BELDEID, ILID, VERIKAYNAGI, SE_ANNO_CAD_DATA,
 * SHAPE_LENGTH and SHAPE_AREA.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    /// <summary>
    /// It has no fields, so every call rebuilds the definition from scratch and instances are
    /// interchangeable.
    /// </summary>
    public class VtMaksbucak : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // As in VtMaksbelediye, Kolonlar is filled through Add on the collection the VtTable
            // already holds, in the order written. That collection must therefore exist once the
            // VtTable constructor returns.
            VtTable tablo = new VtTable()
            {
                ObjeAd = "MAKSBUCAK",
                Kolonlar = {
                   new VtKolonVarChar2()
                    {
                        // Only AD is declared with Size 100; the remaining 16 columns use 50, the
                        // date-like names included.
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
                },
            };

            // The new VtTable is passed back through the VtObje return type, so callers see only
            // VtObje members unless they cast.
            return tablo;
        }
    }
}
