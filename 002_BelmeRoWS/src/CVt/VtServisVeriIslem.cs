/*
 * Defines the SERVISVERIISLEM table in the UserLog schema, falling back to DORLEZALOG, and adds a
 * CHECK constraint on its ISLEM column.
 */
namespace BelmeRo.WS.CVt
{
    using BelmeRo.Lib.Vt;
    using System.Configuration;

    public class VtServisVeriIslem : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            string sema = System.Configuration.ConfigurationSettings.AppSettings["UserLog"];
            if (Kent.Common.ObjeDonustur.KentString(sema).Length <= 0)
                sema = "DORLEZALOG";

            // The two 4000-size VARCHAR2 columns are the only optional ones; every other column is
            // NOT NULL, and ISLEMTARIHI is filled from SYSDATE when an insert omits it.
            var tblServisVeriIslem = new VtTable()
            {
                SchemaAd = sema,
                ObjeAd = "SERVISVERIISLEM",
                Kolonlar = 
                {
                    new VtKolonNumber() { ColumnName = "KENTNESNEID", Precision=18, Scale=0, NotNull=true },
                    new VtKolonDate() { ColumnName = "ISLEMTARIHI", Default = "SYSDATE", NotNull=true },
                    new VtKolonChar() { ColumnName = "ISLEM", Size=1, NotNull=true },
                    new VtKolonNVarChar2() { ColumnName = "TABLO", Size=100, NotNull=true },
                    new VtKolonNumber() { ColumnName = "TABLOKAYITID", Precision=18, Scale=0, NotNull=true },
                    new VtKolonVarChar2() { ColumnName = "VERIONCEKI", Size=4000 },
                    new VtKolonVarChar2() { ColumnName = "VERISONRAKI", Size=4000 },
                }
            };

            // The CHECK allows ISLEM to be only the characters '1', '2' or '3'. For example,
            // inserting '4' is rejected by the database.
            tblServisVeriIslem.Kisitlamalar.Add(new VtKisitlamaCheck() { KisitlamaDurum = "ISLEM IN ('1', '2', '3')" });
            return tblServisVeriIslem;
        }

    }
}
