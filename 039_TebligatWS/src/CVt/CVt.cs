/*
 * Defines seven database tables, one class per table, each implementing IVtObje through a single
 * method that builds and returns a VtTable. Every method follows the same order: create the table,
 * set its name in ObjeAd, append columns to Kolonlar, then append foreign-key entries to
 * Kisitlamalar. Column order in each table is the order of the Add calls. The classes share no
 * state and each call creates a new VtTable, so they can be called in any order and as often as
 * needed.
 */
using BelmeRo.Lib.Vt;
using SabitTanitimlar.Lib;

namespace Tebligat.WS.CVt
{
    /// <summary>
    /// Defines TOPLUHACIZBILDIRISIDETAY: two required numeric keys pointing at
    /// TOPLUHACIZBILDIRISIBASLIK and BVKTEBHACIZBASLIK, a required DETAYSIRA number, and optional
    /// date, status and text columns.
    /// </summary>
    public class VtTopluHacizBildirisiDetay : IVtObje
    {
        /// <summary>
        /// The two key columns are kept in locals so that the same column objects can be passed as
        /// TabloKolon to the foreign keys below.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable();
            table.ObjeAd = "TOPLUHACIZBILDIRISIDETAY";
            // Precision 18 allows up to 18 decimal digits, so every value fits in a C# long, whose
            // maximum has 19 digits.
            VtKolon ctoplubildiribaslikid = new VtKolonNumber() { ColumnName = "TOPLUBILDIRIBASLIKID",Precision=18, NotNull = true };
            table.Kolonlar.Add(ctoplubildiribaslikid);
            VtKolon chacizbaslikid = new VtKolonNumber() { ColumnName = "HACIZBASLIKID", Precision = 18, NotNull = true };
            table.Kolonlar.Add(chacizbaslikid);
           VtKolon cdetaysira = new VtKolonNumber() { ColumnName = "DETAYSIRA", Precision = 18, NotNull = true };
            table.Kolonlar.Add(cdetaysira);
            // These date columns set neither NotNull nor Default, unlike the three numeric columns
            // above.
            table.Kolonlar.Add(new VtKolonDate() { ColumnName = "TEBLIGTARIHI" });
            // Precision 1 limits these flags to a single digit. Default is set as a string, so
            // zero is written as "0".
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TEBLIGDURUMU", Precision=1,Default="0" });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "IPTALDURUMU", Precision = 1,Default="0" });
            table.Kolonlar.Add(new VtKolonDate() { ColumnName = "IPTALTARIHI" });
            // Size 250 caps this text column, which is much shorter than the 4000-size text
            // columns in the parameter tables.
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KURUMACIKLAMA",Size=250});
            table.Kolonlar.Add(new VtKolonDate() { ColumnName = "KURUMCEVAPTARIH" });

