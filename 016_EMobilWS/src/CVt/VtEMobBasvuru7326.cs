/*
 * Describes the EMOBBASVURU7326 table as a new VtTable on each call: thirteen columns in a fixed
 * order and one index over the SICILKODU and SIRA column objects. The index holds those objects
 * rather than list positions, so columns can be inserted between or around them without changing
 * what the index covers.
 */
using System.Collections.Generic;

using BelmeRo.Lib.Vt;

namespace EMobil.WS.CVt
{
    /// <summary>
    /// Declares EMOBBASVURU7326. Its columns, sizes and index match EMOBBASVURU7256 one for one,
    /// with TUR beside them: the kind of restructuring an application is for.
    /// </summary>
    public class VtEMobBasvuru7326 : IVtObje
    {
        /// <summary>
        /// Four columns are NotNull: SICILKODU, SIRA, TARIH and TAKSITSAYISI. TUR and every column
        /// after TAKSITSAYISI may be left empty.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            //  TABLO
            VtTable table = new VtTable();
            table.ObjeAd = "EMOBBASVURU7326";
            // KOLONLAR
            VtKolon kolonSICILKODU = new VtKolonNumber()
            {
                ColumnName = "SICILKODU",
                Precision = 18,
                NotNull = true
            };
            table.Kolonlar.Add(kolonSICILKODU);
            VtKolon kolonSIRA = new VtKolonNumber()
            {
                ColumnName = "SIRA",
                Precision = 18,
                NotNull = true
            };
            table.Kolonlar.Add(kolonSIRA);
            // TUR sits third, so TARIH and every later column are one position further along than
            // in EMOBBASVURU7256, and code that reads columns by position must allow for that
            // shift. It has precision 2 and no NotNull.
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TUR", Precision = 2 });
            VtKolon kolonTARIH = new VtKolonDate()
            {
                ColumnName = "TARIH",
                NotNull = true
            };
            table.Kolonlar.Add(kolonTARIH);
            table.Kolonlar.Add((new VtKolonNumber()
            {
                ColumnName = "TAKSITSAYISI",
                Precision = 4,
                Scale = 0,
                NotNull = true
            }));
            // Precision 18 with Scale 2, as in the other amount columns below, stores values with
            // two decimal places, for example 1500.75.
            table.Kolonlar.Add((new VtKolonNumber()
            {
                ColumnName = "BORC",
                Precision = 18,
                Scale = 2
            }));
            table.Kolonlar.Add((new VtKolonNumber()
            {
                ColumnName = "GECIKME",
                Precision = 18,
                Scale = 2
            }));
            table.Kolonlar.Add((new VtKolonNumber()
            {
                ColumnName = "BORCOPLAM",
                Precision = 18,
                Scale = 2
            }));
            table.Kolonlar.Add((new VtKolonNumber()
            {
                ColumnName = "TEFEUFE",
                Precision = 18,
                Scale = 2
            }));
            table.Kolonlar.Add((new VtKolonNumber()
            {
                ColumnName = "YAPILANDIRMATOPLAM",
                Precision = 18,
                Scale = 2
            }));
            // Precision 2 with Scale 0 holds whole numbers of up to two digits, 0 to 99 for
            // positive values.
            table.Kolonlar.Add((new VtKolonNumber()
            {
                ColumnName = "ONAYDURUMU",
                Precision = 2,
                Scale = 0
            }));
            table.Kolonlar.Add((new VtKolonDate()
            {
                ColumnName = "IPTALTARIH"
            }));
            table.Kolonlar.Add((new VtKolonVarChar2()
            {
                ColumnName = "ACIKLAMA",
                Size = 240
            }));
            //  INDEXLER
            VtUIndex uIndex = new VtUIndex();
            uIndex.Sira = 1;
            // TUR is not among the index columns; the key is SICILKODU then SIRA.
            uIndex.Kolonlar = new List<VtKolon>() {
                kolonSICILKODU,kolonSIRA
            };
            table.Indexler.Add(uIndex);
            return table;
        }
    }
}
