/*
 * Describes the EBYSKURUMTIP table: a required numeric KODU, an optional ADI and a unique index on
 * KODU, plus foreign keys from the IlkKayitKullaniciId and SonKayitKullaniciId columns to
 * SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysKurumTip : IVtObje
    {
        public VtObje DorlezaVtObje()
        {

            VtTable t = new VtTable { ObjeAd = "EBYSKURUMTIP" };
            VtKolon k1 = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            t.Kolonlar.Add(k1);
            VtKolon k2 = new VtKolonVarChar2 { ColumnName = "ADI", Size = 150};
            t.Kolonlar.Add(k2);

            // The unique index covers KODU alone, so two rows may share an ADI but never a code.
            t.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { k1 } });

            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return t;
        }
    }
}
