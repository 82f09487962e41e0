/*
 * Builds a VtTable description for the object BVKTEBBEYANACAGRIDETAY and hands it back through the
 * IVtObje method DorlezaVtObje, without running anything against a database itself. Columns are
 * added first, then one index over BVKTEBBEYANACAGRIBASLIKID and DETAYSIRA, then foreign keys that
 * tie each row to BVKTEBBEYANACAGRIBASLIK and to SERVISKULLANICI.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Tebligat.WS.CVt
{
    public class VtBvkTebBeyanaCagriDetay : IVtObje
    {
        /// <summary>
        /// Each call creates a new VtTable, so every caller gets its own description.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            VtTable tablo = new VtTable();

            #region Header

            //Tablonun oluşturulma gösterdiği obje ismi veriniz
            tablo.ObjeAd = "BVKTEBBEYANACAGRIDETAY";
            #endregion

            #region Sütunlar

            // Kept in a local so the index and the third foreign key below can point at the very
            // column object added to Kolonlar.
            VtKolon bvktebbeyanacagribaslikIdAlani = new VtKolonNumber { ColumnName = "BVKTEBBEYANACAGRIBASLIKID", Precision = 18, NotNull = true };
            tablo.Kolonlar.Add(bvktebbeyanacagribaslikIdAlani);

            // Also kept in a local because it is the second index column; precision 6 limits it to
            // six digits.
            VtKolon detaysiraAlani = new VtKolonNumber { ColumnName = "DETAYSIRA", Precision = 6, NotNull = true };
            tablo.Kolonlar.Add(detaysiraAlani);

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "ADRESNO", Precision = 18 });

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "ADA", Precision = 18 });

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "PARSEL", Precision = 18 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MAHALLE", Size = 100 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "CINSI", Size = 50 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "BEYAN", Size = 100 });

            // The default is given as the text "0", so a row inserted without this column starts
            // at 0.
            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "IPTALDURUMU", Precision = 1, Default = "0" });

            #endregion

            #region Indexler
            // List order sets index column order, with the header id first and DETAYSIRA second.
            VtUIndex indexler = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { bvktebbeyanacagribaslikIdAlani, detaysiraAlani } };
            tablo.Indexler.Add(indexler);
            #endregion

            #region Kisitlamalar

            // IlkKayitKullaniciId and SonKayitKullaniciId come from VtTable itself, not from the
            // columns added above; Sira numbers 1 to 3 order the constraints.
            VtKisitlamaForeignKey servisKullaniciFKB = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = tablo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            tablo.Kisitlamalar.Add(servisKullaniciFKB);

            servisKullaniciFKB = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = tablo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            tablo.Kisitlamalar.Add(servisKullaniciFKB);

            servisKullaniciFKB = new VtKisitlamaForeignKey { Sira = 3, TabloKolon = bvktebbeyanacagribaslikIdAlani, RefTablo = "BVKTEBBEYANACAGRIBASLIK", RefKolon = "ID" };
            tablo.Kisitlamalar.Add(servisKullaniciFKB);

            #endregion

            return tablo;

        }
    }
}
