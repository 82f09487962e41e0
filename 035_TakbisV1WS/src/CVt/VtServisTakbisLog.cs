/*
 * Describes the log table as a VtTable with fifteen plain columns and returns it for VtOlustur to
 * create.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

namespace TakbisV1.WS.CVt
{
    /// <summary>
    /// Defines the query log table in the DORLEZALOG schema, one row per service query.
    /// </summary>
    public class VtServisTakbisLog : IVtObje
    {
        /// <summary>
        /// Unlike the other three table definitions here, this one adds no indexes, no foreign keys
        /// and no NOT NULL columns, so rows are stored without reference checks.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // SchemaAd is set only here; the other three tables leave it unset.
            var lVtTable = new VtTable
                               {
                                   SchemaAd = "DORLEZALOG",
                                   ObjeAd = "SERVISTAKBISLOG"
                               };


            lVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "KULLANICIID", Precision = 18, Scale = 0 });
            lVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KULLANICIKODU", Size = 50 });
            lVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KULLANICIADI", Size = 100 });
            lVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "KIMLIKNO", Precision = 18 });
            lVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "LINKNO", Precision = 18 });
            lVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "KENTNESNEID", Precision = 18 });
            lVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IPADRES", Size = 50 });
            lVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MACID", Size = 50 });
            lVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SORGULANANSERVISADI", Size = 100 });
            lVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SORGUGTYPE", Size = 100 });
            // At 4000 characters SORGUCTYPE is by far the widest column, against 100 for
            // SORGUGTYPE.
            lVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SORGUCTYPE", Size = 4000 });
            lVtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "SISTEMTARIHI" });
            // SAAT, DAKIKA and SANIYE are numbers of precision 4 kept beside the SISTEMTARIHI date
            // column; precision 4 allows values up to 9999.
            lVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "SAAT", Precision = 4 });
            lVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "DAKIKA", Precision = 4 });
            lVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "SANIYE", Precision = 4 });
            return lVtTable;
        }
    }
}
