/*
 * Describes the EBYSSAKLAMAKODU table, with a required KODU of up to 16 digits and a required ADI
 * of up to 100 characters. It is returned as a VtObje with foreign keys to SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysSaklamaKodu : IVtObje
    {
        public VtObje DorlezaVtObje()
        {

            VtTable t = new VtTable { ObjeAd = "EBYSSAKLAMAKODU" };
            VtKolon k1 = new VtKolonNumber { ColumnName = "KODU", Precision = 16, NotNull = true };
            t.Kolonlar.Add(k1);
            VtKolon k2 = new VtKolonVarChar2 { ColumnName = "ADI", Size = 100, NotNull = true };
            t.Kolonlar.Add(k2);

            // Unlike the other indexes here, this unique index on KODU sets no Sira, so it keeps
            // whatever default VtUIndex has.
            t.Indexler.Add(new VtUIndex { Kolonlar = new List<VtKolon> { k1 } });


            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return t;
        }
    }
}
