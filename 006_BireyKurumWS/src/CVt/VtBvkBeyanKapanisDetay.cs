/*
 * Describes BVKBEYANKAPANISDETAY, the rows beneath a BVKBEYANKAPANISBASLIK header, and returns its
 * columns, one index and four foreign keys as a VtTable. Each row links both to its header and to
 * a BVKTAHAKKUKDETAY row, so a detail row can only be stored once both referenced rows exist.
 */
using System.Collections.Generic;

using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtBvkBeyanKapanisDetay : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtKolon bvkBeyanKapanisBaslikId = new VtKolonNumber { ColumnName = "BVKBEYANKAPANISBASLIKID", Precision = 18, NotNull = true };
            // Precision 6 allows at most six digits; this column is paired with the header ID in
            // the table's only index.
            VtKolon detaySira = new VtKolonNumber { ColumnName = "DETAYSIRA", Precision = 6, NotNull = true };
            VtKolon bvkTahakkukDetayId = new VtKolonNumber { ColumnName = "BVKTAHAKKUKDETAYID", Precision = 18, NotNull = true };

            // The four BORC amounts share precision 18 and scale 2. The index below is a plain
            // VtIndex, not a VtUIndex, so it does not by itself reject two rows with the same
            // header and DETAYSIRA.
            VtTable tablo = new VtTable
            {
                ObjeAd = "BVKBEYANKAPANISDETAY",

                Kolonlar =
                {
                    bvkBeyanKapanisBaslikId,
                    detaySira,
                    bvkTahakkukDetayId,

                    new VtKolonNumber{ColumnName = "BORCTUTAR",Precision=18,Scale=2  },
                    new VtKolonNumber{ColumnName = "BORCKDV",Precision=18,Scale=2  },
                    new VtKolonNumber{ColumnName = "BORCTOPLAM",Precision=18,Scale=2  },
                    new VtKolonNumber{ColumnName = "BORCGECIKME",Precision=18,Scale=2  },

                    new VtKolonVarChar2{ ColumnName = "ACIKLAMA", Size =250 },

                    new VtKolonDate{ColumnName="VADETARIHI"},
                    new VtKolonDate{ColumnName="TAHAKKUKTARIHI"},

                },
                Indexler =
                {
                    new VtIndex{Sira=1,Kolonlar=new List<VtKolon>{bvkBeyanKapanisBaslikId,detaySira}},
                },
            };

            // As in the other two tables, the audit-user columns come from the table object rather
            // than from Kolonlar.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = tablo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = tablo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = bvkBeyanKapanisBaslikId, RefTablo = "BVKBEYANKAPANISBASLIK", RefKolon = "ID" });
            // BVKTAHAKKUKDETAYID is NotNull, so every row must reference an existing
            // BVKTAHAKKUKDETAY row.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = bvkTahakkukDetayId, RefTablo = "BVKTAHAKKUKDETAY", RefKolon = "ID" });

            return tablo;
        }
    }
}
