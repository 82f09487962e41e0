/*
 * Describes the EBYSKEPKAYIT table as a VtTable with ten columns and two foreign keys to
 * SERVISKULLANICI.ID. The foreign keys are placed on the table object's IlkKayitKullaniciId and
 * SonKayitKullaniciId. DorlezaVtObje builds a new object on each call and declares no indexes.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysKepKayit : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // None of these columns sets NotNull. The constraints below do not reference Kolonlar
            // by position, so the column order can change without breaking them.
            var vtObje = new VtTable
            {
                ObjeAd = "EBYSKEPKAYIT",
                Kolonlar =
                {
                    new VtKolonNumber
                    {
                        // KEPTIP and KEPTUR use Precision 1, so each holds a single significant
                        // digit: 7 fits but 10 does not. KONU and ACIKLAMAYAZ allow 3000
                        // characters, FROMKEP allows 500, and the other text columns allow 250.
                        ColumnName = "KEPTIP",
                        Precision = 1,
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "KEPID",
                        Size = 250,
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "KEPSIRANO",
                        Size = 250,
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "ORJMESAJID",
                        Size = 250,
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "FROMM",
                        Size = 250,
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "FROMKEP",
                        Size = 500,
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "KONU",
                        Size = 3000,
                    },

                    new VtKolonDate
                    {
                        ColumnName = "TARIH",
                    },

                    new VtKolonNumber
                    {
                        ColumnName = "KEPTUR",
                        Precision = 1,
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "ACIKLAMAYAZ",
                        Size = 3000,
                    },
                },
            };

            //// EBYSKEPKAYIT_FK_CREATED_USER_ID
            vtObje.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = vtObje.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            //// EBYSKEPKAYIT_FK_LMODIFIED_USER_ID
            vtObje.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = vtObje.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            // The Sira values 1 and 2 on the two constraints match those given to the same
            // IlkKayitKullaniciId and SonKayitKullaniciId keys in the other table definitions
            // here.
            return vtObje;
        }
    }
}
