/*
 * Defines the BVKTEBHACIZGAYRIMENKUL table as a VtTable. It holds the required BVKTEBHACIZBASLIKID
 * link, location and parcel text columns, a numeric ALAN, a HACIZNO and two dates. It then adds
 * three foreign keys in Sira order and returns the definition. The shared columns and keys mirror
 * the ARAC and BANKA tables, so a change to them has to be repeated in each file to keep the three
 * alike.
 */
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CVt
{
    public class VtBvkTebHacizBaslikGayrimenkul : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {

            // Precision 18 with no Scale, as in the other two tables. Because the column is
            // NotNull, every row needs an id, and key 3 checks it against BVKTEBHACIZBASLIK.ID.
            var baslikId = new VtKolonNumber() { ColumnName = "BVKTEBHACIZBASLIKID", Precision = 18, NotNull = true };

            // ALAN uses Precision 18 with Scale 2, holding up to 16 integer digits and 2 decimals.
            // Each text column here is capped at 100 characters, except HACIZNO at 20.
            var tanim = new VtTable
            {
                ObjeAd = "BVKTEBHACIZGAYRIMENKUL",
                Kolonlar =
                {
                    baslikId,
                    new VtKolonVarChar2(){ ColumnName = "IL", Size = 100},
                    new VtKolonVarChar2(){ ColumnName = "ILCE", Size = 100},
                    new VtKolonVarChar2(){ ColumnName = "MAHALLEKOY", Size = 100},
                    new VtKolonVarChar2(){ ColumnName = "MEVKI", Size = 100},
                    new VtKolonNumber(){ ColumnName = "ALAN", Precision = 18, Scale = 2},
                    new VtKolonVarChar2(){ ColumnName = "PAFTA", Size = 100},
                    new VtKolonVarChar2(){ ColumnName = "ADA", Size = 100},
                    new VtKolonVarChar2(){ ColumnName = "PARSEL", Size = 100},
                    new VtKolonVarChar2(){ ColumnName = "NITELIK", Size = 100},
                    new VtKolonVarChar2(){ ColumnName = "HACIZNO", Size = 20},
                    new VtKolonDate(){ ColumnName = "HACIZVERILDIGITARIHI"},
                    new VtKolonDate(){ ColumnName = "HACIZKALDIRILDIGITARIHI"}
                }
            };

            // IlkKayitKullaniciId and SonKayitKullaniciId are members of VtTable rather than
            // entries in Kolonlar, and both reference SERVISKULLANICI.ID.
            tanim.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tanim.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tanim.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tanim.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tanim.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = baslikId, RefTablo = "BVKTEBHACIZBASLIK", RefKolon = "ID" });

            return tanim;

        }
    }
}
