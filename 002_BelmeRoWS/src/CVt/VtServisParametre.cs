/*
 * Defines the SERVISPARAMETRE table with eight numeric columns and one 250-character text column,
 * all nullable.
 */
namespace BelmeRo.WS.CVt
{
    using BelmeRo.Lib.Vt;

    public class VtServisParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // No column is NOT NULL and no key or constraint is declared, so this definition does
            // not limit the table to one row. Precision=1 columns hold a single digit, so 0/1
            // values fit but 10 would not.
            return new VtTable()
            {
                ObjeAd = "SERVISPARAMETRE",
                Kolonlar =
                {
                    new VtKolonNumber() { ColumnName = "HATASIFRESAYISI", Precision=18},
                    new VtKolonNumber() { ColumnName = "HATASIFRESURE", Precision=18},
                    new VtKolonNumber() { ColumnName = "HATASIFREBANSURE", Precision=18},
                    new VtKolonNumber() { ColumnName = "PERSONELOZLUK", Precision=1},
                    new VtKolonNumber() { ColumnName = "PERYODIKSIFREDEGISTIRME", Precision=1},
                    new VtKolonNumber() { ColumnName = "PERYODIKSIFREDEGISTIRMEGUN", Precision=6},
                    new VtKolonVarChar2() { ColumnName = "KILITMESAJI", Size = 250},
                    new VtKolonNumber() { ColumnName = "MESAJTARAMASURESI", Precision=18},
                    new VtKolonNumber() { ColumnName = "CLIENTGUNCELLEMESURESI", Precision=15}
                }
            };

        }

    }
}
