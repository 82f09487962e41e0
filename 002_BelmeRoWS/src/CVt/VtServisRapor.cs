/*
 * Defines the SERVISRAPOR table: required button and user IDs, a one-digit type, a 100-character
 * description and a BLOB content column.
 */
namespace BelmeRo.WS.CVt
{
    using BelmeRo.Lib.Vt;

    public class VtServisRapor : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // ICERIK is the only BLOB column and has no Size set; no foreign key is declared, even
            // on KULLANICIID.
            return new VtTable()
            {
                ObjeAd = "SERVISRAPOR",
                Kolonlar =
                {
                    new VtKolonNumber() { ColumnName = "BUTTONID", Precision=18, NotNull = true },
                    new VtKolonNumber() { ColumnName = "KULLANICIID", Precision=18, NotNull = true },
                    new VtKolonNumber() { ColumnName = "TUR", Precision=1 },
                    new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 100 },
                    new VtKolonBlob() { ColumnName = "ICERIK" },
                }
            };

        }

    }
}
