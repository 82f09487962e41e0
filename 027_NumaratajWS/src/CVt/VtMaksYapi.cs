/*
 * Describes the MAKSYAPI table as a VtTable, which the BelmeRo.Lib.Vt layer reaches through
 * IVtObje. The method builds the table in one pass: it sets the table name, adds the columns in a
 * fixed order, and then adds a single unique index. The GUID column object is kept in a local
 * variable so that the same instance serves as both a table column and the index key. Each call
 * builds new table and column objects, so nothing is shared between calls.
 */
namespace Numarataj.WS.CVt
{
    /// <summary>
    /// Maks Yapi Tablosu
    /// </summary>
    public class VtMaksYapi : BelmeRo.Lib.Vt.IVtObje
    {
        /// <summary>
        /// The result is fresh on every call, so a caller can change the returned table or its
        /// columns without affecting the result of a later call.
        /// </summary>
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable tbl = new BelmeRo.Lib.Vt.VtTable
            {
                ObjeAd = "MAKSYAPI"
            };
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "OBJECTID", Precision = 18 });
            // The column is kept in a variable instead of being added inline because the unique
            // index at the end must list this exact column object. It is the only column marked
            // NotNull, which fits its role as the index key.
            var col = new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "GUID", Size = 50, NotNull = true };
            tbl.Kolonlar.Add(col);
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "KIMLIKNO", Precision = 18 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "PARSELKIMLIKNO", Precision = 18 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "PARSELID", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "GLOBALID", Size = 50 });
            // The two date-like columns here are stored as 50-character text and not as date
            // columns. Only KAYITTARIH, further down, uses the date column type.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "OLUSTURMATARIHI", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "DEGISTIRMETARIHI", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "SITEVEYAKOOPERATIFADI", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "POSTAKODU", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "OLCEK", Size = 50 });
            // The two floor counts are declared with precision 4, which is smaller than the 18
            // used by most numeric columns in this table.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "ZEMINUSTUKATSAYISI", Precision = 4 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "ZEMINALTIKATSAYISI", Precision = 4 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "AD", Size = 100 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "KAYNAK", Size = 100 });
            // PARSEL_ID is a separate column from PARSELID above. Both are 50-character text, and
            // their names differ only by the underscore, so take care not to mix them up when
            // mapping values.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "PARSEL_ID", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "OLUSTURAN", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "DEGISTIREN", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "OPERATIONNUMBER", Precision = 18 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "OPERATIONDESCRIPTION", Size = 100 });
            // ACIKLAMA and TESPITKARARACIKLAMA are the widest text columns, at 250 characters.
            // Most other text columns use 50 or 100.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 250 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ISLEMGEREKCESI", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "PAFTAADI", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "PARSELNO", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ADANO", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "VERIKAYNAGI", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "YAPIKAYITBELGENO", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "YAPIKAYITBELGETARIH", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "SE_ANNO_CAD_DATA", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "TESPITKARARACIKLAMA", Size = 250 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "TESPITKARARSAYI", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "TESPITKARARTARIH", Size = 50 });
            // The three height values and the area values that follow are numeric at precision 18.
            // They are not declared with a scale here.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "YOLKOTUSTUYUKSEKLIK", Precision = 18 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "YOLKOTALTIYUKSEKLIK", Precision = 18 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "TOPLAMYUKSEKLIK", Precision = 18 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "YAPIINSAATALAN", Precision = 18 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "TABANALAN", Precision = 18 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "SINIF", Precision = 18 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "KONUTBIRIMSAYI", Precision = 10 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "GRUP", Precision = 10 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "GRUPNO", Precision = 18 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "BAGIMSIZBOLUMSAYI", Precision = 10 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "SERAGAZEMISYONSINIF", Precision = 10 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "ENERJIPERFORMANSSINIF", Precision = 10 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "EKBNO", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "TASIYICISISTEM", Precision = 18 });
            // SHAPE_LENGTH and SHAPE_AREA are kept as 50-character text, not as numbers, even
            // though TABANALAN and YAPIINSAATALAN above are numeric.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "SHAPE_LENGTH", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "SHAPE_AREA", Size = 50 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "DURUM", Precision = 4 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "OLUSUMYONTEMI", Precision = 10 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "PAFTANO", Size = 50 });
            // TIP here has precision 10, while the TIP column in the MAKSVERSIYON table is
            // declared with precision 2.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "TIP", Precision = 10 });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "DURUMACIKLAMA", Size = 50 });
            // KAYITTARIH is the only column that uses the date type.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate { ColumnName = "KAYITTARIH" });
            // GEOM is the only binary column in the table. The schema does not describe its
            // contents.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonBlob { ColumnName = "GEOM" });

            // The single unique index has Sira 1 and covers only GUID. It refers to the same
            // column object that was added to Kolonlar above, so GUID values must be distinct
            // across rows.
            tbl.Indexler.Add(new BelmeRo.Lib.Vt.VtUIndex
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<BelmeRo.Lib.Vt.VtKolon>
                {
                    col
                }
            });

            // The finished description holds 55 columns in the order they were added, plus one
            // index.
            return tbl;
        }
    }
}
