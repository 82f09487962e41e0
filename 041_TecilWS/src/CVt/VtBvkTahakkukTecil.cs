/*
 * Builds schema descriptions for three tables: BVKTAHAKKUKTECILBASLIK, and BVKTAHAKKUKTECILDETAY
 * and BVKTAHAKKUKTECILTAKSITDETAY, which hang off it. Each class implements IVtObje with a single
 * DorlezaVtObje method. That method creates new column objects, places them in a VtTable with
 * indexes, attaches foreign key constraints and returns the table, so the classes and calls share
 * no state. Both child tables reference the header's ID through BVKTAHAKKUKTECILBASLIKID and
 * BVKTAHAKKUKDETAY through BVKTAHAKKUKDETAYID, and every table links its IlkKayitKullaniciId and
 * SonKayitKullaniciId columns to SERVISKULLANICI.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Tecil.WS.CVt
{
    public class VtBvkTahakkukTecilBaslik : IVtObje
    {
        /// <summary>
        /// Returns a newly built description on every call, so callers can change the result
        /// without touching other calls.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // Columns used by the index or by constraints are held in locals so the same VtKolon
            // instance appears in Kolonlar, Indexler and Kisitlamalar; a second instance with the
            // same ColumnName would be a separate object.
            VtKolon tecilTipi = new VtKolonNumber { ColumnName = "TECILTIPI", Precision = 2, NotNull = true };
            VtKolon bvkSicilId = new VtKolonNumber { ColumnName = "BVKSICILID", Precision = 18, NotNull = true };
            VtKolon islemNo = new VtKolonNumber { ColumnName = "ISLEMNO", Precision = 18, NotNull = true };
            VtKolon bvkBeyanId = new VtKolonNumber { ColumnName = "BVKBEYANID", Precision = 18, NotNull = true };
            // Neither EMOBBASVURU column is NotNull, so a header may carry one, both or neither;
            // under standard foreign key rules a null value is not checked against the referenced
            // table.
            VtKolon emobBasvuru7256Id = new VtKolonNumber { ColumnName = "EMOBBASVURU7256ID", Precision = 18 };
            VtKolon emobBasvuru7326Id = new VtKolonNumber { ColumnName = "EMOBBASVURU7326ID", Precision = 18 };

            // Columns are listed in Kolonlar in the order written here. The one index is built
            // from TECILTIPI, BVKSICILID and ISLEMNO, all three NotNull. It is declared as
            // VtUIndex, unlike the VtIndex used in the detail table.
            VtTable tablo = new VtTable()
            {
                ObjeAd = "BVKTAHAKKUKTECILBASLIK",
                Kolonlar =
                {
                    tecilTipi,
                    bvkSicilId,
                    islemNo,
                    new VtKolonNumber { ColumnName = "BOLUMTIPI", Precision = 2 },
                    new VtKolonDate { ColumnName = "BASVURUTARIHI" },
                    new VtKolonDate { ColumnName = "ISLEMTARIHI", NotNull = true },
                    new VtKolonDate { ColumnName = "VTTARIHI" },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 500 },
                    new VtKolonNumber { ColumnName = "TAKSITSAYISI", Precision = 3 },
                    new VtKolonDate { ColumnName = "ILKODEMETARIHI" },
                    new VtKolonNumber { ColumnName = "TAKSITAYARALIGI", Precision = 2 },
                    new VtKolonNumber { ColumnName = "TOPLAM", Precision = 18, Scale = 2 },
                    new VtKolonNumber { ColumnName = "PESINAT", Precision = 18, Scale = 2 },
                    new VtKolonNumber { ColumnName = "KATSAYI", Precision = 18, Scale = 2 },
                    new VtKolonNumber { ColumnName = "TAKSITLENDIRILECEKTOPLAM", Precision = 18, Scale = 2 },
                    bvkBeyanId,
                    emobBasvuru7256Id,
                    emobBasvuru7326Id,
                    new VtKolonNumber { ColumnName = "PESINODEMEYECEVRILDI", Precision = 1 },
                    new VtKolonNumber { ColumnName = "BASVURUIPTAL", Precision = 1 },
                    new VtKolonDate { ColumnName = "BASVURUIPTALTARIHI" },
                    new VtKolonNumber { ColumnName = "MADDE3MU", Precision = 1, Default = "0" }

                },
                Indexler = {
                    new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { tecilTipi, bvkSicilId, islemNo } }
                }
            };
            // IlkKayitKullaniciId and SonKayitKullaniciId are taken from the VtTable itself rather
            // than from Kolonlar, so they are linked here without being declared in this method.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira =1, TabloKolon =tablo.IlkKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon="ID"});
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira =2, TabloKolon =tablo.SonKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon="ID"});
            // Sira numbers on the constraints run from 1 to 6 without gaps; a new constraint added
            // to this table would take 7.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira =3, TabloKolon =bvkSicilId, RefTablo="BVKSICIL", RefKolon="ID"});
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira =4, TabloKolon =bvkBeyanId, RefTablo="BVKBEYAN", RefKolon="ID"});
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira =5, TabloKolon =emobBasvuru7256Id, RefTablo="EMOBBASVURU7256", RefKolon="ID"});
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira =6, TabloKolon =emobBasvuru7326Id, RefTablo="EMOBBASVURU7326", RefKolon="ID"});
            return tablo;
        }
    }

    /// <summary>
    /// The detail table hangs off the header. Its rows are tied to a header by
    /// BVKTAHAKKUKTECILBASLIKID and ordered within it by DETAYSIRA, and they carry amounts copied
    /// per BVKTAHAKKUKDETAY row.
    /// </summary>
    public class VtBvkTahakkukTecilDetay : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // DETAYSIRA has precision 6, so the position of a line within one header is limited to
            // six digits.
            VtKolon baslikId = new VtKolonNumber { ColumnName = "BVKTAHAKKUKTECILBASLIKID", Precision = 18, NotNull = true };
            VtKolon detaySira = new VtKolonNumber { ColumnName = "DETAYSIRA", Precision = 6, NotNull = true };
            VtKolon tahakkukDetayId = new VtKolonNumber { ColumnName = "BVKTAHAKKUKDETAYID", Precision = 18, Scale = 2, NotNull = true };

            // The first index pairs baslikId with detaySira for lookups of a header's lines in
            // order. The second serves lookups from a BVKTAHAKKUKDETAY row back to the lines that
            // use it.
            VtTable tablo = new VtTable()
            {
                ObjeAd = "BVKTAHAKKUKTECILDETAY",
                Kolonlar =
                {
                    baslikId,
                    detaySira,
                    tahakkukDetayId,
                    new VtKolonNumber { ColumnName = "BORCTUTAR", Precision = 18, Scale = 2 },
                    new VtKolonNumber { ColumnName = "BORCKDV", Precision = 18, Scale = 2 },
                    new VtKolonNumber { ColumnName = "BORCTOPLAM", Precision = 18, Scale = 2 },
                    new VtKolonNumber { ColumnName = "BORCGECIKME", Precision = 18, Scale = 2 },
                    new VtKolonNumber { ColumnName = "TEFEUFE", Precision = 18, Scale = 2 },
                    new VtKolonNumber { ColumnName = "TEFEUFEKATSAYI", Precision = 18, Scale = 2 },
                    new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 250 },
                    new VtKolonDate { ColumnName = "VADETARIHI" },
                    new VtKolonDate { ColumnName = "TAHAKKUKTARIHI" }
                },
                Indexler = {
                    new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { baslikId, detaySira }},
                    new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { tahakkukDetayId }}
                }
            };
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=1, TabloKolon =tablo.IlkKayitKullaniciId , RefTablo="SERVISKULLANICI", RefKolon="ID"});
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=2, TabloKolon =tablo.SonKayitKullaniciId , RefTablo="SERVISKULLANICI", RefKolon="ID"});
            // This constraint references the ID column of BVKTAHAKKUKTECILBASLIK, which is not
            // among the columns listed in that table's Kolonlar.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=3, TabloKolon =baslikId, RefTablo="BVKTAHAKKUKTECILBASLIK", RefKolon="ID"});
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=4, TabloKolon =tahakkukDetayId, RefTablo="BVKTAHAKKUKDETAY", RefKolon="ID"});
            return tablo;
        }
    }

    /// <summary>
    /// Builds the instalment detail table, which is also keyed to the header and to
    /// BVKTAHAKKUKDETAY and holds a TOPLAM and GECIKME amount per row.
    /// </summary>
    public class VtBvkTahakkukTecilTaksitDetay : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtKolon baslikId = new VtKolonNumber { ColumnName = "BVKTAHAKKUKTECILBASLIKID", Precision = 18, NotNull = true };
            VtKolon tahakkukDetayId = new VtKolonNumber { ColumnName = "BVKTAHAKKUKDETAYID", Precision = 18, NotNull = true };
            // BVKTAHAKKUKDETAYESKIBORCID and SIRA are nullable, unlike the two IDs before them, so
            // a row may leave either empty.
            VtKolon eskiBorcId = new VtKolonNumber { ColumnName = "BVKTAHAKKUKDETAYESKIBORCID", Precision = 18 };
            VtKolon sira = new VtKolonNumber { ColumnName = "SIRA", Precision = 18 };

            // The VtUIndex covers all four key columns in the order baslikId, tahakkukDetayId,
            // eskiBorcId, sira. The two plain VtIndex entries let each BVKTAHAKKUKDETAY reference
            // be searched on its own.
            VtTable tablo = new VtTable()
            {
                ObjeAd = "BVKTAHAKKUKTECILTAKSITDETAY",
                Kolonlar =
                {
                    baslikId,
                    tahakkukDetayId,
                    eskiBorcId,
                    sira,
                    new VtKolonNumber { ColumnName = "TOPLAM", Precision = 18, Scale = 2 },
                    new VtKolonNumber { ColumnName = "GECIKME", Precision = 18, Scale = 2 }
                },
                Indexler = {
                    new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { baslikId, tahakkukDetayId, eskiBorcId, sira }},
                    new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { tahakkukDetayId }},
                    new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { eskiBorcId }}
                }
            };
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=1, TabloKolon =tablo.IlkKayitKullaniciId , RefTablo="SERVISKULLANICI", RefKolon="ID"});
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=2, TabloKolon =tablo.SonKayitKullaniciId , RefTablo="SERVISKULLANICI", RefKolon="ID"});
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=3, TabloKolon =baslikId, RefTablo="BVKTAHAKKUKTECILBASLIK", RefKolon="ID"});
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=4, TabloKolon =tahakkukDetayId, RefTablo="BVKTAHAKKUKDETAY", RefKolon="ID"});
            // Both tahakkukDetayId and eskiBorcId point at BVKTAHAKKUKDETAY.ID, so one row can
            // name two different rows of that table, or the same one twice.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=5, TabloKolon =eskiBorcId, RefTablo="BVKTAHAKKUKDETAY", RefKolon="ID"});
            return tablo;
        }
    }
}
