/*
 * Builds the BVKTAKBISBILGILER table description as a VtTable and returns it through DorlezaVtObje
 * for the IVtObje contract. The description has the table's columns, one unique index and three
 * foreign keys. Columns that an index or constraint also uses are held in locals first, so the
 * same VtKolon instance goes into Kolonlar and into the index or key list. The other columns are
 * added inline. The method reads and writes no data; it only builds and returns the description.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Emlak.WS.CVt
{
    public class VtBvkTakbisBilgileri : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vt = new VtTable
            {
                ObjeAd = @"BVKTAKBISBILGILER",
            };

            /****************************KOLONLAR**************************************/
            VtKolon BVKSICILID = new VtKolonNumber { ColumnName = @"BVKSICILID", Precision = 18};
            // HISSEID and TASINMAZID are NotNull and together form the unique index below.
            // BVKSICILID has no NotNull, so a row can be stored without a BVKSICIL link.
            VtKolon HISSEID = new VtKolonNumber { ColumnName = @"HISSEID", Precision = 18, NotNull = true };
            VtKolon TASINMAZID = new VtKolonNumber { ColumnName = @"TASINMAZID", Precision = 18, NotNull = true };
            // Columns are appended in the order of these Add calls, so the position of each column
            // in Kolonlar follows this sequence.
            vt.Kolonlar.Add(BVKSICILID);
            vt.Kolonlar.Add(HISSEID);
            vt.Kolonlar.Add(TASINMAZID);
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = @"MALIKTIP", Precision = 1 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = @"MALIKID", Precision = 18 });
            // SICILKODU is the only column in this table given a Default, and it is passed as the
            // text "0".
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = @"SICILKODU", Precision = 18, Default = "0" });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = @"TCKIMLIKNO", Precision = 18 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = @"VERGINO", Precision = 18 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"ADI", Size = 200 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"SOYADI", Size = 200 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"IL", Size = 50 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"ILCE", Size = 50 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"MAHALLE", Size = 50 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = @"MAHALLEID", Precision = 18 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"NITELIK", Size = 500 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"BBNITELIK", Size = 500 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"MEVKII", Size = 100 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"PAFTA", Size = 50 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = @"ADA", Precision = 18 });
            // PARSEL is a VarChar2 of size 18 while ADA is numeric, so parcel values are kept as
            // text and are not limited to digits.
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"PARSEL", Size = 18 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"CILTNO", Size = 50 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"SAYFANO", Size = 50 });
            // ALAN and the pay, payda and arsa columns that follow all use Scale 2, so each keeps
            // two decimal places within its Precision of 18.
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = @"ALAN", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = @"PAY", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = @"PAYDA", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = @"ARSAPAY", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = @"ARSAPAYDA", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = @"ARSAALANI", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"BLOK", Size = 25 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"GIRIS", Size = 25 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"KAT", Size = 100 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"NO", Size = 25 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"BOLUMDURUMU", Size = 15 });
            // Neither date column is NotNull, so EDINIMTARIHI and TERKINTARIHI may be left empty.
            vt.Kolonlar.Add(new VtKolonDate { ColumnName = @"EDINIMTARIHI" });
            vt.Kolonlar.Add(new VtKolonDate { ColumnName = @"TERKINTARIHI" });

            /****************************INDEXLER**************************************/
            vt.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { TASINMAZID, HISSEID } });

            /****************************KISITLAMALAR**************************************/
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // Constraints are numbered by Sira from 1 to 3. The first two point the
            // IlkKayitKullaniciId and SonKayitKullaniciId columns, which VtTable itself exposes
            // and which are not added in this method, at SERVISKULLANICI.ID.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // When BVKSICILID has a value, it must match a BVKSICIL.ID; this key is why that
            // column is held in a local.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = BVKSICILID, RefTablo = "BVKSICIL", RefKolon = "ID" });

            // The table is returned as the base VtObje type, so callers see only that type.
            return vt;
        }
    }
}
