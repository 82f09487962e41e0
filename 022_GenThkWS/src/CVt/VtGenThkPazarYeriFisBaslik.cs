/*
 * Builds the VtTable description for GENTHKPAZARYERIFISBASLIK and returns it from the VtMetot(1)
 * method. The columns come first: slip number and date, year and period, references to a
 * GENTHKPAZARYERITANBASLIK row, a tax item and a region, then price and date fields. Five foreign
 * keys follow, numbered 1 to 5 by Sira. Two are for the user columns VtTable supplies and three
 * are for the reference columns held in variables.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    /// <summary>
    /// GenThkPazarYeriFisBaslik
    /// </summary>
    [VtPackage]
    public class VtGenThkPazarYeriFisBaslik:IVtObje
    {
        [VtMetot(1)]
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable() { ObjeAd = "GENTHKPAZARYERIFISBASLIK" };

            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "FISNO", Precision = 18 });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "FISTARIHI" });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TAHAKKUKSEKLI", Precision = 1 });
            VtKolon k_Yil = new VtKolonNumber() { ColumnName = "YIL", Precision = 5 };
            t.Kolonlar.Add(k_Yil);
            VtKolon k_Donem = new VtKolonNumber() { ColumnName = "DONEM", Precision = 5 };
            t.Kolonlar.Add(k_Donem);
            // These three reference columns are stored in variables so constraints 3 to 5 can
            // point at the same column objects added to Kolonlar.
            VtKolon k_Baslik = new VtKolonNumber() { ColumnName = "GENTHKPAZARYERITANBASLIKID", Precision = 18 };
            t.Kolonlar.Add(k_Baslik);
            VtKolon k_Vergi = new VtKolonNumber() { ColumnName = "SBTVERGIKALEMIID", Precision = 18 };
            t.Kolonlar.Add(k_Vergi);
            VtKolon k_Bolge = new VtKolonNumber() { ColumnName = "SBTBOLGEID", Precision = 18 };
            t.Kolonlar.Add(k_Bolge);

            // BIRIMFIYAT sets Scale 2, unlike the whole-number columns above, which set Precision
            // only.
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BIRIMFIYAT", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SABITFIYATMI", Precision = 10 });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "TAHAKKUKTARIHI" });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "VADETARIHI" });

            #region Kisitlamalar
            // Constraints 1 and 2 use VtTable's own IlkKayitKullaniciId and SonKayitKullaniciId
            // columns rather than any column added here.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = k_Baslik, RefTablo = "GENTHKPAZARYERITANBASLIK", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = k_Vergi, RefTablo = "SBTVERGIKALEMI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 5, TabloKolon = k_Bolge, RefTablo = "SBTBOLGE", RefKolon = "ID" });
            #endregion

            return t;
        }
    }
}
