/*
 * Describes the CTVGENELPARAMETRE table: four text columns of Size 50, two single-digit number
 * columns, and the two foreign keys to SERVISKULLANICI that the other tables here also carry.
 * Unlike VtBvkBeyanDetayCtv, it leaves the table's Id column under its own name and adds no link
 * to other tables.
 */
using BelmeRo.Lib.Vt;

namespace Ctv.WS.CVt
{
    public class VtCtvParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vtTable = new VtTable
            {
                ObjeAd = "CTVGENELPARAMETRE"
            };

            vtTable.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "RAPORBASLIK1",
                Size = 50
            });

            vtTable.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "RAPORBASLIK2",
                Size = 50
            });

            vtTable.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "RAPORBASLIK3",
                Size = 50
            });

            vtTable.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "RAPORBASLIK4",
                Size = 50
            });

            // TAHAKKUKIPTALMI and BELEDIYETIPI take Precision 1, so each holds a single digit.
            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "TAHAKKUKIPTALMI",
                Precision = 1
            });

            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "BELEDIYETIPI",
                Precision = 1
            });

            // Both keys reference SERVISKULLANICI.ID. Sira gives each constraint in this table its
            // own number, here 1 and 2.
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
            return vtTable;
        }
    }
}
