/*
 * Builds a definition also named BVKSICILPLAKA, with two numeric plate parts and one text plate
 * part, a sicil id and a cooperative name, none of them marked NotNull. One composite index covers
 * the three plate parts and the sicil id. Three foreign keys tie the audit user columns to
 * SERVISKULLANICI.ID and the sicil id to BVKSICIL.ID, matching the constraints built by
 * VtBvkSicilPalak.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtBvkSicilPlaka : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var tablo = new VtTable
            {
                ObjeAd = "BVKSICILPLAKA"
            };

            var plaka1 = new VtKolonNumber { ColumnName = "PLAKA1", Precision = 2};
            tablo.Kolonlar.Add(plaka1);
            var plaka2 = new VtKolonVarChar2 { ColumnName = "PLAKA2", Size = 20};
            tablo.Kolonlar.Add(plaka2);
            var plaka3 = new VtKolonNumber { ColumnName = "PLAKA3", Precision = 5};
            tablo.Kolonlar.Add(plaka3);
            var bvksicilid = new VtKolonNumber { ColumnName = "BVKSICILID", Precision = 18};
            tablo.Kolonlar.Add(bvksicilid);
            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KOOPERATIFADI", Size = 50});
            // The index puts the three plate parts first and the sicil id last. A search on a full
            // plate value, or on its leading parts, can use it.
            tablo.Indexler.Add(new VtIndex
            {
                Sira = 2,
                Kolonlar = new List<VtKolon>
                {
                    plaka1,
                    plaka2,
                    plaka3,
                    bvksicilid
                }
            });

            // The Sira values 1 to 3 number the constraints within this table. A new constraint
            // needs the next unused number.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = tablo.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = tablo.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = bvksicilid,
                RefTablo = "BVKSICIL",
                RefKolon = "ID"
            });
            return tablo;
        }
    }
}
