/*
 * Builds, on each call, an in-memory description of a table named TASINMAZBEYAN as a VtTable
 * object, giving every column its type, its size or precision and, for some, a not-null flag, and
 * then adding two foreign-key constraints. DorlezaVtObje creates the object, appends the columns
 * to its Kolonlar list in a fixed order, adds the constraints to Kisitlamalar and returns the
 * result typed as VtObje. Nothing is kept between calls, so each caller gets its own new object
 * and can change it without affecting any other caller.
 */
using BelmeRo.Lib;
using System.Transactions;
    
namespace Emlak.WS.CVt
{
    /// <summary>
    /// The class has no fields, so an instance carries no state, and any instance gives the same
    /// result.
    /// </summary>
    public class VtTasinmazBeyan
    {
        /// <summary>
        /// Takes no input and reads no outside data, so every call yields the same set of columns
        /// and constraints. VtTable is returned as VtObje, so VtTable must be assignable to VtObje.
        /// </summary>
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            // ObjeAd holds the table name; changing it renames the described table and leaves the
            // column list as it is.
            var vtObje = new BelmeRo.Lib.Vt.VtTable() { ObjeAd = "TASINMAZBEYAN" };

            // Number columns set only Precision, the digit count, so 18 here allows values of up
            // to 18 digits. Columns are appended one at a time, so the order of these Add calls is
            // the order they have in Kolonlar.
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "SICILKODU", Precision=18 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BVKBEYANID", Precision=18});
            // VarChar2 columns set Size, the maximum length: BEYANTURU takes at most 10
            // characters, so a 12-character value does not fit.
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "BEYANTURU", Size=10});
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "TASINMAZBEYANTURU", Size=10});
            // Date columns set neither Size nor Precision.
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "BEYANTARIHI"});
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "BASVURUACIKLAMA", Size=500 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "KISITBASTARIHI" });
            // Precision 4 allows at most four digits, so 9999 fits and 10000 does not.
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "MUAFBASYILI", Precision=4 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "MUAFSURESIYIL", Precision=18 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ADINAISLEMYAPILANTUR", Size=50 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ISLEMYAPANTUR", Size=10 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ADINAISLEMYAPILANTCKIMLIKNO", Size=11 });            

            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ADINAISLEMYAPILANADI", Size=50 }); // Islemi yapilanin adi
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ADINAISLEMYAPILANSOYADI", Size=50 });
            // This is a 50-character VarChar2 column, not a VtKolonDate like BEYANTARIHI, so any
            // value stored in it is text.
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ADINAISLEMYAPILANDOGUMTARIHI", Size=50 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "VERENKISIADI", Size=50 }); // Veren kisinin adi
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "VERENKISISOYADI", Size=50 }); // Veren kisinin soyadi
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "VERENTELEFONTURU", Size=50 }); // Veren kisiye ait bilgiler
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "VERENULKEKODU", Size=50 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "VERENTELEFONNO", Size=50 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "EPOSTA", Size=50 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "VERENSIFAT", Size=50 }); // Veren kisinin statusu
            // KISITURU is the first of the four columns this method marks NotNull; the other three
            // are ILETISIMADRES, ADA and PARSEL.
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "KISITURU", NotNull=true, Size=10 });

            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "KISITCKIMLIKNO", Size=11}); 
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "KONUGERCEKKISIADI", Size=50 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "KONUGERCEKKISISOYADI", Size=50 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "KONUTUZELKISIVERGIDAIRESI", Size=50 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "KONUTUZELKISIUNVAN", Size=50 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "KONUTELEFONTURU", Size=50 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "KONUULKEKODU", Size=50 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "KONUTELEFONNO", Size=50 });
            // NotNull comes after Size here; since the two settings are independent, their order
            // in the initializer does not change the result.
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ILETISIMADRES", Size=250, NotNull=true });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "MNVIADRESNO", Size=30 });            
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ISYERIADRES", Size=250 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ISYERIADRESNO", Size=30 });
            // KONUEPOSTA allows 30 characters, while EPOSTA above allows 50.
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "KONUEPOSTA", Size=30 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "MAHALLEKODU", Size=10 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "MAHALLEADI", Size=40 });

            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "SOKAKKODU", Size=10 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "SOKAKADI", Size=40 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DISKAPINO", Size=10 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ICKAPINO", Size=10 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "SITEADI", Size=40 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "BLOK", Size=10 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "KAT", Size=10 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "NVIADRESNO", Size=30 }); 
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ACIKADRES", Size=250 });            
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "NUMBAGIMSIZBOLUMID", Precision=18 });
            // Precision 1 allows a single digit, 0 through 9.
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "TAKBISVERISIMI", Precision=1 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "PAFTANO", Size=10 });
            // ADA and PARSEL are the last two NotNull columns, and each is limited to 10
            // characters.
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ADA", Size=10 , NotNull=true});
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "PARSEL", Size=10 , NotNull=true});
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "CILTNO", Size=10 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "SAYFANO", Size=10 });
            vtObje.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "IKTISAPTARIHI" });
            // Both constraints point at the ID column of SERVISKULLANICI, and their Sira values
            // are 1 and 2. Their source columns are read from IlkKayitKullaniciId and
            // SonKayitKullaniciId on vtObje itself rather than taken from the columns added above.
            vtObje.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 1, TabloKolon = vtObje.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtObje.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 2, TabloKolon = vtObje.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            // The caller receives the object fully filled in, and this method keeps no reference
            // to it.
            return vtObje;
        }
    }
}
