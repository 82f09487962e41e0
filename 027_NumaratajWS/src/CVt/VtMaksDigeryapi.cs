/*
 * Describes a table named MAKSDIGERYAPI through the single IVtObje method DorlezaVtObje, which
 * builds a new VtTable on every call and returns it as a VtObje. The description lists the columns
 * in order with their text sizes and numeric precisions, ends with the date column KAYITTARIH and
 * the blob column GEOM, and adds one VtUIndex over GUID. GUID is the only column marked NotNull.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Numarataj.WS.CVt
{
    public class VtMaksDigeryapi : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            // Kept in a local so that the same VtKolon object goes into both Kolonlar and the
            // index's column list. A second new VtKolonVarChar2 for the index would be a separate
            // object that only has equal settings.
            VtKolon guidKolon = new VtKolonVarChar2() { ColumnName = "GUID", Size = 50, NotNull = true };
            // Kolonlar and Indexler use collection-initializer syntax without new, so their items
            // are added to collections the VtTable already holds instead of replacing them. The
            // index's Kolonlar below is instead assigned a fresh List<VtKolon>.
            VtTable Tablo = new VtTable()
            {
                ObjeAd = "MAKSDIGERYAPI",
                Kolonlar =
                {
                    new VtKolonNumber(){ ColumnName = "OBJECTID", Precision = 18},
                    guidKolon,
                    new VtKolonVarChar2(){ ColumnName = "AD", Size = 100 },
                    new VtKolonNumber(){ ColumnName = "KIMLIKNO", Precision = 18},
                    new VtKolonNumber(){ ColumnName = "TIP", Precision = 4},
                    new VtKolonVarChar2(){ ColumnName = "GLOBALID", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "OLUSTURMATARIHI", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "DEGISTIRMETARIHI", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "POSTAKODU", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "OLUSTURAN", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "DEGISTIREN", Size = 50 },
                    new VtKolonNumber(){ ColumnName = "OPERATIONNUMBER", Precision = 18},
                    new VtKolonVarChar2(){ ColumnName = "OPERATIONDESCRIPTION", Size = 100 },
                    new VtKolonVarChar2(){ ColumnName = "ISLEMGEREKCESI", Size = 250 },
                    new VtKolonNumber(){ ColumnName = "ADANO", Precision = 18},
                    new VtKolonNumber(){ ColumnName = "PARSELNO", Precision = 18},
                    new VtKolonVarChar2(){ ColumnName = "PAFTAADI", Size = 50 },
                    new VtKolonNumber(){ ColumnName = "ZEMINUSTUKATSAYISI", Precision = 5},
                    new VtKolonNumber(){ ColumnName = "ZEMINALTIKATSAYISI", Precision = 5},
                    new VtKolonVarChar2(){ ColumnName = "VERIKAYNAGI", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "SE_ANNO_CAD_DATA", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "SHAPE_LENGTH", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "SHAPE_AREA", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "PAFTANO", Size = 50 },
                    new VtKolonDate(){ ColumnName = "KAYITTARIH" },                
                    new VtKolonBlob(){ ColumnName = "GEOM" }
                },
                Indexler =
                {
                    new VtUIndex()
                    {
                        Sira = 1,
                        Kolonlar = new List<VtKolon>()
                        {
                            guidKolon
                        }
                    }
                }
            };
            return Tablo;
        }

    }
}
