/*
 * Describes the RHISYERIDEVIR table as a VtTable definition. DorlezaVtObje creates the table
 * object, adds its columns to Kolonlar in the order shown, then adds foreign-key entries to
 * Kisitlamalar, and returns it as a VtObje. Columns that a key must point at are first held in
 * local variables. That way the same column instance is both added to Kolonlar and set as the
 * TabloKolon of its key. Nothing is kept between calls, so each call builds a fresh definition.
 */
namespace ZabitaRuhsat.WS.CVt
{
    public class VtRhIsyeriDevir : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {

            BelmeRo.Lib.Vt.VtTable objeVt = new BelmeRo.Lib.Vt.VtTable
            {
                ObjeAd = "RHISYERIDEVIR"
            };

            BelmeRo.Lib.Vt.VtKolon colRHISYERIID = new BelmeRo.Lib.Vt.VtKolonNumber
            {
                ColumnName = "RHISYERIID",
                Precision = 18,
                NotNull = true
            };
            objeVt.Kolonlar.Add(colRHISYERIID);
            // The giving-side BVKSICIL reference is NotNull, but the receiving-side one below is
            // not, so a row can be saved before the receiving party is filled in.
            BelmeRo.Lib.Vt.VtKolon colCBVKSICILIDDEVIREDEN = new BelmeRo.Lib.Vt.VtKolonNumber
            {
                ColumnName = "BVKSICILIDDEVIREDEN",
                Precision = 18,
                NotNull = true
            };
            objeVt.Kolonlar.Add(colCBVKSICILIDDEVIREDEN);
            BelmeRo.Lib.Vt.VtKolon colCBVKSICILIDDEVIRALAN = new BelmeRo.Lib.Vt.VtKolonNumber
            {
                ColumnName = "BVKSICILIDDEVIRALAN",
                Precision = 18
            };
            objeVt.Kolonlar.Add(colCBVKSICILIDDEVIRALAN);
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate { ColumnName = "DEVIRTARIHI" });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ISYERIUNVANI", Size = 250 });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate { ColumnName = "MAKBUZTARIHI" });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "MAKBUZNO", Size = 20 });
            // Precision 18 with Scale 2 leaves 16 digits before the decimal point, so an amount
            // such as 1234.50 keeps both of its decimals.
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "MAKBUZTUTARI", Precision = 18, Scale = 2 });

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

            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "BELGELER", Size = 3000 });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 3000 });

            // The first two keys link the table object's own user-id columns to
            // SERVISKULLANICI.ID. Those columns are taken from objeVt rather than added to
            // Kolonlar here.
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 1, TabloKolon = objeVt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 2, TabloKolon = objeVt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = colRHISYERIID, RefTablo = "RHISYERI", RefKolon = "ID" });
            // Every reference key after the user keys uses Sira 3. Four of them point different
            // columns of this table at the same BVKSICIL.ID. A nullable source column among them
            // can still be left empty.
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = colCBVKSICILIDDEVIREDEN, RefTablo = "BVKSICIL", RefKolon = "ID" });
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = colCBVKSICILIDDEVIRALAN, RefTablo = "BVKSICIL", RefKolon = "ID" });
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = colCBVKSICILIDDUZENLEYENMEMUR, RefTablo = "BVKSICIL", RefKolon = "ID" });
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = colCBVKSICILIDONAYLAYANMEMUR, RefTablo = "BVKSICIL", RefKolon = "ID" });


            return objeVt;
        }
    }
}
