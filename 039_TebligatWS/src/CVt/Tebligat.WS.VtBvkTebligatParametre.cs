/*
 * Describes the BVKTEBLIGATPARAMETRE table, with one row for each BELGETIPI and BOLUMTIPI pair.
 * DorlezaVtObje builds a new VtTable on each call and returns it without storing it. The table has
 * numbered text groups (BELGEBASLIK1-5, ACIKLAMA1-25, IMZA1-6 name and title pairs, ALTNOT1-5) and
 * a few numeric settings. Columns that an index or a foreign key must reference are created first
 * as variables. The table itself is built next, and the constraints that read its own columns are
 * added last. Three foreign keys tie the table to SERVISKULLANICI and SBTVERGIKALEMI.
 */
namespace Tebligat.WS.CVt {
    using System.Collections.Generic;
    using BelmeRo.Lib.Vt;

    /// <summary>
    /// BVK Tebligat Parametre Vt Table sınıfı.
    /// </summary>
    public class VtBvkTebligatParametre : IVtObje {
        /// <summary>
        /// Each call returns a fresh object, so changes a caller makes to the result do not reach
        /// later calls.
        /// </summary>
        public VtObje DorlezaVtObje() {
            // belgeTipi and bolumTipi are variables because they make up the composite unique
            // index. Read as NUMBER precision, Precision 3 allows values up to 999 and Precision 2
            // allows values up to 99.
            VtKolon belgeTipi            = new VtKolonNumber { ColumnName = "BELGETIPI", Precision = 3, NotNull = true };
            VtKolon bolumTipi            = new VtKolonNumber { ColumnName = "BOLUMTIPI", Precision = 2, NotNull = true };
            // This column has no NotNull, so a row may leave it empty. It is held in a variable
            // because the third foreign key targets this exact column object.
            VtKolon sbtVergiKalemiIdDosya = new VtKolonNumber { ColumnName = "SBTVERGIKALEMIIDDOSYABEDELI", Precision = 18 };
            // The column order in Kolonlar sets the order in which the table is described. Read as
            // NUMBER(18,2), DOSYAMASRAFBEDELI stores 16 digits before the decimal point and 2
            // after, for example 1234.56. Text sizes are 50 for headers, signature names and
            // titles, and 250 for ACIKLAMA and ALTNOT lines.
            VtTable tbl = new VtTable {
                ObjeAd = "BVKTEBLIGATPARAMETRE",
                Kolonlar = {
                    belgeTipi,
                    bolumTipi,
                    new VtKolonVarChar2 { ColumnName = "BELGEBASLIK1",      Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "BELGEBASLIK2",      Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "BELGEBASLIK3",      Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "BELGEBASLIK4",      Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "BELGEBASLIK5",      Size = 50                     },
                    new VtKolonNumber   { ColumnName = "FORMTIPI",          Precision = 2                 },
                    new VtKolonNumber   { ColumnName = "MUKERRERGONDERIM",  Precision = 2                 },
                    sbtVergiKalemiIdDosya,
                    new VtKolonNumber   { ColumnName = "DOSYAMASRAFBEDELI", Precision = 18, Scale = 2     },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA1",         Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA2",         Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA3",         Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA4",         Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA5",         Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA6",         Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA7",         Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA8",         Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA9",         Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA10",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA11",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA12",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA13",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA14",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA15",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA16",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA17",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA18",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA19",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA20",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA21",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA22",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA23",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA24",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA25",        Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "IMZA1ADSOYAD",      Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "IMZA1UNVAN",        Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "IMZA2ADSOYAD",      Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "IMZA2UNVAN",        Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "IMZA3ADSOYAD",      Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "IMZA3UNVAN",        Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "IMZA4ADSOYAD",      Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "IMZA4UNVAN",        Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "IMZA5ADSOYAD",      Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "IMZA5UNVAN",        Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "IMZA6ADSOYAD",      Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "IMZA6UNVAN",        Size = 50                     },
                    new VtKolonVarChar2 { ColumnName = "ALTNOT1",           Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ALTNOT2",           Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ALTNOT3",           Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ALTNOT4",           Size = 250                    },
                    new VtKolonVarChar2 { ColumnName = "ALTNOT5",           Size = 250                    }
                },
                Indexler = {
                    new VtUIndex {
                        // The unique index over (BELGETIPI, BOLUMTIPI) permits one row per pair.
                        // For example, (5,1) and (5,2) can both exist, but a second (5,1) is
                        // rejected. Both columns are NotNull, so every row is subject to this
                        // rule.
                        Sira = 1,
                        Kolonlar = new List<VtKolon> { 
                            belgeTipi,
                            bolumTipi
                        }
                    }
                }
            };
            // Foreign keys are added after the initializer because they read tbl's own
            // IlkKayitKullaniciId and SonKayitKullaniciId columns, which are not reachable inside
            // the initializer. Sira numbers the constraints 1, 2 and 3, so a new one would take 4.
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey {
                Sira = 1,
                TabloKolon = tbl.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            // The second user key mirrors the first, pointing SonKayitKullaniciId at the same
            // SERVISKULLANICI.ID column.
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey {
                Sira = 2,
                TabloKolon = tbl.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            // This key links SBTVERGIKALEMIIDDOSYABEDELI to SBTVERGIKALEMI.ID. Because the column
            // is nullable, rows that leave it empty are not checked against SBTVERGIKALEMI.
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey {
                Sira = 3,
                TabloKolon = sbtVergiKalemiIdDosya,
                RefTablo = "SBTVERGIKALEMI",
                RefKolon = "ID"
            });
            // The table is returned as its VtObje base type, as IVtObje requires, together with
            // its columns, index and three constraints.
            return tbl;
        }
    }
}
