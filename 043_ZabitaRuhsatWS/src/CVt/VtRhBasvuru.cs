/*
 * Builds an in-memory VtTable description of the RHBASVURU table. DorlezaVtObje creates the table
 * object and adds its columns in a fixed order. It then adds a unique index and foreign keys that
 * point at column objects created earlier in the same call. Columns that the index or a key needs
 * are held in locals, so the very same instances can be passed on; the rest are added inline. The
 * two user-tracking keys use IlkKayitKullaniciId and SonKayitKullaniciId, which come from VtTable
 * rather than being declared here. Each call builds and returns a new description and keeps no
 * state between calls.
 */
using System.Collections.Generic;

namespace ZabitaRuhsat.WS.CVt
{
    public class VtRhBasvuru : BelmeRo.Lib.Vt.IVtObje
    {
        /// <summary>
        /// Satisfies IVtObje by returning the table through its base type VtObje, so callers see it
        /// only as that type unless they cast.
        /// </summary>
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable table = new BelmeRo.Lib.Vt.VtTable { ObjeAd = "RHBASVURU" };

            // Together with BVKSICILID, these three are the only columns marked NotNull, and all
            // three make up the unique index below. Precision 4 on YILI allows at most four
            // digits.
            BelmeRo.Lib.Vt.VtKolon kolonYil = new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "YILI", Precision = 4, NotNull = true };
            table.Kolonlar.Add(kolonYil);
            BelmeRo.Lib.Vt.VtKolon kolonKodu = new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            table.Kolonlar.Add(kolonKodu);
            // Precision 2 allows at most two digits, so up to 99, while the same-named column in
            // RHTUR allows five.
            BelmeRo.Lib.Vt.VtKolon kolonTur = new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "TUR", Precision = 2, NotNull = true };
            table.Kolonlar.Add(kolonTur);

            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate { ColumnName = "VERILISTARIH" });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ADI", Size = 250 });
            // Because this column is NotNull, every row must name a BVKSICIL row through the
            // foreign key below.
            BelmeRo.Lib.Vt.VtKolon kolonBvKSicilId = new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "BVKSICILID", Precision = 18, NotNull = true };
            table.Kolonlar.Add(kolonBvKSicilId);
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ISYERISAHIPADRES", Size = 500 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ISYERIYETKILISI", Size = 100 });
            // The four location id columns are nullable. In SQL a null foreign key value is not
            // checked, so a row can leave any of them empty, while a non-null value must match an
            // ID in its referenced table.
            BelmeRo.Lib.Vt.VtKolon kolonMahalleId = new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "MAHALEID", Precision = 18 };
            table.Kolonlar.Add(kolonMahalleId);
            BelmeRo.Lib.Vt.VtKolon kolonCsbmId = new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "CSBMID", Precision = 18 };
            table.Kolonlar.Add(kolonCsbmId);
            BelmeRo.Lib.Vt.VtKolon kolonBinaId = new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "BINAID", Precision = 18 };
            table.Kolonlar.Add(kolonBinaId);
            BelmeRo.Lib.Vt.VtKolon kolonBagimsizBolumId = new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "BAGIMSIZBOLUMID", Precision = 18 };
            table.Kolonlar.Add(kolonBagimsizBolumId);
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "SBTFAALIYETTURUID", Precision = 18 });
            // Scale 2 keeps two digits after the decimal point and leaves 16 before it, so a value
            // such as 1234.56 fits.
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "ALANI", Precision = 18, Scale = 2 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "PARSEL", Size = 20 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ADA", Size = 20 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "PAFTA", Size = 20 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "BLOK", Size = 20 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "EVTEL", Size = 12 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ISTEL", Size = 12 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "FAKS", Size = 12 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "EPOSTA", Size = 50 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "GSM", Size = 12 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "WEB", Size = 50 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ISYERIADRES", Size = 550 });

            // The index lists TUR, then YILI, then KODU, an order unlike the column declarations.
            // Uniqueness applies to the combination, so two rows may share a KODU as long as their
            // TUR or YILI differs.
            table.Indexler.Add(new BelmeRo.Lib.Vt.VtUIndex { Sira = 1, Kolonlar = new System.Collections.Generic.List<BelmeRo.Lib.Vt.VtKolon> { kolonTur, kolonYil, kolonKodu } });

            // The first two keys tie the user columns supplied by VtTable to SERVISKULLANICI.ID,
            // and the same pair appears in each table described in this folder.
            table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 1, TabloKolon = table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 2, TabloKolon = table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // The keys from here on link the locally held column instances to ID in BVKSICIL and
            // in the four NUM tables.
            table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = kolonBvKSicilId, RefTablo = "BVKSICIL", RefKolon = "ID" });
            table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = kolonMahalleId, RefTablo = "NUMMAHALLE", RefKolon = "ID" });
            table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = kolonCsbmId, RefTablo = "NUMCSBM", RefKolon = "ID" });
            table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = kolonBinaId, RefTablo = "NUMBINA", RefKolon = "ID" });
            table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = kolonBagimsizBolumId, RefTablo = "NUMBAGIMSIZBOLUM", RefKolon = "ID" });
            return table;
        }

    }
}
