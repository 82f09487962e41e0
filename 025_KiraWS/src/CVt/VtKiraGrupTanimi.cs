/*
 * Describes the KIRAGRUPTANIMI group table, which KIRAMENKULTANIMI references through its
 * KIRAGRUPTANIMIID column.
 */
using BelmeRo.Lib.Vt;

namespace Kira.WS.CVt
{
    public class VtKiraGrupTanimi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tb = new VtTable() { ObjeAd = "KIRAGRUPTANIMI" };
            VtKolon kd = new VtKolonNumber() { ColumnName = "KODU", Precision = 16, NotNull = true };
            VtKolon ad = new VtKolonVarChar2() { ColumnName = "ADI", Size = 100 };

            tb.Kolonlar.Add(kd);
            tb.Kolonlar.Add(ad);

            // KODU is required and unique through this index; ADI stays optional and gets only a
            // non-unique index.
            tb.Indexler.Add(new VtUIndex() { Kolonlar = new System.Collections.Generic.List<VtKolon>() { kd } });

            tb.Indexler.Add(new VtIndex() { Sira = 1, Kolonlar = new System.Collections.Generic.List<VtKolon>() { ad } });

            // The creating and last-saving user columns are inherited from VtTable and are tied to
            // SERVISKULLANICI ID.
            tb.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tb.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tb.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tb.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return tb;
        }
    }
}
