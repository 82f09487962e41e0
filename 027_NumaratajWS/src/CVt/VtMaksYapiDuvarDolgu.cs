/*
 * Describes the MAKSYAPIDUVARDOLGU table through the IVtObje contract. DorlezaVtObje creates a
 * VtTable, fills its Kolonlar list and returns it typed as the base VtObje. The twelve columns and
 * their sizes are the same as in the MAKSYAPIDOSEME description, and only the table name differs.
 */
namespace Numarataj.WS.CVt
{
    public class VtMaksYapiDuvarDolgu : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            // A new VtTable is built on each call, so changes made to a returned object do not
            // carry over into later calls.
            BelmeRo.Lib.Vt.VtTable dorlezaObje = new BelmeRo.Lib.Vt.VtTable() { ObjeAd = "MAKSYAPIDUVARDOLGU" };

            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "OBJECTID", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "GUID", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "YAPIKIMLIKNO", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "YAPIID", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DIGERYAPIID", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "TIP", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "OLUSTURMATARIHI", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DEGISTIRMETARIHI", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "OLUSTURAN", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DEGISTIREN", Size = 50 });
            // At 250, ACIKLAMA is five times wider than every other column in this table.
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 250 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "GLOBALID", Size = 50 });

            return dorlezaObje;
        }
    }
}
