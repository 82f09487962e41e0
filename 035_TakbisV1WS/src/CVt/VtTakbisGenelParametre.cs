/*
 * Defines the TAKBISGENELPARAMETRE table: the TAKBISILID/TAKBISILADI and
 * TAKBISILCEID/TAKBISILCEADI id and name pairs, three small numeric settings, and two foreign keys
 * from VtTable's record-user columns to SERVISKULLANICI. No column is NOT NULL and no index is
 * declared.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

namespace TakbisV1.WS.CVt
{
    public class VtTakbisGenelParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var takbisGenelParametre = new VtTable
                                          {
                                              ObjeAd = "TAKBISGENELPARAMETRE"
                                          };


            // The two id columns get no foreign key here, so their values are not checked against
            // another table.
            takbisGenelParametre.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAKBISILID", Precision = 18 });
            takbisGenelParametre.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAKBISILCEID", Precision = 18 });
            // Precision 1 holds at most a single digit.
            takbisGenelParametre.Kolonlar.Add(new VtKolonNumber { ColumnName = "MEGSISVARMI", Precision = 1 });
            // Names and choices that TakbisGenelParametreCI reads and saves beside the ids.
            takbisGenelParametre.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TAKBISILADI", Size = 100 });
            takbisGenelParametre.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TAKBISILCEADI", Size = 100 });
            // Precision 2 limits HARITATURU and RAPORTIPI to values of at most two digits, up to
            // 99.
            takbisGenelParametre.Kolonlar.Add(new VtKolonNumber { ColumnName = "HARITATURU", Precision = 2 });
            takbisGenelParametre.Kolonlar.Add(new VtKolonNumber { ColumnName = "RAPORTIPI", Precision = 2 });


            // Sira 1 and 2 number the two constraints; this table adds no further ones.
            var ilkKayiKullaniciId = new VtKisitlamaForeignKey
                                         {
                                             Sira = 1,
                                             TabloKolon = takbisGenelParametre.IlkKayitKullaniciId,
                                             RefTablo = "SERVISKULLANICI",
                                             RefKolon = "ID"
                                         };
            takbisGenelParametre.Kisitlamalar.Add(ilkKayiKullaniciId);

            var sonKayitKullaniciId = new VtKisitlamaForeignKey
                                          {
                                              Sira = 2,
                                              TabloKolon = takbisGenelParametre.SonKayitKullaniciId,
                                              RefTablo = "SERVISKULLANICI",
                                              RefKolon = "ID"
                                          };
            takbisGenelParametre.Kisitlamalar.Add(sonKayitKullaniciId);

            // Returned as VtObje; VtOlustur lists it second.
            return takbisGenelParametre;
        }
    }

}
