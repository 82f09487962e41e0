/*
 * Builds the definition of a SERVISLINK table with a required user ID and date, two 20-character
 * address columns, a system date and an exit date, placed in the schema named by the UserLog app
 * setting.
 */
namespace BelmeRo.WS.CVt
{
    using BelmeRo.Lib.Vt;
    using System.Configuration;
    using System.Deployment.Internal;


    public class VtServisLink : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            string sema = System.Configuration.ConfigurationSettings.AppSettings["UserLog"];
            // An empty or missing UserLog setting falls back to the DORLEZALOG schema, so the
            // table is always schema-qualified.
            if (Kent.Common.ObjeDonustur.KentString(sema).Length <= 0)
                sema = "DORLEZALOG";


            // SISTEMTARIHI defaults to SYSDATE, so inserts may leave it out, and CIKISTARIHI is
            // nullable, so a row can be stored without it.
            return new VtTable()
            {
                SchemaAd = sema,
                ObjeAd = "SERVISLINK",
                Kolonlar =
                {
                    new VtKolonNumber() { ColumnName = "KULLANICIID", Precision=18, NotNull = true},
                    new VtKolonDate() { ColumnName = "TARIH", NotNull = true},
                    new VtKolonVarChar2() { ColumnName = "IPADRES", Size = 20},
                    new VtKolonVarChar2() { ColumnName = "MACID", Size = 20},
                    new VtKolonDate() { ColumnName = "SISTEMTARIHI", NotNull = true, Default = "SYSDATE"},
                    new VtKolonDate() { ColumnName = "CIKISTARIHI"}
                },
            };

        }

    }

}
