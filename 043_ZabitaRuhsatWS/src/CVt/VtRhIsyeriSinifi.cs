/*
 * Describes the RHISYERISINIFI table: a required numeric KODU, a text ADI of up to 200 characters,
 * a unique index on KODU, and foreign keys from the table object's creator and last-updater user
 * columns to SERVISKULLANICI.ID.
 */
namespace ZabitaRuhsat.WS.CVt
{
    public class VtRhIsyeriSinifi : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {

            BelmeRo.Lib.Vt.VtTable objeVt = new BelmeRo.Lib.Vt.VtTable
            {
                ObjeAd = "RHISYERISINIFI"
            };

            BelmeRo.Lib.Vt.VtKolon colKODU = new BelmeRo.Lib.Vt.VtKolonNumber
            {
                ColumnName = "KODU",
                Precision = 18,
                NotNull= true
            };
            objeVt.Kolonlar.Add(colKODU);
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });

            // With this unique index no two rows may share a KODU value, and because KODU is also
            // NotNull every row carries a code of its own.
            objeVt.Indexler.Add(new BelmeRo.Lib.Vt.VtUIndex { Sira = 1, Kolonlar = new System.Collections.Generic.List<BelmeRo.Lib.Vt.VtKolon>() { colKODU } });

            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 1, TabloKolon = objeVt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 2, TabloKolon = objeVt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });


            return objeVt;
        }
    }
}
