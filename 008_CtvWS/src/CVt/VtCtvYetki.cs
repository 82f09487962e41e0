/*
 * Describes the CTVYETKI table, which ties a SERVISKULLANICI row to three single-digit number
 * columns. SERVISKULLANICIID is built first and kept in a local so that constraint 3 can point at
 * that same column object. The table thus carries three foreign keys, all to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;

namespace Ctv.WS.CVt
{
    public class VtCtvYetki : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vtTable = new VtTable
            {
                ObjeAd = "CTVYETKI"
            };

            VtKolon vtKolon = new VtKolonNumber
            {
                ColumnName = "SERVISKULLANICIID",
                Precision = 18
            };
            vtTable.Kolonlar.Add(vtKolon);

            // Precision 1 leaves room for one digit in each of these columns.
            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "BEYANDUZETME",
                Precision = 1
            });

            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "FARKTAHAKKUKVARMI",
                Precision = 1
            });

            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "IKIYILARASITAHAKKUKVARMI",
                Precision = 1
            });

            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = vtTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });

            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = vtTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });

            // This third key to SERVISKULLANICI differs from constraints 1 and 2: it uses a column
            // this method added, not one that VtTable supplies.
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = vtKolon,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            return vtTable;
        }
    }
}
