/*
 * Describes the KIRAFALIYETTURU lookup table as a VtTable with a required numeric KODU and a text
 * ADI, returned for VtOlustur to create.
 */
using BelmeRo.Lib.Vt;

namespace Kira.WS.CVt
{
    public class VtKiraFaliyetTuru : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tb = new VtTable() { ObjeAd = "KIRAFALIYETTURU" };
            VtKolon kd = new VtKolonNumber() { ColumnName = "KODU", Precision = 16, NotNull = true };
            VtKolon ad = new VtKolonVarChar2() { ColumnName = "ADI", Size = 100 };

            tb.Kolonlar.Add(kd);
            tb.Kolonlar.Add(ad);

            // The unique index on KODU stops two rows from sharing a code, while ADI gets a plain
            // index numbered Sira 1.
            tb.Indexler.Add(new VtUIndex() { Kolonlar = new System.Collections.Generic.List<VtKolon>() { kd } });

            tb.Indexler.Add(new VtIndex() { Sira = 1, Kolonlar = new System.Collections.Generic.List<VtKolon>() { ad } });

            // Both audit user columns come from VtTable itself and must reference SERVISKULLANICI
            // ID; Sira numbers the constraints 1 and 2.
            tb.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tb.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tb.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tb.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return tb;
        }
    }
}
