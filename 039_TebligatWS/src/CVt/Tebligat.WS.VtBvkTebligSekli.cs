/*
 * Describes the BVKTEBLIGSEKLI table as a new VtTable on each call. It has a required 18-digit
 * KODU column kept unique by an index, an ADI text column, and foreign keys from its
 * IlkKayitKullaniciId and SonKayitKullaniciId columns to SERVISKULLANICI.ID.
 */
namespace Tebligat.WS.CVt {
    using System.Collections.Generic;
    using BelmeRo.Lib.Vt;

    /// <summary>
    /// BVK Tebliğ Şekli Vt Table sınıfı.
    /// </summary>
    public class VtBvkTebligSekli : IVtObje {
        public VtObje DorlezaVtObje() {
            // kodu is held in a variable so that the unique index below points at the same column
            // object that is in the column list.
            VtKolon kodu = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            VtTable tbl = new VtTable {
                ObjeAd = "BVKTEBLIGSEKLI",
                Kolonlar = {
                    kodu,
                    new VtKolonVarChar2 { ColumnName = "ADI", Size = 150 }
                },
                Indexler = {
                    new VtUIndex {
                        Sira = 1,
                        Kolonlar = new List<VtKolon> {
                            kodu
                        }
                    }
                }
            };
            // Constraints are added after the initializer because tbl cannot be referenced inside
            // its own object initializer.
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey {
                Sira = 1,
                TabloKolon = tbl.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey {
                Sira = 2,
                TabloKolon = tbl.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            return tbl;
        }
    }
}
