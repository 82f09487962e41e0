/*
 * Builds a new VtTable for EBYSIMZAROTA on each call. It has one NOT NULL EBYSBIRIMID column, a
 * name, two small numeric columns, and the same pair of SERVISKULLANICI foreign keys as the other
 * tables here.
 */
using BelmeRo.Lib.Vt;
using System.Web;

namespace Ebys.WS.CVt
{ 
    public class VtEbysImzaRota : IVtObje
    { 
        public VtObje DorlezaVtObje()
        {
            VtTable data = new VtTable();
            data.ObjeAd = "EBYSIMZAROTA";
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EBYSBIRIMID", Precision = 18, NotNull = true });
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADI", Size = 150 });
            // This column and TUR use Precision 2, where the ID column uses 18. Only EBYSBIRIMID
            // is NOT NULL, so a row may leave ADI and both of these columns empty.
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DIGERKULLANICILARGORSUN", Precision = 2 });
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TUR", Precision = 2 });
            data.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = data.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            data.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = data.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return data;
        }
    }
}
