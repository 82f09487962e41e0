/*
 * Builds the VtTable description of TAHSKASABANKADETAY: two NotNull reference columns, five
 * optional amounts with precision 12 and scale 2, a non-unique index on each reference column, and
 * three foreign keys. The returned object is the only output.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Tahsilat.WS.CVt
{
    public class VtTahsilatKasaBankaDetay : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            VtTable Table = new VtTable { ObjeAd = "TAHSKASABANKADETAY" };

            // Both columns are kept in variables because IX01, IX02 and FK03 refer to these same
            // instances.
            VtKolon TAHSKASABANKABASLIKID = new VtKolonNumber { ColumnName = "TAHSKASABANKABASLIKID", Precision = 18, NotNull = true, };
            VtKolon TAHSKASAVEZNEMAKBUZDETAYID = new VtKolonNumber { ColumnName = "TAHSKASAVEZNEMAKBUZDETAYID", Precision = 18, NotNull = true, };


            Table.Kolonlar.Add(TAHSKASABANKABASLIKID);
            Table.Kolonlar.Add(TAHSKASAVEZNEMAKBUZDETAYID);
            // Precision 12 with scale 2 leaves ten digits before the point, so the largest value
            // is 9999999999.99; none of the five amounts is NotNull.
            Table.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUTAR", Precision = 12, Scale = 2 });
            Table.Kolonlar.Add(new VtKolonNumber { ColumnName = "KDV", Precision = 12, Scale = 2 });
            Table.Kolonlar.Add(new VtKolonNumber { ColumnName = "TOPLAM", Precision = 12, Scale = 2 });
            Table.Kolonlar.Add(new VtKolonNumber { ColumnName = "GECIKME", Precision = 12, Scale = 2 });
            Table.Kolonlar.Add(new VtKolonNumber { ColumnName = "SONUCTOPLAM", Precision = 12, Scale = 2 });


            // VtIndex rather than VtUIndex, so many detail rows may share one
            // TAHSKASABANKABASLIKID.
            VtIndex IX01 = new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { TAHSKASABANKABASLIKID }, };
            Table.Indexler.Add(IX01);
            VtIndex IX02 = new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { TAHSKASAVEZNEMAKBUZDETAYID }, };
            Table.Indexler.Add(IX02);


            VtKisitlamaForeignKey FK01 = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = Table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID", };
            VtKisitlamaForeignKey FK02 = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = Table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID", };
            // FK03 ties TAHSKASAVEZNEMAKBUZDETAYID to TAHSKASAVEZNEMAKBUZDETAY.ID, while
            // TAHSKASABANKABASLIKID is covered by IX01 only.
            VtKisitlamaForeignKey FK03 = new VtKisitlamaForeignKey { Sira = 3, TabloKolon = TAHSKASAVEZNEMAKBUZDETAYID, RefTablo = "TAHSKASAVEZNEMAKBUZDETAY", RefKolon = "ID", };


            Table.Kisitlamalar.Add(FK01);
            Table.Kisitlamalar.Add(FK02);
            Table.Kisitlamalar.Add(FK03);

            return Table;
        }

    }
}
