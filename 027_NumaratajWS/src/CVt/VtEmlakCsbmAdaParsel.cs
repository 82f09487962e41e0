/*
 * Describes the EMLAKCSBMADAPARSEL table for the Vt library: three numeric columns, a one-digit
 * PASIFMI flag and three foreign keys. The description is returned from DorlezaVtObje.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtEmlakCsbmAdaParsel : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table =
                new VtTable()
                {
                    ObjeAd = "EMLAKCSBMADAPARSEL"
                };
            // NUMCSBMID and TAPUMUDADA are required, but TAPUMUDPARSEL may be null.
            VtKolon kNUMCSBMID = new VtKolonNumber() { ColumnName = "NUMCSBMID", Precision = 18, NotNull = true };
            table.Kolonlar.Add(kNUMCSBMID);
            VtKolon kTAPUMUDADA = new VtKolonNumber() { ColumnName = "TAPUMUDADA", Precision = 18, NotNull = true };
            table.Kolonlar.Add(kTAPUMUDADA);
            VtKolon kTAPUMUDPARSEL = new VtKolonNumber() { ColumnName = "TAPUMUDPARSEL", Precision = 18 };
            table.Kolonlar.Add(kTAPUMUDPARSEL);
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PASIFMI", Precision = 1 });
            // IlkKayitKullaniciId and SonKayitKullaniciId are columns that VtTable itself supplies
            // and are not added here. Both reference SERVISKULLANICI.ID, and Sira numbers the
            // three keys 1 to 3.
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = kNUMCSBMID, RefTablo = "NUMCSBM", RefKolon = "ID" });


            return table;
        }
    }
}
