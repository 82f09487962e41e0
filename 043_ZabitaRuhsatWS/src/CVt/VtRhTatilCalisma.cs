/*
 * Describes the RHTATILCALISMA table, in which each row points to one RHISYERI row through the
 * required RHISYERIID column. DorlezaVtObje adds the columns to Kolonlar in the order shown and
 * puts a unique index on YILI and KODU together. It then adds foreign keys to SERVISKULLANICI,
 * RHISYERI and BVKSICIL. Columns used by the index or by a key are kept in locals, so the very
 * same instance is passed to Indexler and to Kisitlamalar.
 */
namespace ZabitaRuhsat.WS.CVt
{
    public class VtRhTatilCalisma : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {

            BelmeRo.Lib.Vt.VtTable objeVt = new BelmeRo.Lib.Vt.VtTable
            {
                ObjeAd = "RHTATILCALISMA"
            };

            // Precision 4 caps YILI at four digits, so its values run up to 9999.
            BelmeRo.Lib.Vt.VtKolon colYILI = new BelmeRo.Lib.Vt.VtKolonNumber
            {
                ColumnName = "YILI",
                Precision = 4,
                NotNull= true
            };
            objeVt.Kolonlar.Add(colYILI);
            BelmeRo.Lib.Vt.VtKolon colKODU = new BelmeRo.Lib.Vt.VtKolonNumber
            {
                ColumnName = "KODU",
                Precision = 18,
                NotNull = true
            };
            objeVt.Kolonlar.Add(colKODU);
            BelmeRo.Lib.Vt.VtKolon colRHISYERIID = new BelmeRo.Lib.Vt.VtKolonNumber
            {
                ColumnName = "RHISYERIID",
                Precision = 18,
                NotNull = true
            };
            objeVt.Kolonlar.Add(colRHISYERIID);
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate { ColumnName = "VERILISTARIH" });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 3000 });
            // Closing and opening hours are stored as text of at most 10 characters, not as date
            // columns, so whatever string is written is kept as is.
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "KAPANMASAAT", Size = 10 });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ACILISSAAT", Size = 10 });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate { ColumnName = "GECERLILIKTARIH" });
            // Precision 1 with no Scale allows a single digit, from -9 to 9. The column has no
            // NotNull, so it may also be left empty.
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "RUHSATIPTAL", Precision = 1 });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "IPTALNEDENI", Size = 250 });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate { ColumnName = "DILEKCETARIHI" });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate { ColumnName = "KARARTARIHI" });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "KARARNO", Size = 50 });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "HARCTUTARI", Precision = 18, Scale = 2 });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate { ColumnName = "MAKBUZTARIHI" });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "MAKBUZNO", Size = 50 });

            // Four nullable BVKSICIL reference columns follow. Each gets its own foreign key
            // below, so any value filled in must match an existing BVKSICIL.ID.
            BelmeRo.Lib.Vt.VtKolon colCBVKSICILIDILGILIMEMUR = new BelmeRo.Lib.Vt.VtKolonNumber {
                ColumnName = "BVKSICILIDILGILIMEMUR",
                Precision = 18
            };
            objeVt.Kolonlar.Add(colCBVKSICILIDILGILIMEMUR);
            BelmeRo.Lib.Vt.VtKolon colCBVKSICILIDDAIREMEMUR = new BelmeRo.Lib.Vt.VtKolonNumber
            {
                ColumnName = "BVKSICILIDDAIREMEMUR",
                Precision = 18
            };
            objeVt.Kolonlar.Add(colCBVKSICILIDDAIREMEMUR);
            BelmeRo.Lib.Vt.VtKolon colCBVKSICILIDDUZENLEYENMEMUR = new BelmeRo.Lib.Vt.VtKolonNumber
            {
                ColumnName = "BVKSICILIDDUZENLEYENMEMUR",
                Precision = 18
            };
            objeVt.Kolonlar.Add(colCBVKSICILIDDUZENLEYENMEMUR);
            BelmeRo.Lib.Vt.VtKolon colCBVKSICILIDONAYLAYANMEMUR = new BelmeRo.Lib.Vt.VtKolonNumber
            {
                ColumnName = "BVKSICILIDONAYLAYANMEMUR",
                Precision = 18
            };
            objeVt.Kolonlar.Add(colCBVKSICILIDONAYLAYANMEMUR);

            // The unique index covers YILI and KODU together. KODU 5 may appear under two
            // different YILI values, but a second row with the same YILI and KODU 5 is rejected.
            // Both columns are NotNull, so the pair is always complete.
            objeVt.Indexler.Add(new BelmeRo.Lib.Vt.VtUIndex { Sira = 1, Kolonlar = new System.Collections.Generic.List<BelmeRo.Lib.Vt.VtKolon>() { colYILI, colKODU } });

            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 1, TabloKolon = objeVt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 2, TabloKolon = objeVt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = colRHISYERIID, RefTablo = "RHISYERI", RefKolon = "ID" });
            // The BVKSICIL keys are listed in a different order from the columns above, and all of
            // them share Sira 3 with the RHISYERI key.
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = colCBVKSICILIDDAIREMEMUR, RefTablo = "BVKSICIL", RefKolon = "ID" });
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = colCBVKSICILIDDUZENLEYENMEMUR, RefTablo = "BVKSICIL", RefKolon = "ID" });
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = colCBVKSICILIDILGILIMEMUR, RefTablo = "BVKSICIL", RefKolon = "ID" });
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = colCBVKSICILIDONAYLAYANMEMUR, RefTablo = "BVKSICIL", RefKolon = "ID" });


            return objeVt;
        }
    }
}
