/*
 * Describes the BVKTAHAKKUKIPTALDETAY table: a sequence-backed key, columns that pair each
 * original tahakkuk amount with its cancelled amount, three single-column indexes and six foreign
 * keys. The indexes and constraints pick columns by their position in Kolonlar, so the column list
 * and the lines after it must change together.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BireyKurum.Lib;

namespace BireyKurum.WS.CVt
{
    public class VtBvkTahakkukIptalDetay : IVtObje
    {

        /// <summary>
        /// The amount columns use precision 18 with scale 2, so each holds up to 16 integer digits
        /// and 2 decimals, for example 1234.56.
        /// </summary>
        public VtObje DorlezaVtObje()
        {

            // Kolonlar is zero-based: [1] is BVKTAHAKKUKIPTALBASLIKID, [2] is BVKTAHAKKUKDETAYID,
            // [10] is BVKTAHAKKUKTECILBASLIKID and [11] is BVKTAHAKKUKTECILBASLIKTCLTKSID.
            // Inserting or moving a column shifts these positions and points the indexes and keys
            // at the wrong column.
            var tablo = new VtTable
            {
                // Genel Bilgiler
                ObjeAd = "BVKTAHAKKUKIPTALDETAY",
                SequenceVarMi = true,
                // Alanlar
                Kolonlar =
                {
                    new VtKolonNumber{ColumnName = "YILI", Precision=4, NotNull = true},
                    new VtKolonNumber{ColumnName = "BVKTAHAKKUKIPTALBASLIKID", Precision=18, NotNull = true},
                    new VtKolonNumber{ColumnName = "BVKTAHAKKUKDETAYID", Precision=18, NotNull = true},
                    new VtKolonVarChar2{ColumnName = "TAHAKKUKACIKLAMA", Size=250},
                    // Tahakkuk Borcu
                    new VtKolonNumber{ColumnName = "BORCTUTAR", Precision=18, Scale=2},
                    new VtKolonNumber{ColumnName = "BORCKDV", Precision=18, Scale=2},
                    new VtKolonNumber{ColumnName = "BORCTOPLAM", Precision=18, Scale=2},
                    // Tahakkuk İptal Borcu
                    new VtKolonNumber{ColumnName = "IPTALTUTAR", Precision=18, Scale=2},
                    new VtKolonNumber{ColumnName = "IPTALKDV", Precision=18, Scale=2},
                    new VtKolonNumber{ColumnName = "IPTALTOPLAM", Precision=18, Scale=2},
                    new VtKolonNumber{ColumnName = "BVKTAHAKKUKTECILBASLIKID", Precision=18},
                    new VtKolonNumber{ColumnName = "BVKTAHAKKUKTECILBASLIKTCLTKSID", Precision=18},
                }
            };
            // Indexler
            var ind0 = new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { tablo.Kolonlar[1] } };
            tablo.Indexler.Add(ind0);
            var ind1 = new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { tablo.Kolonlar[2] } };
            tablo.Indexler.Add(ind1);
            // Of the two TECILBASLIK columns, only [10] is indexed; [11] gets a foreign key at
            // Sira 6 but no index.
            var ind2 = new VtIndex { Sira = 3, Kolonlar = new List<VtKolon> { tablo.Kolonlar[10] } };
            tablo.Indexler.Add(ind2);
            // Kısıtlamalar
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = tablo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = tablo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // YILI at [0] is NotNull but carries neither an index nor a key.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = tablo.Kolonlar[1], RefTablo = "BVKTAHAKKUKIPTALBASLIK", RefKolon = "ID" });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = tablo.Kolonlar[2], RefTablo = "BVKTAHAKKUKDETAY", RefKolon = "ID" });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 5, TabloKolon = tablo.Kolonlar[10], RefTablo = "BVKTAHAKKUKTECILBASLIK", RefKolon = "ID" });
            // Both [10] and [11] reference BVKTAHAKKUKTECILBASLIK.ID, and neither is NotNull, so a
            // row may leave either one empty.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 6, TabloKolon = tablo.Kolonlar[11], RefTablo = "BVKTAHAKKUKTECILBASLIK", RefKolon = "ID" });
            return tablo;
        }
    }
}