            // Sira runs from 1 to 4 in the order the keys are added. Keys 1 and 2 use user columns
            // taken from the table object rather than added above, and point them at
            // SERVISKULLANICI.ID. Every table in this file repeats this pair.
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // Passing the instance that was already added to Kolonlar makes the key refer to that
            // exact column. A new VtKolonNumber here would be a separate object.
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = ctoplubildiribaslikid, RefTablo = "TOPLUHACIZBILDIRISIBASLIK", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = chacizbaslikid, RefTablo = "BVKTEBHACIZBASLIK", RefKolon = "ID" });

            return table;
        }
    }


    #region BvkTebHacizKurum
    /// <summary>
    /// Defines BVKTEBHACIZKURUM with a numeric type code and three text columns, all marked
    /// NotNull. ILCEIL is the only column without NotNull.
    /// </summary>
    public class VtBvkTebHacizKurum : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable();
            table.ObjeAd = "BVKTEBHACIZKURUM";
            // Precision 4 allows type codes of up to four digits, for example 0 through 9999.
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KURUMTIPI", Precision = 4, NotNull = true });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KURUMTIPIADI", Size = 100, NotNull = true });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KURUMADI", Size = 100, NotNull = true });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "HITAP", Size = 100, NotNull = true });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ILCEIL", Size = 100 });

            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return table;
        }
    }
    #endregion


    #region VtBvkTebligatHacizVarakasiParametre
    /// <summary>
    /// The table name comes only from ObjeAd and differs from the class name, so renaming the class
    /// leaves the table name unchanged.
    /// </summary>
    public class VtBvkTebligatHacizVarakasiParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable();
            table.ObjeAd = "BVKTEBHACIZPARAMETRE";

            // Size 4000 is the largest text size used in this file, and every parameter table uses
            // it for its free-text columns.
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GENELACIKLAMA", Size = 4000 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ILETISIMBILGILERI", Size = 4000 });

            // These ID columns use the same 18-digit precision as the keys elsewhere, but no
            // foreign-key entry below refers to them.
            VtKolon ckolonbvksbtvergikalemiid = new VtKolonNumber() { ColumnName = "SBTVERGIKALEMIID", Precision = 18 };
            table.Kolonlar.Add(ckolonbvksbtvergikalemiid);
            VtKolon ckolonbvksbtbolgeid = new VtKolonNumber() { ColumnName = "SBTBOLGEID", Precision = 18 };
            table.Kolonlar.Add(ckolonbvksbtbolgeid);

            // A single-digit column with no Default set, unlike the status flags in the detail
            // table.
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ONAYLITAHSILAT", Precision = 1 });

            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return table;
        }
    }
    #endregion


    #region VtBvkTebligatOdemeyeCagriParametre
    /// <summary>
    /// Column names such as GENELACIKLAMA repeat across tables because each VtTable keeps its own
    /// Kolonlar list.
    /// </summary>
    public class VtBvkTebligatOdemeyeCagriParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable();
            table.ObjeAd = "BVKTEBODEMEYECAGRIPARAMETRE";

            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GENELACIKLAMA", Size = 4000 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ILETISIMBILGILERI", Size = 4000 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TEBLIGATTEKRARI", Precision = 1 });

            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return table;
        }
    }
    #endregion


    #region VtBvkTebligatBeyanaCagriParametre
    /// <summary>
    /// Defines BVKTEBBEYANACAGRIPARAMETRE. It adds only two 4000-size text columns, so its only
    /// keys are the two user references.
    /// </summary>
    public class VtBvkTebligatBeyanaCagriParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable();
            table.ObjeAd = "BVKTEBBEYANACAGRIPARAMETRE";

            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GENELACIKLAMA", Size = 4000 });
            // ALTACIKLAMA takes the place of the ILETISIMBILGILERI column that the neighbouring
            // parameter tables have.
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ALTACIKLAMA", Size = 4000 });

            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return table;
        }
    }
    #endregion


    #region VtBvkTebligatVergiIhbarnamesiParametre
    /// <summary>
    /// Puts TEBLIGATTEKRARI first, so the column order differs from the other parameter tables even
    /// where the names match.
    /// </summary>
    public class VtBvkTebligatVergiIhbarnamesiParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable();
            table.ObjeAd = "BVKTEBIHBARNAMEPARAMETRE";

            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TEBLIGATTEKRARI", Precision = 1 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TEBLIGATACIKLAMASI", Size = 4000 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ILETISIMBILGILERI", Size = 4000 });

            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return table;
        }
    }
    #endregion


    #region VtBvkTebligatOdemeEmriParametre
    /// <summary>
    /// Defines BVKTEBODEMEEMRIPARAMETRE. With seven added columns it is the widest parameter table
    /// here, combining the text, repeat-count and ID columns the others use.
    /// </summary>
    public class VtBvkTebligatOdemeEmriParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable();
            table.ObjeAd = "BVKTEBODEMEEMRIPARAMETRE";

            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ODEMEEMRIACIKLAMASI", Size = 4000 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "FIRMAYETACIKLAMASI", Size = 4000 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TEBLIGATTEKRARI", Precision = 1 });
            // Precision 1 again gives a single-digit value, with no Default and no NotNull.
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "OLULEREGONDERME", Precision = 1 });
            VtKolon ckolonbvksbtvergikalemiid = new VtKolonNumber() { ColumnName = "SBTVERGIKALEMIID", Precision = 18 };
            table.Kolonlar.Add(ckolonbvksbtvergikalemiid);
            VtKolon ckolonbvksbtbolgeid = new VtKolonNumber() { ColumnName = "SBTBOLGEID", Precision = 18 };
            table.Kolonlar.Add(ckolonbvksbtbolgeid);

            // Because it is added after the two ID columns, ILETISIMBILGILERI is the last column
            // of this table.
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ILETISIMBILGILERI", Size = 4000 });

            // A further key here would continue at Sira 3, as the detail table does for its own
            // keys.
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            // Returned as VtObje through the interface, like every other definition in this file.
            return table;
        }
    }
    #endregion

}
