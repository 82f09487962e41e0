/*
 * Builds the definition of the table named EBYSKURUMDAGITIMSABLOM, which has a required 18-digit
 * KODU and a 150-character ADI. Each column gets its own single-column VtUIndex, with Sira 1 and
 * 2. The table's IlkKayitKullaniciId and SonKayitKullaniciId columns are tied to
 * SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using System.Web;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysKurumDagitimSablon : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable
            {

                ObjeAd = "EBYSKURUMDAGITIMSABLOM"

            };



            // Both columns are kept in locals because each one is handed to an index further down.
            VtKolon colKodu = new VtKolonNumber
            {

                ColumnName = "KODU",

                Precision = 18,

                NotNull = true,

            };

            table.Kolonlar.Add(colKodu);
            // ADI leaves out NotNull, yet it still gets its own index below.
            VtKolon colAdi = new VtKolonVarChar2
            {

                ColumnName = "ADI",

                Size = 150,
                
            };

            table.Kolonlar.Add(colAdi);

            VtUIndex index1 = new VtUIndex();


            index1.Sira = 1;

            index1.Kolonlar = new List<VtKolon>( new VtKolon[]{

            colKodu});

            VtIndexObject idxKodu = index1;

            table.Indexler.Add(idxKodu);

            // This second index covers only ADI, apart from the KODU index. The two columns are
            // therefore not combined into one composite index.
            VtUIndex index2 = new VtUIndex();


            index2.Sira = 2;

            index2.Kolonlar = new List<VtKolon>( new VtKolon[]{

            colAdi});

            // The name idxEBYSEVRAKKATEGORIADI does not match this table; the index it holds
            // covers ADI.
            VtIndexObject idxEBYSEVRAKKATEGORIADI = index2;

            table.Indexler.Add(idxEBYSEVRAKKATEGORIADI);
            
            

            // The two audit keys use columns read from the table object, not columns built here.
            VtKisitlamaForeignKey kisitlamaServisKullaniciId = new VtKisitlamaForeignKey
            {

                Sira = 1,

                TabloKolon = table.IlkKayitKullaniciId,

                RefTablo = "SERVISKULLANICI",

                RefKolon = "ID",
            };
            table.Kisitlamalar.Add(kisitlamaServisKullaniciId);


            VtKisitlamaForeignKey kisitlamaServisKullaniciId2 = new VtKisitlamaForeignKey
            {

                Sira = 2,

                TabloKolon = table.SonKayitKullaniciId,

                RefTablo = "SERVISKULLANICI",

                RefKolon = "ID",
            };
            table.Kisitlamalar.Add(kisitlamaServisKullaniciId2);
           

            return table;
        }
    }
}
