/*
 * Returns a new VtTable for MAKSYAPIATIKSU whose twelve columns are all VtKolonVarChar2 entries,
 * added to Kolonlar in a fixed order. The result is handed back as VtObje, the type that IVtObje
 * requires. The column set is identical to that of the other twelve-column classes in this
 * namespace.
 */
namespace Numarataj.WS.CVt
{
    /// <summary>
    /// Describes the MAKSYAPIATIKSU table. The table name comes from ObjeAd below, not from the class
    /// name.
    /// </summary>
    public class VtMaksYapiatiksu : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            // The columns below set only ColumnName and Size. The table they belong to is fixed by
            // adding them to this object's Kolonlar.
            BelmeRo.Lib.Vt.VtTable dorlezaObje = new BelmeRo.Lib.Vt.VtTable() { ObjeAd = "MAKSYAPIATIKSU" };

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
            // ACIKLAMA gets size 250, while all other columns get 50.
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 250 });
            dorlezaObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "GLOBALID", Size = 50 });
            
            return dorlezaObje;
        }
    }
}
