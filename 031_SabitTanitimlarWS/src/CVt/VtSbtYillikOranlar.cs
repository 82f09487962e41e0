/*
 * Builds the schema description of a per-year rates table as a VtTable. It has a required
 * four-digit YILI column, nine nullable numeric rate and amount columns, a unique index on YILI
 * alone, and two foreign keys from the table's record-user columns to SERVISKULLANICI.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtYillikOranlar : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable
            {
                ObjeAd = "SBTYILLIKORANLAR"
            };

            // YILI is the only NOT NULL column and the only key. The rate columns below may stay
            // empty for a year.
            VtKolon yili = new VtKolonNumber
            {
                ColumnName="YILI",
                Precision=4,
                NotNull=true
            };
            table.Kolonlar.Add(yili);

            table.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName="EMLAKVERGIMESKENORANI",
                Precision=18,Scale=2
            });

            table.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName="EMLAKVERGIBINAORANI",
                Precision=18,Scale=2
            });

            table.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName="EMLAKVERGIARSAORANI",
                Precision=18,Scale=2
            });

            table.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName="EMLAKVERGIARAZIORANI",
                Precision=18,Scale=2
            });

            // This rate and YENIDENDEGERLENDIRMEORANI keep five decimal places instead of two, so
            // a factor such as 1.12345 fits. The other rate columns hold only two decimal places.
            table.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName="EMLAKARTISORANI",
                Precision=18,Scale=5
            });

            table.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName="YENIDENDEGERLENDIRMEORANI",
                Precision=18,Scale=5
            });

            table.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName="KALORIFERORANI",
                Precision=18,Scale=2
            });

            table.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName="ASANSORORANI",
                Precision=18,Scale=2
            });

            // ARAZIMUAFTUTAR is an amount rather than a rate, but it uses the same 18,2 shape as
            // the two-decimal columns.
            table.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName="ARAZIMUAFTUTAR",
                Precision=18,Scale=2
            });

            // Because the index holds YILI only, each year has at most one row of rates. A lookup
            // by year returns zero rows or one row.
            table.Indexler.Add(new VtUIndex
            {
                Sira=1,
                Kolonlar = new List<VtKolon>
                {
                    yili
                }
            });

            // These two keys tie the record-user columns inherited from VtTable to
            // SERVISKULLANICI.ID. Sira orders them 1 and 2.
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira= 1,
                TabloKolon=table.IlkKayitKullaniciId,
                RefTablo="SERVISKULLANICI",
                RefKolon="ID"
            });

            table.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira= 2,
                TabloKolon=table.SonKayitKullaniciId,
                RefTablo="SERVISKULLANICI",
                RefKolon="ID"
            });

            return table;
        }
    }
}
