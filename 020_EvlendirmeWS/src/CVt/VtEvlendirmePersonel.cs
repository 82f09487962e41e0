/*
 * Describes the EVLENDIRMEPERSONEL table: three required columns, a unique index on KODU, and
 * three foreign keys. Column objects are kept in locals so the index and a constraint can point at
 * the same instances.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Evlendirme.WS.CVt
{
    public class VtEvlendirmePersonel : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // The same instance is reused in Kolonlar and in the unique index.
            VtKolon c_kodu = new VtKolonNumber() { ColumnName = "KODU", Precision = 18, NotNull = true };
            // The same instance is reused in Kolonlar and in the BVKSICIL foreign key.
            VtKolon c_bvksicilid = new VtKolonNumber() { ColumnName = "BVKSICILID", Precision = 18, NotNull = true };

            // Only KODU is unique, so several rows may share a BVKSICILID.
            VtTable tablo = new VtTable()
            {
                ObjeAd = "EVLENDIRMEPERSONEL",

                // KOLONLAR
                Kolonlar = {
                    c_kodu,
                    c_bvksicilid,
                    new VtKolonVarChar2() { ColumnName = "UNVANI", Size = 25, NotNull = true},
                },

                Indexler = {
                        new VtUIndex() { Sira = 1,
                            Kolonlar = new List<VtKolon>() { c_kodu },}
                },
            };

            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tablo.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI", RefKolon = "ID"});

            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tablo.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI", RefKolon = "ID"});

            // Each BVKSICILID must exist in BVKSICIL.ID.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 10, TabloKolon = c_bvksicilid,
                RefTablo = "BVKSICIL", RefKolon = "ID"});

            return tablo;
        }

    }
}
