/*
 * Builds the schema description of the EVLENDIRMENIKAHYERI table. It has a required 18-digit KODU,
 * a 150-character ADI, a unique index on KODU, and two foreign keys from the table's own first-
 * and last-record user columns to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Evlendirme.WS.CVt
{
    public class VtEvlendirmeNikahYeri : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable();
            table.ObjeAd = "EVLENDIRMENIKAHYERI";
            VtKolon Kolon_kodu = new VtKolonNumber
            {
                ColumnName = "KODU",
                Precision = 18,
                NotNull = true
            };
            table.Kolonlar.Add(Kolon_kodu); 
            VtKolon Kolon_adi = new VtKolonVarChar2
            {
                ColumnName = "ADI",
                Size = 150
            };
            table.Kolonlar.Add(Kolon_adi);
            // The unique index covers KODU alone, so two rows with the same code are rejected even
            // if their ADI differs.
            VtIndexObject uniqueIndex1 = new VtUIndex
            {
                Sira = 1,
                Kolonlar = new List<VtKolon>() { Kolon_kodu }
            };
            table.Indexler.Add(uniqueIndex1);


            // The first- and last-record user columns come from the table object itself rather
            // than from Kolonlar, so only their foreign keys are declared here.
            VtKisitlama fk1 = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = table.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            table.Kisitlamalar.Add(fk1);

            VtKisitlama fk2 = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = table.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            table.Kisitlamalar.Add(fk2);

            return table;
        }
    }   
}
