/*
 * Defines the SERVISMODULKONTROL table: a required module name and version, a one-digit ISLEM
 * defaulting to 0 and a date defaulting to SYSDATE.
 */
namespace BelmeRo.WS.CVt
{
    using BelmeRo.Lib.Vt;

    public class VtServisModulKontrol : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // No SchemaAd is set, so unlike the UserLog tables the schema is whatever VtTable uses
            // by default.
            return new VtTable()
            {
                ObjeAd = "SERVISMODULKONTROL",
                Kolonlar =
                {
                    new VtKolonVarChar2() { ColumnName = "MODULAD", Size = 256, NotNull = true},
                    new VtKolonVarChar2() { ColumnName = "VERSIYON", Size = 25, NotNull = true},
                    new VtKolonNumber() { ColumnName = "ISLEM", Precision=1,  NotNull = true, Default = "0" },
                    new VtKolonDate() { ColumnName = "ISLEMTARIHI", Default = "SYSDATE" }
                }
            };

        }

    }
}
