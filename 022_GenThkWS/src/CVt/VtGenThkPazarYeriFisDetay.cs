/*
 * Builds the VtTable description for GENTHKPAZARYERIFISDETAY and returns it from the VtMetot(1)
 * method. Each row carries ids of a GENTHKPAZARYERIFISBASLIK row, a BVKBEYAN, BVKTAHAKKUK header
 * and detail rows, and a BVKSICIL record. These are followed by sicil code, name, surname, group,
 * area and date columns and a TUTAR amount. Six foreign keys, Sira 1 to 6, tie the user columns
 * and four of the id columns to their tables.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    /// <summary>
    /// GenThkPazarYeriFisDetay
    /// </summary>
    [VtPackage]
    public class VtGenThkPazarYeriFisDetay: IVtObje
    {
        [VtMetot(1)]
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable() { ObjeAd = "GENTHKPAZARYERIFISDETAY" };

            VtKolon k_FisBaslik = new VtKolonNumber() { ColumnName = "GENTHKPAZARYERIFISBASLIKID", Precision = 10 };
            t.Kolonlar.Add(k_FisBaslik);

            // The id columns are kept in variables so the constraints at the end can reference the
            // same column objects that go into Kolonlar.
            VtKolon k_Beyan = new VtKolonNumber() { ColumnName = "BVKBEYANID", Precision = 18 };
            t.Kolonlar.Add(k_Beyan);
            VtKolon k_Tahakkuk = new VtKolonNumber() { ColumnName = "BVKTAHAKKUKDETAYID", Precision = 18 };
            t.Kolonlar.Add(k_Tahakkuk);
            VtKolon k_TahakkukBaslik = new VtKolonNumber() { ColumnName = "BVKTAHAKKUKBASLIKID", Precision = 18 };
            t.Kolonlar.Add(k_TahakkukBaslik);
            VtKolon k_Sicil = new VtKolonNumber() { ColumnName = "BVKSICILID", Precision = 18 };
            t.Kolonlar.Add(k_Sicil);

            // These columns hold their values on the row itself; no constraint below refers to any
            // of them.
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SICILKODU", Precision = 18 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADI", Size = 150 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SOYADI", Size = 100 });

            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GRUPKODU", Size = 50 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ALANKODU", Precision = 18 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ALANM2", Precision = 18, Scale = 2 });

            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "TAHAKKUKTARIHI" });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "VADETARIHI" });

            // TUTAR uses Precision 18 with Scale 2, the same shape as ALANM2.
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TUTAR", Precision = 18, Scale = 2 });

            #region Kisitlamalar
            // Constraints 3 to 6 are numbered in Sira order, not in the order the columns were
            // added: BVKBEYAN comes first, then the slip header, the tahakkuk header and the
            // sicil.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = k_Beyan, RefTablo = "BVKBEYAN", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = k_FisBaslik, RefTablo = "GENTHKPAZARYERIFISBASLIK", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 5, TabloKolon = k_TahakkukBaslik, RefTablo = "BVKTAHAKKUKBASLIK", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 6, TabloKolon = k_Sicil, RefTablo = "BVKSICIL", RefKolon = "ID" });
            #endregion

            return t;
        }
    }
}
