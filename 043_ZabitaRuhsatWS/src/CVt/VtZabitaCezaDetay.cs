/*
 * Defines the ZABITADETAY table as a VtTable whose rows hang off ZABITACEZA through the required
 * ZABITACEZAID column. It also carries the same two SERVISKULLANICI constraints on
 * IlkKayitKullaniciId and SonKayitKullaniciId as the parent table. No index is declared, so
 * nothing here limits how many detail rows one ZABITACEZA row has.
 */
using BelmeRo.Lib.Vt;

namespace ZabitaRuhsat.WS.CVt
{
    public class VtZabitaCezaDetay : IVtObje
    {

        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            // Kept as a variable so the same instance can be both a column and the TabloKolon of
            // the Sira 3 foreign key.
            VtKolonNumber kolonZabitaCezaId = new VtKolonNumber
            {
                ColumnName = "ZABITACEZAID",
                Precision = 18,
                NotNull = true,
            };

            // TUR here has Precision 18, unlike the Precision 2 TUR of ZABITACEZA, so the two
            // columns are not held to the same range.
            VtTable objeTable = new VtTable
            {
                ObjeAd = "ZABITADETAY",
                Kolonlar =
                {
                    kolonZabitaCezaId,

                    new VtKolonNumber
                    {
                        ColumnName = "TUR",
                        Precision = 18,
                        NotNull = true,
                    },

                    new VtKolonDate {ColumnName = "TARIH"},

                    new VtKolonVarChar2
                    {
                        ColumnName = "ISLEMYAPANPERSONEL",
                        Size = 250
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "SONUCACIKLAMA",
                        Size = 3000
                    }

                }
            };

            // Added after construction since objeTable cannot be referenced inside its own
            // initializer.
            objeTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = objeTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            objeTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = objeTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            objeTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = kolonZabitaCezaId,
                RefTablo = "ZABITACEZA",
                RefKolon = "ID",
            });

            return objeTable;
        }

        #endregion
    }

}
