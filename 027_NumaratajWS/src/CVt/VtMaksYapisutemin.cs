/*
 * Describes the MAKSYAPISUTEMIN database table as a VtTable whose ObjeAd is the table name and
 * whose Kolonlar list holds its columns. The description is returned through the IVtObje method
 * DorlezaVtObje for the calling code to use.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtMaksYapisutemin : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // A fresh VtTable is built on every call, so one caller's changes to the returned
            // object never reach another caller.
            var tablo = new VtTable() { ObjeAd = "MAKSYAPISUTEMIN" };
            tablo.Kolonlar.Add(new VtKolonVarChar2() {ColumnName = "OBJECTID",Size=50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GUID", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YAPIKIMLIKNO", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YAPIID", Size = 50});
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DIGERYAPIID", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TIP", Size = 50 });
            // Both date columns are declared as VARCHAR2(50) text rather than a date type, so
            // whatever writes these columns must format the dates as strings.
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "OLUSTURMATARIHI", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DEGISTIRMETARIHI", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "OLUSTURAN", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DEGISTIREN", Size = 50 });
            // ACIKLAMA is the only column declared with a size other than 50: it allows up to 250
            // characters, while the other eleven columns allow 50 each.
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 250 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GLOBALID", Size = 50 });

            return tablo;
        }
    }
}
