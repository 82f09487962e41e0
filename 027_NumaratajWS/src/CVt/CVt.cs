/*
 * Describes two database tables, MAKSILCE and MAKSMAHALLE, as VtTable objects that a caller gets
 * through the IVtObje method DorlezaVtObje. Neither class holds state, so every call builds a
 * fresh description that lists column names, kinds (number, varchar2, date, blob) and their
 * precision or size. Nothing here talks to a database: the returned VtObje is only a description,
 * and its consumer decides what to do with it. The MAKSMAHALLE description also carries an index
 * over its GUID column, while the MAKSILCE one declares no index. The two column lists overlap but
 * differ in shape; for example, GECERLILIKTARIHI is a 50-character varchar2 in MAKSILCE but a date
 * column in MAKSMAHALLE.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using SabitTanitimlar.Lib;
using Numarataj.Lib;

namespace Numarataj.WS.CVt
{
    /// <summary>
    /// Supplies the MAKSILCE table description; it has no constructor or fields, so any instance
    /// gives the same result.
    /// </summary>
    public class VtMaksIlce : IVtObje
    {
        /// <summary>
        /// Returns a new VtTable on each call, so changing one result does not affect the
        /// description returned by later calls.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // Kolonlar is filled with a collection initializer, which calls Add on the collection
            // VtTable already exposes, so that property must be non-null right after construction;
            // columns are added in the order listed. Numeric columns use Precision 18 and text
            // columns Size 50 or 100, with KAYITTARIH the only date column here. No column sets
            // NotNull and no Indexler entries are added.
            VtObje table = new VtTable
                           {
                               ObjeAd = "MAKSILCE",
                               Kolonlar =
                                          {
                                              new VtKolonNumber {ColumnName = "OBJECTID" , Precision = 18},
                                              new VtKolonVarChar2 {ColumnName = "GUID" , Size = 50 },
                                              new VtKolonVarChar2 {ColumnName = "AD" , Size = 100},
                                              new VtKolonNumber {ColumnName = "KIMLIKNO" , Precision = 18},
                                              new VtKolonVarChar2 {ColumnName = "ILID" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "GLOBALID" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "OLUSTURMATARIHI" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "DEGISTIRMETARIHI" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "GECERLILIKTARIHI" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "IHTILAFDURUMU" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "IHTILAFNEDENI" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "KURULUSKARARSAYISI" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "KURULUSKARARTARIHI" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "MERKEZILCEMI" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "OLUSTURAN" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "DEGISTIREN" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "OPERATIONNUMBER" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "OPERATIONDESCRIPTION" , Size = 100},
                                              new VtKolonNumber {ColumnName = "UAVTMERKEZKOYKODU" , Precision = 18},
                                              new VtKolonNumber {ColumnName = "UAVTMERKEZBUCAKKODU" , Precision = 18},
                                              new VtKolonVarChar2 {ColumnName = "VERIKAYNAGI" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "SE_ANNO_CAD_DATA" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "SHAPE_LENGTH" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "SHAPE_AREA" , Size = 50},
                                              new VtKolonDate {ColumnName = "KAYITTARIH"}
                                          }
                           };
            // The result is typed as the base VtObje to match the IVtObje contract, though the
            // object is a VtTable.
            return table;
        }
    }

    /// <summary>
    /// Supplies the MAKSMAHALLE table description. Compared with MAKSILCE it adds BELDEID, ILCEID,
    /// BELEDIYEID and BUCAKID with their KIMLIKNO counterparts, REGIONCODE, TANITIMKODU,
    /// YETKILIIDAREKODU, PASIFMI and a GEOM blob, and it drops ILID and the two UAVTMERKEZ columns.
    /// </summary>
    public class VtMaksMahalle : IVtObje
    {
        /// <summary>
        /// Builds a fresh description on each call, including a new GUID column object, so indexes
        /// from separate calls never share a column instance.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // The GUID column is created first and kept in a local because the same instance must
            // appear both in Kolonlar and in the index's column list; building two separate
            // objects would let the index and table definitions drift apart. NotNull is set only
            // here, so GUID is the only required column.
            var pkKolon = new VtKolonVarChar2 { ColumnName = "GUID", Size = 50, NotNull = true };

            // Several columns have a different kind than in MAKSILCE: GECERLILIKTARIHI is a date,
            // and IHTILAFDURUMU and OPERATIONNUMBER are numbers. Precision 1 on IHTILAFDURUMU and
            // PASIFMI allows a single digit.
            VtObje table = new VtTable
                            {
                               ObjeAd = "MAKSMAHALLE",
                               Kolonlar =
                                           {
                                              new VtKolonNumber {ColumnName = "OBJECTID" , Precision = 18},
                                              pkKolon,
                                              new VtKolonVarChar2 {ColumnName = "AD" , Size = 100},
                                              new VtKolonNumber {ColumnName = "KIMLIKNO" , Precision = 18},
                                              new VtKolonVarChar2 {ColumnName = "BELDEID" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "ILCEID" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "BELEDIYEID" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "GLOBALID" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "OLUSTURMATARIHI" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "DEGISTIRMETARIHI" , Size = 50},
                                              new VtKolonDate {ColumnName = "GECERLILIKTARIHI" },
                                              new VtKolonNumber {ColumnName = "IHTILAFDURUMU" , Precision = 1},
                                              new VtKolonVarChar2 {ColumnName = "IHTILAFNEDENI" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "KURULUSKARARSAYISI" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "KURULUSKARARTARIHI" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "BUCAKID" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "OLUSTURAN" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "DEGISTIREN" , Size = 50},
                                              new VtKolonNumber {ColumnName = "OPERATIONNUMBER" , Precision = 18},
                                              new VtKolonVarChar2 {ColumnName = "OPERATIONDESCRIPTION" , Size = 100},
                                              new VtKolonVarChar2 {ColumnName = "VERIKAYNAGI" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "SE_ANNO_CAD_DATA" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "SHAPE_LENGTH" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "SHAPE_AREA" , Size = 50},
                                              new VtKolonVarChar2 {ColumnName = "REGIONCODE" , Size = 10},
                                              new VtKolonNumber {ColumnName = "BELDEKIMLIKNO" , Precision = 18},
                                              new VtKolonNumber {ColumnName = "BELEDIYEKIMLIKNO" , Precision = 18},
                                              new VtKolonNumber {ColumnName = "BUCAKKIMLIKNO" , Precision = 18},
                                              new VtKolonNumber {ColumnName = "ILCEKIMLIKNO" , Precision = 18},
                                              new VtKolonVarChar2 {ColumnName = "TANITIMKODU" , Size = 20},
                                              new VtKolonVarChar2 {ColumnName = "YETKILIIDAREKODU" , Size = 50},

                                              new VtKolonDate {ColumnName = "KAYITTARIH"},
                                              new VtKolonNumber {ColumnName = "PASIFMI" , Precision = 1},
                                              new VtKolonBlob {ColumnName = "GEOM"}
                                          },
                               Indexler =
                                           {
                                              new VtUIndex{
                                                               // Sira is set to 1 for the single VtUIndex in the
                                                               // list, and its Kolonlar is a new List holding
                                                               // pkKolon, the same object added to the table's
                                                               // columns above.
                                                               Sira = 1,
                                                               Kolonlar = new List<VtKolon>{pkKolon}
                                                          }
                                          }
                           };
            // Returned as VtObje; the caller receives the column list and the index list together
            // in one object.
            return table;
        }
    }
}
