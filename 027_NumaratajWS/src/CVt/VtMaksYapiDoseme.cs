/*
 * Builds a new description of a table named MAKSYAPIDOSEME on each call, with twelve text columns,
 * so no state is shared between calls. The column list and sizes are the same as in the other
 * twelve-column table descriptions in this namespace. Only the table name differs.
 */
namespace Numarataj.WS.CVt
{
    public class VtMaksYapiDoseme : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable dorlezaObje = new BelmeRo.Lib.Vt.VtTable() { ObjeAd = "MAKSYAPIDOSEME" };

            // Columns are appended in this order, so any code that walks Kolonlar sees OBJECTID
            // first and GLOBALID last.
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
            // ACIKLAMA is the only column here wider than 50. Every other column, including the
            // two whose names contain TARIHI, is a text column of size 50.
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 250 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "GLOBALID", Size = 50 });

            return dorlezaObje;
        }
    }
}
