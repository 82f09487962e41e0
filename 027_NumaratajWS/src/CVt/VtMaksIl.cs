/*
 * Describes a table named MAKSIL through DorlezaVtObje, which builds a new VtTable with twenty-one
 * columns and no indexes on each call. No column sets NotNull, so GUID is not marked as required
 * here. The list has neither a KAYITTARIH date column nor a GEOM blob column.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtMaksIl : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            // Only OBJECTID and KIMLIKNO are numeric, each with precision 18. Every other column
            // is text, OPERATIONNUMBER and the TARIHI columns included. All text columns have size
            // 50 except OPERATIONDESCRIPTION, which has size 100.
            VtTable Tablo = new VtTable()
            {
                ObjeAd = "MAKSIL",
                Kolonlar =
                {
                    new VtKolonNumber(){ ColumnName = "OBJECTID", Precision = 18},
                    new VtKolonVarChar2(){ ColumnName = "GUID", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "AD", Size = 50 },
                    new VtKolonNumber(){ ColumnName = "KIMLIKNO", Precision = 18},
                    new VtKolonVarChar2(){ ColumnName = "ULKEID", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "GLOBALID", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "OLUSTURMATARIHI", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "DEGISTIRMETARIHI", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "GECERLILIKTARIHI", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "IHTILAFDURUMU", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "IHTILAFNEDENI", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "KURULUSKARARSAYISI", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "KURULUSKARARTARIHI", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "OLUSTURAN", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "DEGISTIREN", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "OPERATIONNUMBER", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "OPERATIONDESCRIPTION", Size = 100 },
                    new VtKolonVarChar2(){ ColumnName = "VERIKAYNAGI", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "SE_ANNO_CAD_DATA", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "SHAPE_LENGTH", Size = 50 },
                    new VtKolonVarChar2(){ ColumnName = "SHAPE_AREA", Size = 50 }
                }
            };
            return Tablo;
        }

    }
}
