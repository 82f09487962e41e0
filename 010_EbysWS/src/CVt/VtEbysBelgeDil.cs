/*
 * Builds the definition of the EBYSBELGEDIL table and returns it as a VtObje. The table has a
 * required 18-digit KODU column and a 150-character ADI column, with a VtUIndex on KODU. Two
 * foreign keys link the table's own IlkKayitKullaniciId and SonKayitKullaniciId columns to
 * SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using System.Web;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysBelgeDil : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable
            {

                ObjeAd = "EBYSBELGEDIL"

            };



            // Kept in a local because the index below must receive this same VtKolon instance, not
            // a new column that only has the same name.
            VtKolon colKodu = new VtKolonNumber
            {

                ColumnName = "KODU",

                Precision = 18,

                NotNull = true,

            };

            table.Kolonlar.Add(colKodu);
            VtKolon colAdi = new VtKolonVarChar2
            {

                ColumnName = "ADI",

                Size = 150,
                
            };

            table.Kolonlar.Add(colAdi);

            // Sira gives the position within each list; both the index and the constraints start
            // at 1 here.
            VtUIndex index1 = new VtUIndex();


            index1.Sira = 1;

            index1.Kolonlar = new List<VtKolon>( new VtKolon[]{

            colKodu});

            VtIndexObject idxColKodu = index1;

            table.Indexler.Add(idxColKodu);

            

            // TabloKolon is read from the table object instead of from the columns added above, so
            // the definitions of these two audit columns come from VtTable.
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
