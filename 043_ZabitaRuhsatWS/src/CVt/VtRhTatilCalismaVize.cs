/*
 * Describes the RHTATILCALISMAVIZE table. Its rows hang off a RHTATILCALISMA row through the
 * required RHTATILCALISMAID column and carry dates, receipt data and two BVKSICIL reference
 * columns. The keys added are the two user keys and the parent key.
 */
namespace ZabitaRuhsat.WS.CVt
{
    public class VtRhTatilCalismaVize : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {

            BelmeRo.Lib.Vt.VtTable objeVt = new BelmeRo.Lib.Vt.VtTable
            {
                ObjeAd = "RHTATILCALISMAVIZE"
            };

            // No unique index covers RHTATILCALISMAID, so one RHTATILCALISMA row can have any
            // number of vize rows, while NotNull keeps every vize row tied to a parent.
            BelmeRo.Lib.Vt.VtKolon colRHTATILCALISMAID = new BelmeRo.Lib.Vt.VtKolonNumber
            {
                ColumnName = "RHTATILCALISMAID",
                Precision = 18,
                NotNull = true
            };
            objeVt.Kolonlar.Add(colRHTATILCALISMAID);
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate { ColumnName = "ISLEMTARIHI" });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate { ColumnName = "VIZETARIHI" });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate { ColumnName = "MAKBUZTARIHI" });
            objeVt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "MAKBUZNO", Size = 20 });
            // Precision 18 with Scale 2 stores an amount such as 250.75 with both decimal places
            // and allows up to 16 digits before the point.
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

            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 1, TabloKolon = objeVt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 2, TabloKolon = objeVt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            // This key requires each RHTATILCALISMAID value to match an existing
            // RHTATILCALISMA.ID, so the parent row must exist before a vize row pointing at it is
            // saved.
            objeVt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = colRHTATILCALISMAID, RefTablo = "RHTATILCALISMA", RefKolon = "ID" });


            return objeVt;
        }
    }
}
