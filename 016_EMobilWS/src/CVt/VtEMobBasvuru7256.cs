/*
 * Describes the EMOBBASVURU7256 table: twelve columns in a fixed order, four of them NotNull, and
 * one index over the pair SICILKODU and SIRA. The key columns are held in variables, so the index
 * refers to the column objects rather than list positions. Each call builds a new VtTable.
 */
using System.Collections.Generic;

using BelmeRo.Lib.Vt;

namespace EMobil.WS.CVt
{
    public class VtEMobBasvuru7256 : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            //  TABLO
            VtTable table = new VtTable();
            table.ObjeAd = "EMOBBASVURU7256";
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
            VtKolon kolonTARIH = new VtKolonDate()
            {
                ColumnName = "TARIH",
                NotNull = true
            };
            table.Kolonlar.Add(kolonTARIH);
            // Precision 4 with Scale 0 allows whole numbers of up to four digits, up to 9999.
            table.Kolonlar.Add((new VtKolonNumber()
            {
                ColumnName = "TAKSITSAYISI",
                Precision = 4,
                Scale = 0,
                NotNull = true
            }));
            // The five amount columns from here on share precision 18 and scale 2. That gives two
            // decimal places and at most 16 digits before the point, so 9999999999999999.99 is the
            // largest positive value.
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
            table.Kolonlar.Add((new VtKolonNumber()
            {
                ColumnName = "ONAYDURUMU",
                Precision = 2,
                Scale = 0
            }));
            // IPTALTARIH, unlike TARIH, is not NotNull, so a row can exist without it.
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
            // List order sets the key order: SICILKODU first, then SIRA. The same SIRA value may
            // therefore appear under different SICILKODU values.
            uIndex.Kolonlar = new List<VtKolon>() {
                kolonSICILKODU,kolonSIRA
            };
            table.Indexler.Add(uIndex);
            return table;
        }
    }
}
