/*
 * Describes the BVKSICILDOSYANO table as a schema object. DorlezaVtObje builds a new VtTable on
 * each call, adds five NOT NULL numeric columns, two composite VtUIndex entries and four foreign
 * keys, and returns it through IVtObje.
 */
namespace BireyKurum.WS.CVt
{
    public class VtBvkSicilDosyaNo : BelmeRo.Lib.Vt.IVtObje
    {
        #region IVtObje Members

        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable obje = new BelmeRo.Lib.Vt.VtTable();
            obje.ObjeAd = "BVKSICILDOSYANO";

            // Each column is kept in a local so the same instance can be listed in the indexes and
            // foreign keys below. The id and file-number columns use precision 18, and the two
            // type columns use 6.
            BelmeRo.Lib.Vt.VtKolonNumber sbtBolgeId = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "SBTBOLGEID", Precision = 18, NotNull = true };
            obje.Kolonlar.Add(sbtBolgeId);
            BelmeRo.Lib.Vt.VtKolonNumber bolumTipi = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BOLUMTIPI", Precision = 6, NotNull = true };
            obje.Kolonlar.Add(bolumTipi);
            BelmeRo.Lib.Vt.VtKolonNumber beyanTipi = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BEYANTIPI", Precision = 6, NotNull = true };
            obje.Kolonlar.Add(beyanTipi);
            BelmeRo.Lib.Vt.VtKolonNumber bvkSicilId = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BVKSICILID", Precision = 18, NotNull = true };
            obje.Kolonlar.Add(bvkSicilId);
            BelmeRo.Lib.Vt.VtKolonNumber dosyaNo = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "DOSYANO", Precision = 18, NotNull = true };
            obje.Kolonlar.Add(dosyaNo);

            // Both indexes lead with SBTBOLGEID, BOLUMTIPI and BEYANTIPI and differ only in their
            // last column. Within one such triple, BVKSICILID and DOSYANO each get their own
            // VtUIndex, ordered by Sira 1 and 2.
            BelmeRo.Lib.Vt.VtIndexObject anahtar1 = new BelmeRo.Lib.Vt.VtUIndex() { Sira = 1, Kolonlar = new System.Collections.Generic.List<BelmeRo.Lib.Vt.VtKolon> { sbtBolgeId, bolumTipi, beyanTipi, bvkSicilId, } };
            obje.Indexler.Add(anahtar1);
            BelmeRo.Lib.Vt.VtIndexObject anahtar2 = new BelmeRo.Lib.Vt.VtUIndex() { Sira = 2, Kolonlar = new System.Collections.Generic.List<BelmeRo.Lib.Vt.VtKolon> { sbtBolgeId, bolumTipi, beyanTipi, dosyaNo, } };
            obje.Indexler.Add(anahtar2);

            // The first two keys use the IlkKayitKullaniciId and SonKayitKullaniciId columns that
            // the VtTable object itself exposes. These columns are not added to Kolonlar here, and
            // both point at SERVISKULLANICI.ID.
            BelmeRo.Lib.Vt.VtKisitlama objeFK1 = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 1, TabloKolon = obje.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            obje.Kisitlamalar.Add(objeFK1);
            BelmeRo.Lib.Vt.VtKisitlama objeFK2 = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 2, TabloKolon = obje.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            obje.Kisitlamalar.Add(objeFK2);
            BelmeRo.Lib.Vt.VtKisitlama objeFK3 = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 3, TabloKolon = sbtBolgeId, RefTablo = "SBTBOLGE", RefKolon = "ID" };
            obje.Kisitlamalar.Add(objeFK3);
            BelmeRo.Lib.Vt.VtKisitlama objeFK4 = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 4, TabloKolon = bvkSicilId, RefTablo = "BVKSICIL", RefKolon = "ID" };
            obje.Kisitlamalar.Add(objeFK4);

            return obje;
        }
        #endregion

    }
}
