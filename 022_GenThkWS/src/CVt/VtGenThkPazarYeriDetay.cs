/*
 * Builds the VtTable description for GENTHKPAZARYERITANDETAY and returns it. It adds a header id
 * column, a BVKSICILID column, and group, area and square-metre values. It then adds two indexes
 * and foreign keys to SERVISKULLANICI and GENTHKPAZARYERITANBASLIK.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    /// <summary>
    /// GenThkPazarYeriDetay
    /// </summary>
    [VtPackage]
    public class VtGenThkPazarYeriDetay : IVtObje
    {
        [VtMetot(1)]
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable() { ObjeAd = "GENTHKPAZARYERITANDETAY" };

            // The header column is kept in a variable because the same object appears in both
            // index lists and in constraint 3.
            VtKolon k_Baslik = new VtKolonNumber() { ColumnName = "GENTHKPAZARYERITANBASLIKID", Precision = 18 };
            t.Kolonlar.Add(k_Baslik);
            VtKolon k_Sicil = new VtKolonNumber() { ColumnName = "BVKSICILID", Precision = 18 };
            t.Kolonlar.Add(k_Sicil);

            // GRUPKODU and ALANKODU are kept in variables for the VtUIndex below, which covers
            // them together with the header column.
            VtKolon k_GrupKodu = new VtKolonVarChar2() { ColumnName = "GRUPKODU", Size = 50 };
            t.Kolonlar.Add(k_GrupKodu);
            VtKolon k_AlanKodu = new VtKolonNumber() { ColumnName = "ALANKODU", Precision = 18 };
            t.Kolonlar.Add(k_AlanKodu);
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ALANM2", Precision = 18, Scale = 2 });

            // The VtUIndex spans header, group code and area code in that order, while the VtIndex
            // covers the header column alone.
            t.Indexler.Add(new VtUIndex() { Sira = 1, Kolonlar = new System.Collections.Generic.List<VtKolon> { k_Baslik, k_GrupKodu, k_AlanKodu } });
            t.Indexler.Add(new VtIndex() { Sira = 1, Kolonlar = new System.Collections.Generic.List<VtKolon> { k_Baslik } });
            #region Kisitlamalar
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = k_Baslik, RefTablo = "GENTHKPAZARYERITANBASLIK", RefKolon = "ID" });
            #endregion
            return t;
        }
    }
}
