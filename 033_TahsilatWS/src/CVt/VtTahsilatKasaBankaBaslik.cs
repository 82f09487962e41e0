/*
 * Builds, without touching a database, the VtTable description of TAHSKASABANKABASLIK and returns
 * it through the IVtObje method DorlezaVtObje. It has eleven columns, one unique index and three
 * foreign keys. Columns that indexes or keys refer to are kept in local variables, so the same
 * instances are added to Kolonlar and then reused in Indexler and Kisitlamalar.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Tahsilat.WS.CVt
{
    public class VtTahsilatKasaBankaBaslik : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            VtTable Table = new VtTable { ObjeAd = "TAHSKASABANKABASLIK" };

            // These four columns are reused later: the first three form UIX01 and SBTBANKAID is
            // the source column of FK03.
            VtKolon TAHSKASAID = new VtKolonNumber { ColumnName = "TAHSKASAID", Precision = 18, NotNull = true, };
            VtKolon YILI = new VtKolonNumber { ColumnName = "YILI", Precision = 4, NotNull = true, };
            VtKolon ISLEMNO = new VtKolonNumber { ColumnName = "ISLEMNO", Precision = 4, NotNull = true, };
            VtKolon SBTBANKAID = new VtKolonNumber { ColumnName = "SBTBANKAID", Precision = 18, NotNull = true, };


            Table.Kolonlar.Add(TAHSKASAID);
            Table.Kolonlar.Add(YILI);
            Table.Kolonlar.Add(ISLEMNO);
            Table.Kolonlar.Add(new VtKolonDate { ColumnName = "ISLEMTARIHI", NotNull = true });
            Table.Kolonlar.Add(SBTBANKAID);
            Table.Kolonlar.Add(new VtKolonDate { ColumnName = "BSLKASATARIHI", NotNull = true });
            Table.Kolonlar.Add(new VtKolonDate { ColumnName = "BTSKASATARIHI", NotNull = true });
            Table.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 200 });
            Table.Kolonlar.Add(new VtKolonNumber { ColumnName = "ODEMETURU", Precision = 1, NotNull = true });
            Table.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "GONDERMEEMRISERI", Size = 20 });
            Table.Kolonlar.Add(new VtKolonNumber { ColumnName = "GONDERMEEMRINO", Precision = 18 });


            // No two rows may share all three values, so (5, 7, 1) can appear once while (5, 7, 2)
            // is another row; YILI and ISLEMNO allow at most four digits each.
            VtIndexObject UIX01 = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { TAHSKASAID, YILI, ISLEMNO }, };
            Table.Indexler.Add(UIX01);


            // FK01 and FK02 use the IlkKayitKullaniciId and SonKayitKullaniciId columns that
            // VtTable itself exposes, not columns added above, and Sira numbers the keys 1 to 3.
            VtKisitlamaForeignKey FK01 = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = Table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID", };
            VtKisitlamaForeignKey FK02 = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = Table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID", };
            VtKisitlamaForeignKey FK03 = new VtKisitlamaForeignKey { Sira = 3, TabloKolon = SBTBANKAID, RefTablo = "SBTBANKA", RefKolon = "ID", };


            // A key is part of the returned table only once it is added here.
            Table.Kisitlamalar.Add(FK01);
            Table.Kisitlamalar.Add(FK02);
            Table.Kisitlamalar.Add(FK03);

            return Table;
        }

    }
}
