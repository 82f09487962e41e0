/*
 * Describes the schema of the BVKBEYANDETAYEKSPRESVEZNE table as a VtTable: its column list, the
 * key column name and three foreign keys, handed to callers through IVtObje.DorlezaVtObje. Two
 * keys point the record-user columns at SERVISKULLANICI, and the third ties the key column to
 * BVKBEYAN.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using BireyKurum.Lib;

namespace BireyKurum.WS.CVt
{
    public class VtBvkBeyanDetayEkspresVezne : IVtObje
    {
        /// <summary>
        /// Builds a new VtTable on every call; Precision 1 on MUKELLEFTIPI and KAMUSICILIMI limits
        /// each to a single digit, while the date columns take no size.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // The key column keeps the VtTable Id object but is named BVKBEYANID, so constraint 3
            // below requires every row's key to equal an existing BVKBEYAN.ID.
            var tablo = new VtTable
            {
                ObjeAd = "BVKBEYANDETAYEKSPRESVEZNE",
                Id = { ColumnName = "BVKBEYANID" },
                Kolonlar =                 {
                    new VtKolonDate{ColumnName = "TARIH"},
                    new VtKolonNumber{ColumnName = "MUKELLEFTIPI", Precision=1},
                    new VtKolonNumber{ColumnName = "KAMUSICILIMI", Precision=1},
                    new VtKolonNumber{ColumnName = "TCKIMLIKNO", Precision=18},
                    new VtKolonVarChar2{ColumnName = "VERGIDAIRESI", Size=30},
                    new VtKolonVarChar2{ColumnName = "VERGINO", Size=11},
                    new VtKolonVarChar2{ColumnName = "ADI", Size=150},
                    new VtKolonVarChar2{ColumnName = "SOYADI", Size=100},
                    new VtKolonVarChar2{ColumnName = "FIRMAYETKILISI", Size=100},
                    new VtKolonVarChar2{ColumnName = "BABAADI", Size=30},
                    new VtKolonVarChar2{ColumnName = "ANAADI", Size=30},
                    new VtKolonVarChar2{ColumnName = "DOGUMYERI", Size=30},
                    new VtKolonDate{ColumnName = "DOGUMTARIHI"},
                    new VtKolonVarChar2{ColumnName = "ADRES", Size=250},
                    new VtKolonVarChar2{ColumnName = "EVTEL", Size=30},
                    new VtKolonVarChar2{ColumnName = "ISTEL", Size=30},
                    new VtKolonVarChar2{ColumnName = "CEPTEL", Size=30},
                    new VtKolonVarChar2{ColumnName = "ACIKLAMA", Size=500},
                },
            };
            // Sira numbers the constraints 1 to 3, and the two audit columns come from VtTable
            // itself rather than from Kolonlar.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = tablo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = tablo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = tablo.Id, RefTablo = "BVKBEYAN", RefKolon = "ID" });
            return tablo;
        }
    }
}
