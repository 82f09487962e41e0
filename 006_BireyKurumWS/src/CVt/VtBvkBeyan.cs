/*
 * Describes the BVKBEYAN table as one VtTable: its columns, two unique and five plain indexes, and
 * eight foreign keys. Columns that an index or key refers to are first made as locals, so the same
 * VtKolon instance is placed in Kolonlar, in index column lists and as a constraint's TabloKolon.
 * The two audit-user columns are not declared here; their foreign keys read them from the table
 * object itself.
 */
using System.Collections.Generic;

using BelmeRo.Lib.Vt;


namespace BireyKurum.WS.CVt
{
    public class VtBvkBeyan : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // Changing a name or precision on one of these locals changes that column in every
            // index and key that reuses it.
            VtKolon sbtBolgeId = new VtKolonNumber { ColumnName = "SBTBOLGEID", Precision = 18, NotNull = true };
            VtKolon beyanSekli = new VtKolonNumber { ColumnName = "BEYANSEKLI", Precision = 4, NotNull = true };
            VtKolon hedefId = new VtKolonNumber { ColumnName = "HEDEFID", Precision = 18, NotNull = true };
            VtKolon detayKod = new VtKolonNumber { ColumnName = "DETAYKOD", Precision = 18, NotNull = true };
            VtKolon beyanTipi = new VtKolonNumber { ColumnName = "BEYANTIPI", Precision = 3, NotNull = true };
            // All columns of both unique keys are NotNull, so every row supplies a full key; two
            // rows with the same SBTBOLGEID, BEYANSEKLI, HEDEFID, DETAYKOD and BEYANTIPI must
            // differ in BEYANSIRA.
            VtKolon beyanSira = new VtKolonNumber { ColumnName = "BEYANSIRA", Precision = 18, NotNull = true };
            VtKolon sicilBeyanSira = new VtKolonNumber { ColumnName = "SICILBEYANSIRA", Precision = 18, NotNull = true };
            // Nullable, unlike the columns above: a row may leave it empty, but when set, the
            // foreign key with Sira 4 needs a matching NUMBAGIMSIZBOLUM row.
            VtKolon numBagimsizBolumId = new VtKolonNumber { ColumnName = "NUMBAGIMSIZBOLUMID", Precision = 18 };

            // Required and part of the second unique key, so within one region and BEYANTIPI the
            // same BVKSICILID can appear again only with a different SICILBEYANSIRA.
            VtKolon bvkSicilId = new VtKolonNumber { ColumnName = "BVKSICILID", Precision = 18, NotNull = true };

            // All three links below are nullable and each has its own foreign key (Sira 6 to 8);
            // only the first two also get single-column indexes.
            VtKolon guzergahPlakaId = new VtKolonNumber { ColumnName = "GUZERGAHPLAKAID", Precision = 18 };
            VtKolon halDukkanId = new VtKolonNumber { ColumnName = "HALDUKKANID", Precision = 18 };
            VtKolon bvkSicilSubeId = new VtKolonNumber { ColumnName = "BVKSICILSUBEID", Precision = 18 };

            // Inline columns such as BEYANTARIHI or ACIKLAMA are referenced by no index or key.
            // VtUIndex and VtIndex entries number their Sira separately, each starting at 1.
            VtTable tablo = new VtTable
            {
                ObjeAd = "BVKBEYAN",
                SequenceVarMi = true,
                Kolonlar =
                {
                    sbtBolgeId,
                    beyanSekli,
                    hedefId,
                    detayKod,
                    beyanTipi,
                    beyanSira,
                    sicilBeyanSira,
                    numBagimsizBolumId,

                    bvkSicilId,

                    guzergahPlakaId,
                    halDukkanId,
                    bvkSicilSubeId,

                    new VtKolonDate{ColumnName="BEYANTARIHI"},
                    new VtKolonDate{ColumnName="KABULTARIHI"},
                    new VtKolonVarChar2{ ColumnName = "ACIKLAMA", Size = 500 },
                    new VtKolonNumber{ColumnName = "DOSYANO",Precision=18},
                    new VtKolonNumber{ColumnName = "BEYANVERILISSEKLI", Precision = 1 },

                },
                Indexler =
                {
                    new VtUIndex{Sira=1,Kolonlar=new List<VtKolon>{sbtBolgeId,beyanSekli,hedefId
                    ,detayKod,beyanTipi,beyanSira}},

                    new VtUIndex{Sira=2,Kolonlar=new List<VtKolon>{sbtBolgeId,bvkSicilId,
                        beyanTipi,sicilBeyanSira}},

                    new VtIndex {Sira=1, Kolonlar = new List<VtKolon> { bvkSicilId} },
                    new VtIndex {Sira=2, Kolonlar = new List<VtKolon> {numBagimsizBolumId} },
                    new VtIndex{Sira=3,Kolonlar=new List<VtKolon>{guzergahPlakaId}},
                    new VtIndex{Sira=4, Kolonlar=new List<VtKolon>{halDukkanId}},
                    new VtIndex{Sira=5, Kolonlar=new List<VtKolon>{bvkSicilId
                        ,sbtBolgeId,beyanSekli,beyanTipi}},
                },
            };

            // IlkKayitKullaniciId and SonKayitKullaniciId belong to the VtTable instance, so both
            // link to SERVISKULLANICI.ID without being listed in Kolonlar.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = tablo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = tablo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = sbtBolgeId, RefTablo = "SBTBOLGE", RefKolon = "ID" });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = numBagimsizBolumId, RefTablo = "NUMBAGIMSIZBOLUM", RefKolon = "ID" });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 5, TabloKolon = bvkSicilId, RefTablo = "BVKSICIL", RefKolon = "ID" });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 6, TabloKolon = guzergahPlakaId, RefTablo = "GUZERGAHPLAKA", RefKolon = "ID" });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 7, TabloKolon = halDukkanId, RefTablo = "HALDUKKAN", RefKolon = "ID" });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 8, TabloKolon = bvkSicilSubeId, RefTablo = "BVKSICILSUBE", RefKolon = "ID" });

            return tablo;
        }
    }
}
