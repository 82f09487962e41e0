/*
 * Describes the RHVERILISNEDEN table for GetVtHazirla: a required 18-digit KODU with a unique
 * index on it, a 200-character ADI, and two foreign keys to SERVISKULLANICI.ID.
 */
namespace ZabitaRuhsat.WS.CVt
{
    public class VtRhVerilisNeden : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {

            // Lookup table of the reasons a licence is issued, keyed by a numeric code
            // (TntRhVerilisNedenCI, TntRhVerilisNedenCL).
            BelmeRo.Lib.Vt.VtTable objeVt = new BelmeRo.Lib.Vt.VtTable
            {
                ObjeAd = "RHVERILISNEDEN"
            };

            // Kept in a variable so the unique index below refers to this same column object.
            BelmeRo.Lib.Vt.VtKolon colKODU = new BelmeRo.Lib.Vt.VtKolonNumber
            {
                ColumnName = "KODU",
                Precision = 18,
                NotNull = true
            };
            objeVt.Kolonlar.Add(colKODU);
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });

            objeVt.Indexler.Add(new BelmeRo.Lib.Vt.VtUIndex { Sira = 1, Kolonlar = new System.Collections.Generic.List<BelmeRo.Lib.Vt.VtKolon>() { colKODU } });

            // IlkKayitKullaniciId and SonKayitKullaniciId come from VtTable itself and are not
            // added to Kolonlar here.
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 1, TabloKolon = objeVt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 2, TabloKolon = objeVt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return objeVt;
        }
    }
}
