/*
 * Builds the EBYSLOG table definition and sets SequenceVarMi, which none of the other tables here
 * set. The columns include required numeric LOGTIP and AKSIYON (precision 5) and a required
 * 18-digit LOGTABLOID, along with optional text and numeric details. Every column is added inline,
 * because no index or key refers to any of them. The only constraints are the two audit-column
 * foreign keys to SERVISKULLANICI.ID.
 */
using System.Web;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysLog : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            // SequenceVarMi = true is set only on this table among these definitions.
            VtTable table = new VtTable
            {


                ObjeAd = "EBYSLOG",
                SequenceVarMi = true

            };
            // Precision 5 for LOGTIP and AKSIYON holds codes of up to five digits, much narrower
            // than the 18 used for ids.
            table.Kolonlar.Add(new VtKolonNumber
            {

                ColumnName = "LOGTIP",

                Precision = 5,

                NotNull = true,


            });

            table.Kolonlar.Add(new VtKolonNumber
            {

                ColumnName = "AKSIYON",

                Precision = 5,

                NotNull = true,


            });

            table.Kolonlar.Add(new VtKolonVarChar2
            {

                ColumnName = "AKSIYONACIKLAMA",

                Size = 3000,


            });

            // LOGTABLOID is required, while LOGTABLO, the 150-character text column that follows,
            // is optional.
            table.Kolonlar.Add(new VtKolonNumber
            {

                ColumnName = "LOGTABLOID",

                Precision = 18,

                NotNull = true,


            });
            table.Kolonlar.Add(new VtKolonVarChar2
            {

                ColumnName = "LOGTABLO",

                Size = 150,


            });
            // BELGEID, FORMID and LINKNO are optional 18-digit numbers. No foreign key is declared
            // on any of them, so nothing here limits their values to ids in another table.
            table.Kolonlar.Add(new VtKolonNumber
            {

                ColumnName = "BELGEID",

                Precision = 18


            });

            table.Kolonlar.Add(new VtKolonNumber
            {

                ColumnName = "FORMID",

                Precision = 18,

            });
            table.Kolonlar.Add(new VtKolonVarChar2
            {

                ColumnName = "FORMADI",

                Size = 150,


            });

            table.Kolonlar.Add(new VtKolonVarChar2
            {

                ColumnName = "IPADRES",

                Size = 150,


            });

            table.Kolonlar.Add(new VtKolonVarChar2
            {

                ColumnName = "MAXADRES",

                Size = 150,


            });

            table.Kolonlar.Add(new VtKolonVarChar2
            {

                ColumnName = "LOGACIKLAMA",

                Size = 3500,


            });

            table.Kolonlar.Add(new VtKolonNumber
            {

                ColumnName = "LINKNO",

                Precision = 18


            });
            

            // The log table declares no index, and its only foreign keys are these two on the
            // audit columns supplied by VtTable.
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
