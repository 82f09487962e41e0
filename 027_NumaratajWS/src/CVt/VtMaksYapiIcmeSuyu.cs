/*
 * Supplies the schema of the MAKSYAPIICMESUYU table as a list of twelve text columns, created
 * fresh on every call to DorlezaVtObje. Apart from the name, the column set matches the other
 * twelve-column descriptions. Because each class holds its own copy of the list, a column change
 * made here does not reach the others.
 */
namespace Numarataj.WS.CVt
{
    public class VtMaksYapiIcmeSuyu : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable dorlezaObje = new BelmeRo.Lib.Vt.VtTable() { ObjeAd = "MAKSYAPIICMESUYU" };

            // Identifier columns such as OBJECTID, GUID and GLOBALID are declared as text of size
            // 50, not as numeric types.
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "OBJECTID", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "GUID", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "YAPIKIMLIKNO", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "YAPIID", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DIGERYAPIID", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "TIP", Size = 50 });
            // The two TARIHI columns are also text of size 50, so nothing in this description
            // constrains how their values are formatted.
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "OLUSTURMATARIHI", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DEGISTIRMETARIHI", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "OLUSTURAN", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DEGISTIREN", Size = 50 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 250 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "GLOBALID", Size = 50 });

            return dorlezaObje;
        }
    }
}
