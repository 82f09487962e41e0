/*
 * Builds the VtTable description of TAHSKASAODEME and returns it through DorlezaVtObje. It uses
 * the same unique TAHSKASAID, YILI, ISLEMNO triple as TAHSKASABANKABASLIK. It adds two optional
 * reference columns, BVKSICILID and SBTBANKAID, and each of them gets both a plain index and a
 * foreign key. The two user columns supplied by VtTable are bound to SERVISKULLANICI as in the
 * other tables.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Tahsilat.WS.CVt
{
    public class VtTahsilatKasaOdeme : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            VtTable Table = new VtTable { ObjeAd = "TAHSKASAODEME" };

            VtKolon TAHSKASAID = new VtKolonNumber { ColumnName = "TAHSKASAID", Precision = 18, NotNull = true, };
            VtKolon YILI = new VtKolonNumber { ColumnName = "YILI", Precision = 4, NotNull = true, };
            VtKolon ISLEMNO = new VtKolonNumber { ColumnName = "ISLEMNO", Precision = 4, NotNull = true, };
            // NotNull = false makes both references optional; under standard SQL a NULL value is
            // not checked by its foreign key.
            VtKolon BVKSICILID = new VtKolonNumber { ColumnName = "BVKSICILID", Precision = 18, NotNull = false, };
            VtKolon SBTBANKAID = new VtKolonNumber { ColumnName = "SBTBANKAID", Precision = 18, NotNull = false, };


            Table.Kolonlar.Add(TAHSKASAID);
            Table.Kolonlar.Add(YILI);
            Table.Kolonlar.Add(ISLEMNO);
            Table.Kolonlar.Add(new VtKolonDate { ColumnName = "TARIH", NotNull = true });
            // TUTAR has precision 18, leaving sixteen digits before the point, wider than the
            // 12-digit amounts of TAHSKASABANKADETAY.
            Table.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUTAR", Precision = 18, Scale = 2 });
            Table.Kolonlar.Add(BVKSICILID);
            Table.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ODEMEADISOYADI", Size = 100 });
            // Precision 1 with no scale holds a single digit, so ODEMETURU ranges from -9 to 9 and
            // must be set.
            Table.Kolonlar.Add(new VtKolonNumber { ColumnName = "ODEMETURU", Precision = 1, NotNull = true });
            Table.Kolonlar.Add(SBTBANKAID);
            Table.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 200 });


            // The unique triple allows at most one payment row per TAHSKASAID, YILI and ISLEMNO
            // combination.
            VtIndexObject UIX01 = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { TAHSKASAID, YILI, ISLEMNO }, };
            Table.Indexler.Add(UIX01);
            VtIndex IX01 = new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { BVKSICILID }, };
            Table.Indexler.Add(IX01);
            VtIndex IX02 = new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { SBTBANKAID }, };
            Table.Indexler.Add(IX02);


            VtKisitlamaForeignKey FK01 = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = Table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID", };
            VtKisitlamaForeignKey FK02 = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = Table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID", };
            // FK03 and FK04 follow the two user keys and continue the Sira sequence to 4.
            VtKisitlamaForeignKey FK03 = new VtKisitlamaForeignKey { Sira = 3, TabloKolon = BVKSICILID, RefTablo = "BVKSICIL", RefKolon = "ID", };
            VtKisitlamaForeignKey FK04 = new VtKisitlamaForeignKey { Sira = 4, TabloKolon = SBTBANKAID, RefTablo = "SBTBANKA", RefKolon = "ID", };


            Table.Kisitlamalar.Add(FK01);
            Table.Kisitlamalar.Add(FK02);
            Table.Kisitlamalar.Add(FK03);
            Table.Kisitlamalar.Add(FK04);

            return Table;
        }

    }
}
