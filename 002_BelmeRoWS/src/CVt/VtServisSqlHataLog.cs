/*
 * Defines the SERVISSQLHATALOG table of two 1000-character NVARCHAR2 columns, in the UserLog
 * schema or DORLEZALOG when that setting is missing or empty.
 */
namespace BelmeRo.WS.CVt
{
    using BelmeRo.Lib.Vt;
    using System.Configuration;

    public class VtServisSqlHataLog : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            string sema = System.Configuration.ConfigurationSettings.AppSettings["UserLog"];
            if (Kent.Common.ObjeDonustur.KentString(sema).Length <= 0)
                sema = "DORLEZALOG";


            // Both columns are nullable and no key is declared, so duplicate rows are allowed.
            return new VtTable()
            {
                SchemaAd = sema,
                ObjeAd = "SERVISSQLHATALOG",
                Kolonlar = 
                {
                    new VtKolonNVarChar2() { ColumnName = "SQL", Size = 1000 },
                    new VtKolonNVarChar2() { ColumnName = "HATA", Size = 1000 },
                }
            };
        }

    }
}
